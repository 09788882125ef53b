/*
 * Modal picker for motor files, shown as a tree of the files and subfolders under
 * MotorFiles\BaseDir in the startup folder that carry the FileExt extension. The caller can set
 * MotorClassCode and MotorCode before showing the form. Load then preselects a file whose stored
 * class code and motor code match them, or else the first file in the tree. ShowBeforeCheck can be
 * called first to cancel when the folder is missing. On OK, the selected path is loaded into a
 * MotorFileManager, which the caller reads through MotorParameter after DialogResult.OK.
 */
using System;

namespace CalvaVik.SetupSystem.SS02000
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00095;
    using CalvaVik.SetupSystem.SS00100;
    using System.IO;

    /// <summary>
    /// FrmSS02001 の概要の説明です。
    /// </summary>
    internal class FrmSS02001 : FrmSS00101
    {
        #region Field

        /// <summary>
        /// モータファイル管理クラス
        /// </summary>
        private MotorFileManager motfile = null;

        /// <summary>
        /// 新規作成時に比較するモータクラスコード
        /// </summary>
        private string _motorclasscode;

        /// <summary>
        /// 新規作成時に比較するモータコード
        /// </summary>
        private string _motorcode;

        #endregion

        /// <summary>
        /// Designer 変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView trvMotor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmSS02001()
        {
            //
            // Windows Form デザイナ サポートに必要です。
            //
            InitializeComponent();
            this.BaseDir = string.Empty;
            // BaseDir starts empty, so files are looked up directly under MotorFiles, and the
            // extension comes from the motor entry of FILE_EXT.
            this.FileExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Motor];
        }

        /// <summary>
        /// モータファイルフォルダの存在チェックを行う関数
        /// </summary>
        /// <returns></returns>
        public bool ShowBeforeCheck()
        {
            // If the folder is missing, a warning is shown, DialogResult is set to Cancel and
            // false is returned, so the caller can skip showing the form.
            string basePath = this.getBasePath();
            if (!Directory.Exists(basePath)) {
                //モータファイルフォルダが有りません
                MessageManager.Show("MSG_W038", this.Text, SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Motor]);
                this.DialogResult = DialogResult.Cancel;
                return false;
            }

            return true;
        }

        #region public property

        /// <summary>
        /// モータファイル管理クラスを呼出先が参照するプロパティ
        /// </summary>
        public MotorFileManager MotorParameter
        {
            get { return motfile; }
        }

        /// <summary>
        /// 新規作成時に比較するモータクラスコード
        /// </summary>
        public string MotorClassCode
        {
            set
            {
                this._motorclasscode = value;
            }
        }

        /// <summary>
        /// 新規作成時に比較するモータコード
        /// </summary>
        public string MotorCode
        {
            set
            {
                this._motorcode = value;
            }
        }

        /// <summary>
        /// ベースとするディレクトリ（このディレクトリに対する相対パターン）
        /// MotorFilesからの相対
        /// </summary>
        public string BaseDir{ get; set; }
        /// <summary>
        /// ファイル拡張子
        /// </summary>
        public string FileExt{ get; set; }
        #endregion

        /// <summary>
        /// フォーム loadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMotorParameterSelect_Load(
            object sender,
            System.EventArgs e)
        {
            // Any failure while the tree is being built leaves an empty tree with OK disabled; the
            // catch blocks differ only in which message they show.
            try {
                // モータファイルのあるディレクトリの取得
                string basePath = this.getBasePath();

                // TreeViewのパス区切り文字の設定
                this.trvMotor.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();

                // モータファイルの読み込み、ツリーに反映
                LoadMotorFiles(this.trvMotor.Nodes, new DirectoryInfo(basePath));
                // Only top-level nodes are counted here, so directories count as well as files.
                // When a matching file was already selected by LoadMotorFiles, the fallback is
                // skipped.
                if (this.trvMotor.Nodes.Count < 1) {
                    // ファイルが１つもない場合はボタンを押せない様にしておく
                    this.btnOK.Enabled = false;
                }
                // 新規モードで、まだファイルが選択されていない場合
                else if (trvMotor.SelectedNode == null) {
                    // 先頭のファイルのノードを選択する
                    this.SelectTopMotorNode(this.trvMotor.Nodes);
                }
            }
            catch (SetupApplicationException ex) {
                // The message text comes from the exception itself. For any other exception, the
                // error is logged and a fixed warning is shown instead.
                this.btnOK.Enabled = false;
                this.trvMotor.Nodes.Clear();
                // [2009.10.13] OK押されたときにもModalで表示していたので
                this.Visible = true;
                MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                return;
            }
            catch (System.Exception ex) {
                this.btnOK.Enabled = false;
                this.trvMotor.Nodes.Clear();
                // [2009.10.13] OK押されたときにもModalで表示していたので
                this.Visible = true;
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W030", this.Text);                             // モータファイルの読み込みに失敗しました。
                return;
            }
        }

        /// <summary>
        /// ディレクトリの直下にあるモータファイル名をツリー登録し、さらに、そのディレクトリ直下にある
        /// ディレクトリに対して再帰的に都度処理
        /// </summary>
        /// <param name="nodes">ツリーノードコレクション</param>
        /// <param name="dir">ディレクトリ情報</param>
        private void LoadMotorFiles(
            TreeNodeCollection nodes,
            DirectoryInfo dir)
        {
            // 直下のモータファイル
            FileInfo[] files = dir.GetFiles("*." + this.FileExt);
            // Files are sorted by name with string.CompareTo, which is culture-sensitive. Files at
            // each level are added before subdirectories.
            Array.Sort(files, (f1, f2) => f1.Name.CompareTo(f2.Name));
            Array.ForEach(files, f => {
                TreeNode node = new TreeNode(f.Name);
                node.Tag = NODE_KBN.File;
                nodes.Add(node);
                // Element 0 of the returned info is compared with the class code and element 1
                // with the motor code, and both must match. If several files match, the last one
                // visited stays selected. If the codes were never set, Equals with null is false,
                // so nothing is preselected.
                string[] info = MotorFileManager.GetMotorInfo(f.FullName);
                if (info[0].Equals(this._motorclasscode) && info[1].Equals(this._motorcode))
                {
                    trvMotor.SelectedNode = node;
                }
            });

            // 直下のディレクトリ
            DirectoryInfo[] dirs = dir.GetDirectories();
            // Directories are sorted the same way, added after the files at their level, and
            // filled recursively.
            Array.Sort(dirs, (d1, d2) => d1.Name.CompareTo(d2.Name));
            Array.ForEach(
                dirs, d => {
                    TreeNode node = new TreeNode(d.Name);
                    node.Tag = NODE_KBN.Directory;
                    nodes.Add(node);

                    // 再帰的に処理
                    LoadMotorFiles(node.Nodes, d);
                    // 基本ディレクトリ直下は展開しておく
                    if (node.Level == 0)
                    {
                        // Level is 0 only for nodes in trvMotor.Nodes, so only the first level of
                        // folders is opened.
                        node.Expand();
                    }
                });
        }
        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(
            object sender,
            System.EventArgs e)
        {
            // With nothing selected the click does nothing and the form stays open.
            if (this.trvMotor.SelectedNode == null) {
                return;
            }

            // FullPath joins node texts with the directory separator set in Load. For example, a
            // node for file f under folder A gives A\f, which is combined with the base path.
            string basePath = this.getBasePath();

            // 選択ファイルのパスを生成
            string path = System.IO.Path.Combine(basePath, this.trvMotor.SelectedNode.FullPath);

            // 選択ファイルのパラメータファイル管理クラスをインスタンス化する
            try {
                // If construction throws, motfile keeps its earlier value and DialogResult is not
                // set, so the dialog stays open after the message.
                this.motfile = new MotorFileManager(path);
            }
            catch (SetupApplicationException ex) {
                MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                return;
            }
            catch (System.Exception ex) {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W030", this.Text);                             // モータファイルの読み込みに失敗しました。
                return;
            }

            // Setting DialogResult on a modal form closes it, and the caller then reads
            // MotorParameter.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancelボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(
            object sender,
            System.EventArgs e)
        {
            // Leaves motfile untouched.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// TreeView選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvMotor_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // OK is enabled only for file nodes. The type check guards against nodes whose Tag is
            // null or some other type.
            if (e.Node.Tag is NODE_KBN && (NODE_KBN)e.Node.Tag == NODE_KBN.File) {
                // ファイルが選択された場合のみOKボタンを押下できる様にする
                this.btnOK.Enabled = true;
            }
            else {
                this.btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// TreeViewにおいて、最初に登録されているファイルパスを選択する
        /// </summary>
        /// <param name="nodes">TreeNodeCollection</param>
        private void SelectTopMotorNode(TreeNodeCollection nodes)
        {
            // ディレクトリ直下を順に再帰的に処理
            foreach (TreeNode node in nodes) {
                // ファイルの場合は選択状態にして終了
                if (node.Tag is NODE_KBN && (NODE_KBN)node.Tag == NODE_KBN.File) {
                    // The search is depth-first in tree order, and files at a level come before
                    // subdirectories, so this picks the first file in display order.
                    this.trvMotor.SelectedNode = node;
                    break;
                }
                else if (node.Nodes.Count > 0) {
                    // 子ノードに再帰する
                    this.SelectTopMotorNode(node.Nodes);
                    // After recursing, a non-null selection means a file was found lower down, so
                    // the outer loop stops. The method is only called while nothing is selected.
                    if (this.trvMotor.SelectedNode != null) {
                        // 子ノードにファイルがあった場合
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// モータファイルのベースパスを取得する
        /// </summary>
        /// <returns>ベースパス</returns>
        private string getBasePath()
        {
            // A null BaseDir counts as empty, and Path.Combine with an empty second part returns
            // rootPath unchanged.
            string rootPath = Path.Combine(Application.StartupPath, "MotorFiles");
            string basePath = Path.Combine(rootPath,this.BaseDir ?? string.Empty);
            return basePath;
        }

        /// <summary>
        /// ノードの区別
        /// </summary>
        private enum NODE_KBN : int
        {
            /// <summary>ディレクトリ</summary>
            Directory = 0,
            /// <summary>ファイル</summary>
            File
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only when called from Dispose rather than from a
            // finalizer.
            if( disposing )
            {
                if(components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmSS02001 ) );
            this.trvMotor = new System.Windows.Forms.TreeView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources( this.ampMotorTypeFlame, "ampMotorTypeFlame" );
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources( this.pnlBase, "pnlBase" );
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            // 
            // trvMotor
            // 
            this.trvMotor.AccessibleDescription = null;
            this.trvMotor.AccessibleName = null;
            resources.ApplyResources( this.trvMotor, "trvMotor" );
            this.trvMotor.BackgroundImage = null;
            this.trvMotor.Font = null;
            this.trvMotor.HideSelection = false;
            this.trvMotor.Name = "trvMotor";
            this.trvMotor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.trvMotor_AfterSelect );
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources( this.btnOK, "btnOK" );
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // FrmSS02001
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.trvMotor );
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS02001";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler( this.FrmMotorParameterSelect_Load );
            this.Controls.SetChildIndex( this.pnlBase, 0 );
            this.Controls.SetChildIndex( this.trvMotor, 0 );
            this.Controls.SetChildIndex( this.btnCancel, 0 );
            this.Controls.SetChildIndex( this.btnOK, 0 );
            this.pnlBase.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion
    }
}
