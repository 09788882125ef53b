/*
 * Shows the motor files found under a MotorFiles folder beside the application as a tree, and
 * returns the file the user picks, loaded into a MotorFileManager. The caller sets BaseDir,
 * FileExt and, optionally, MotorClassCode and MotorCode before showing the dialog; ShowBeforeCheck
 * can be called first to cancel when the folder is missing. On load, LoadMotorFiles recursively
 * adds file and folder nodes tagged with NODE_KBN and preselects a file whose motor info matches
 * the given codes; failing that, SelectTopMotorNode picks the first file depth-first. AfterSelect
 * enables OK for file nodes and disables it for folders, and OK turns the node's FullPath back
 * into a file path and loads it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS02100
{
    /// <summary>
    /// モータ─選択ダイアログの基本クラスです。
    /// </summary>
    internal partial class FrmMotorSelector : SetupSystem.SS00100.FrmSS00101
    {
        #region 定数

        /// <summary>
        /// トリーノード区分用の列挙型
        /// </summary>
        private enum NODE_KBN
        {
            /// <summary>
            /// フォルダ
            /// </summary>
            Directory,
            /// <summary>
            /// ファイル
            /// </summary>
            File,
        }

        #endregion

        /// <summary>
        /// 選択されたモータファイルを保持します。
        /// </summary>
        private MotorFileManager motfile;
        /// <summary>
        /// Compared with each file's motor info while loading, to preselect that file; when left
        /// null, Equals returns false, so nothing is preselected and the top file is chosen
        /// instead.
        /// </summary>
        private string _motorclasscode;
        private string _motorcode;

        #region コンストラクタ

        /// <summary>
        /// モータの種類を選択するフォームを初期化します。
        /// </summary>
        public FrmMotorSelector()
        {
            this.InitializeComponent();

            // An empty BaseDir means files are read directly from the MotorFiles folder; FileExt
            // takes the third entry of the shared extension table and becomes the search pattern.
            this.BaseDir = String.Empty;
            this.FileExt = SystemConstant.FILE_EXT[2];
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Call before showing the dialog: if the folder is missing it shows a warning, sets Cancel
        /// and returns false, so the caller can skip ShowDialog.
        /// </summary>
        public Boolean ShowBeforeCheck()
        {
            String motorBase = this.getBasePath();

            if (Directory.Exists(motorBase) == false)
            {
                MessageManager.Show("MSG_W038", this.Text, new string[] { SystemConstant.FILE_NAME[2] });

                this.DialogResult = DialogResult.Cancel;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 選択したモータファイル情報を取得します。
        /// </summary>
        public MotorFileManager MotorParameter
        {
            // Stays null until btnOK_Click loads a file without error.
            get { return this.motfile; }
        }

        public String MotorClassCode
        {
            set { this._motorclasscode = value; }
        }

        public String MotorCode
        {
            set { this._motorcode = value; }
        }

        /// <summary>
        /// Subfolder under MotorFiles; getBasePath treats null as empty.
        /// </summary>
        public String BaseDir { get; set; }

        /// <summary>
        /// Extension without the dot; LoadMotorFiles prepends "*.".
        /// </summary>
        public String FileExt { get; set; }

        #endregion

        #region イベント

        /// <summary>
        /// モータファイルの一覧を読み込みます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMotorParameterSelect_Load(object sender, EventArgs e)
        {
            try
            {
                String motorBase = this.getBasePath();

                // FullPath joins node texts with this separator, so a file node A inside folder
                // node Sub yields Sub\A, which btnOK_Click can combine directly with the base
                // path.
                this.trvMotor.PathSeparator = Path.DirectorySeparatorChar.ToString();

                this.LoadMotorFiles(this.trvMotor.Nodes, new DirectoryInfo(motorBase));

                // With no nodes there is nothing to choose; with nodes but no matching file, the
                // first file found depth-first is selected, and OK stays disabled when the tree
                // holds only empty folders.
                if (this.trvMotor.Nodes.Count < 1)
                {
                    this.btnOK.Enabled = false;
                }
                else if (this.trvMotor.SelectedNode == null)
                {
                    this.SelectTopMotorNode(this.trvMotor.Nodes);
                    this.btnOK.Enabled = this.trvMotor.SelectedNode != null;
                }
            }
            catch (SetupApplicationException sex)
            {
                // Any failure during loading leaves an empty tree with OK disabled, and the form
                // is made visible before the message is shown.
                this.btnOK.Enabled = false;
                this.trvMotor.Nodes.Clear();
                base.Visible = true;

                MessageManager.Show(sex.Message, this.Text, MessageManager.MessageType.Error);
            }
            catch (Exception ex)
            {
                this.btnOK.Enabled = false;
                this.trvMotor.Nodes.Clear();
                base.Visible = true;

                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W030", this.Text);
            }
        }

        /// <summary>
        /// モータファイルを読み込む
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="dir"></param>
        private void LoadMotorFiles(TreeNodeCollection nodes, DirectoryInfo dir)
        {
            // At each level files are added before subfolders, and both are sorted by name using
            // the culture-aware string comparison.
            FileInfo[] files = dir.GetFiles("*." + this.FileExt);
            Array.Sort(files, (FileInfo f1, FileInfo f2) => { return f1.Name.CompareTo(f2.Name); });

            Array.ForEach(files, (f) =>
                {
                    TreeNode node = new TreeNode(f.Name);
                    node.Tag = NODE_KBN.File;
                    nodes.Add(node);

                    // 編集器の場合は、現在のモータファイルを初期値に設定
                    String[] motorInfo = MotorFileManager.GetMotorInfo(f.FullName);
                    // An exception from GetMotorInfo is not caught here and ends the whole load in
                    // the Load handler's catch; if several files match, the last one visited stays
                    // selected because each match overwrites SelectedNode.
                    if (motorInfo[0].Equals(this._motorclasscode) &&
                        motorInfo[1].Equals(this._motorcode))
                    {
                        this.trvMotor.SelectedNode = node;
                    }
                });

            DirectoryInfo[] dirs = dir.GetDirectories();
            Array.Sort(dirs, (DirectoryInfo d1, DirectoryInfo d2) => { return d1.Name.CompareTo(d2.Name); });

            Array.ForEach(dirs, (d) =>
                {
                    TreeNode node = new TreeNode(d.Name);
                    node.Tag = NODE_KBN.Directory;
                    nodes.Add(node);

                    // A folder gets a node even when it holds no matching files, so empty folders
                    // appear in the tree.
                    this.LoadMotorFiles(node.Nodes, d);

                    // 一番上の階層は、開いておく。
                    if (node.Level == 0)
                    {
                        node.Expand();
                    }
                });
        }

        /// <summary>
        /// 選択したモータファイル情報を保持し次へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 選択したファイル名にパスを付加
            String motorBase = this.getBasePath();
            // The node's FullPath, built with the separator set on load, is the file's path
            // relative to the base folder.
            String fileName = Path.Combine(motorBase, this.trvMotor.SelectedNode.FullPath);

            // 選択したファイルを元に初期化
            try
            {
                // motfile is replaced only on success; after an error the dialog stays open so
                // another file can be chosen.
                this.motfile = new MotorFileManager(fileName);
            }
            catch (SetupApplicationException sex)
            {
                MessageManager.Show(sex.Message, this.Text, MessageManager.MessageType.Error);
                return;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W030", this.Text);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 選択を中止し終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// モータ選択ツリーで項目が選択された時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvMotor_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A folder node disables OK, so a directory path is not passed to MotorFileManager.
            if (e.Node.Tag is NODE_KBN && (NODE_KBN)e.Node.Tag == NODE_KBN.File)
            {
                this.btnOK.Enabled = true;
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// nodesの最上位に表示されるファイルノードを選択する。
        /// 最上位にファイルがない場合は、子供のフォルダ位置①をサーチする。
        /// </summary>
        /// <param name="nodes"></param>
        private void SelectTopMotorNode(TreeNodeCollection nodes)
        {
            // Depth-first search that stops at the first file node. Example: if the top level
            // holds an empty folder A and a folder B containing file x, A is skipped because it
            // has no children, B is searched, and x is selected.
            foreach (TreeNode node in nodes)
            {
                if (node.Tag is NODE_KBN && (NODE_KBN)node.Tag == NODE_KBN.File)
                {
                    this.trvMotor.SelectedNode = node;
                    break;
                }
                else if (node.Nodes.Count > 0)
                {
                    this.SelectTopMotorNode(node.Nodes);

                    if (this.trvMotor.SelectedNode != null)
                    {
                        break;
                    }
                }
            }
        }

        private String getBasePath()
        {
            // The result is <startup path>\MotorFiles\<BaseDir>; when BaseDir is empty,
            // Path.Combine returns the MotorFiles folder itself.
            String motorbaseDir = Path.Combine(System.Windows.Forms.Application.StartupPath, "MotorFiles");

            String motorBase = Path.Combine(motorbaseDir, this.BaseDir ?? String.Empty);

            return motorBase;
        }

        #endregion
    }
}
