/*
 * Base window for function forms that tracks one axis and, optionally, one project data file, and
 * keeps the window title in step with both. Setting Axis copies the axis number and name. Setting
 * ProjectFileInfo subscribes to that file's change event and derives FilePath under the project's
 * temp folder. GetFormTitle then joins the base title, the axis part and the file part. OnLoad
 * captures the designer title as the base title unless SetWindowTitle ran first. BeginLoad runs
 * the overridable LoadProcess, and Init binds the amp and motor labels to the axis. Requests go to
 * the shared communication manager through Send, and the protected On... methods raise the form's
 * events to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using SystemConstant = CalvaVik.SetupSystem.SS00000.SystemConstant;

namespace CalvaVik.SetupSystem.SS00100
{
    /// <summary>
    /// 機能フォーム基底クラス
    /// </summary>
    public partial class FrmSS00101 : Form
    {
        /// <summary>
        /// チャイルドフォームのクローズの理由
        /// </summary>
        public enum ChildCloseReason
        {
            /// <summary>アプリケーション終了</summary>
            AppExit,
            /// <summary>通信切断</summary>
            Offline,
            /// <summary>軸選択の変更</summary>
            AxisRelease,
            /// <summary>不明な理由</summary>
            None,
            /// <summary>プロジェクトを閉じる（新規・開く）</summary>
            ProjectClose
        }
        /// <summary>
        /// 機能フォームの排他区分
        /// </summary>
        [Flags()]
        public enum FORM_TYPE
        {
            /// <summary>排他チェックは行わない</summary>
            None = 0,
            /// <summary>試運転</summary>
            TestOperation = 1,
            /// <summary>自動チューニング</summary>
            Autotuning = 2,
            /// <summary>チューニング</summary>
            Tuning = 4,
            /// <summary>システム解析</summary>
            SystemAnalysis = 8,
            /// <summary>オペレーショントレース</summary>
            OperationTrace = 16,
            /// <summary>オペレーションスクロール</summary>
            OperationScroll = 32,
            /// <summary>モータ自動設定</summary>
            MotorAutoSetting = 64,
            /// <summary>バックアップ・リストア</summary>
            BackupRecover = 128,
            /// <summary>パラメータ一覧</summary>
            ListParameter = 256,
            /// <summary>機能拡張パラメータ</summary>
            FuncParameter = 512,
            /// <summary>パラメータ比較</summary>
            ParamCompare = 1024,
            /// <summary>サーボチューニング</summary>
            ServoTuning = 2048,
            /// <summary>パラメータ初期化</summary>
            ParamInit = 4096,
            /// <summary>同一軸で1つだけ開く画面（ポイントデータ転送）</summary>
            SAMEAXISWINDOW = 8192,
            /// <summary>ポイントデータ転送</summary>
            INTERLIMITEDBW = 16384
        }
        /// <summary>
        /// アプリケーション起動方法
        /// </summary>
        public enum OPEN_KBN
        {
            /// <summary>軸選択から起動</summary>
            AMP,
            /// <summary>ファイルから起動</summary>
            FILE
        }
        /// <summary>開閉リミットイベント</summary>
        public enum OpenCloseMode
        {
            /// <summary>
            /// Passed to AppOpenCloseChanged subscribers through OnOpenClosed, wrapped in a new
            /// OpenCloseEventArgs.
            /// </summary>
            None,
            Open,
            Close
        }

        #region "EventDelegate"

        /// <summary>
        /// Backing delegates for the explicit events below; the add and remove accessors combine
        /// handlers into these fields, and each protected On... method invokes its field only when
        /// it is non-null, so raising an event with no subscribers does nothing.
        /// </summary>
        EventHandler<AddDataFileEventArgs> AddDataFileEvent;
        EventHandler<CheckExclusiveArgs> CheckExclusiveEvent;
        EventHandler<ChildFormOpenArgs> ChildFormOpenEvent;
        EventHandler<OpenCloseEventArgs> AppOpenCloseEvent;

        #endregion

        #region "Event"

        /// <summary>プロジェクトファイル追加イベント</summary>
        public event EventHandler<AddDataFileEventArgs> AddDataFile
        {
            add { AddDataFileEvent += value; }
            remove { AddDataFileEvent -= value; }
        }

        /// <summary>機能フォーム排他判断イベント</summary>
        public event EventHandler<CheckExclusiveArgs> CheckExclusive
        {
            add { CheckExclusiveEvent += value; }
            remove { CheckExclusiveEvent -= value; }
        }

        /// <summary>子ウィンドウが開かれたか</summary>
        public event EventHandler<ChildFormOpenArgs> ChildFormOpen
        {
            add { ChildFormOpenEvent += value; }
            remove { ChildFormOpenEvent -= value; }
        }

        /// <summary>開閉リミットイベント</summary>
        public event EventHandler<OpenCloseEventArgs> AppOpenCloseChanged
        {
            add { AppOpenCloseEvent += value; }
            remove { AppOpenCloseEvent -= value; }
        }

        #endregion

        #region "Field"

        /// <summary>アプリケーションタイトル</summary>
        private string initialFormTitle = null;
        /// <summary>軸情報</summary>
        private AxisManager axisMngr = null;
        /// <summary>最新の軸番号</summary>
        private byte axisNo = 0x0;
        /// <summary>最新の軸番号（Hex文字列）</summary>
        private string axisNoHex = string.Empty;
        /// <summary>プロジェクトファイル情報</summary>
        private DataFileInfo dfiProject = null;

        #endregion

        #region "Constructor"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS00101()
        {
            // InitializeComponent must run first so pnlBase and ampMotorTypeFlame exist; the
            // defaults make GetFormTitle add no file part until a caller switches OpenKBN to FILE
            // and sets FilePath.
            InitializeComponent();
            OpenKBN = OPEN_KBN.AMP;
            FilePath = string.Empty;
        }

        #endregion

        #region "Property"

        /// <summary>プロジェクトマネージャ</summary>
        public ProjectManager ProjectManager
        {
            get;
            set;
        }
        /// <summary>メインフォーム</summary>
        public Form MainForm
        {
            get;
            set;
        }
        /// <summary>排他区分</summary>
        public virtual FORM_TYPE ExclusiveForms
        {
            get
            {
                // The base form reports no exclusivity; FORM_TYPE is a [Flags] enum, so an
                // override can combine values, e.g. Tuning | ServoTuning = 4 | 2048 = 2052.
                return FORM_TYPE.None;
            }
        }
        /// <summary>初期化</summary>
        public virtual bool IsDefaultLoad
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// アプリケーションタイトル
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FormFunctionTitle
        {
            // Stays null until OnLoad captures Text or SetWindowTitle sets it.
            get { return initialFormTitle; }
        }
        /// <summary>
        /// アプリケーション起動方法
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OPEN_KBN OpenKBN
        {
            get;
            set;
        }
        /// <summary>
        /// 軸情報
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxisManager Axis
        {
            get
            {
                return axisMngr;
            }
            set
            {
                // Assigning null clears only the manager; AxisNoHex and AxisName keep their old
                // values. The title is not rebuilt here.
                axisMngr = value;
                if (value != null)
                {
                    // Goes through the AxisNoHex setter, so the byte AxisNo is parsed from the
                    // same string.
                    AxisNoHex = axisMngr.AxisNo;
                    AxisName = axisMngr.AxisName;
                }
            }
        }
        /// <summary>
        /// 軸番号
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte AxisNo
        {
            get { return axisNo; }
            protected set
            {
                axisNo = value;
                // Only 1 to F get a hex string, e.g. 10 gives "A"; 0 or 16 give an empty string,
                // which makes GetFormTitle leave out the axis part.
                if (0x1 <= value && value <= 0xF)
                {
                    axisNoHex = value.ToString("X");
                }
                else
                {
                    axisNoHex = string.Empty;
                }
            }
        }
        /// <summary>
        /// 軸番号
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AxisNoHex
        {
            get { return axisNoHex; }
            protected set
            {
                axisNoHex = value;
                byte buf;
                // On failure, including null or empty input, buf is 0, so AxisNo becomes 0 while
                // AxisNoHex keeps the given string. There is no 1 to F limit here: "1F" gives 31.
                byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out buf);
                axisNo = buf;
            }
        }
        /// <summary>
        /// 軸名
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AxisName
        {
            get;
            protected set;
        }
        /// <summary>
        /// プロジェクトファイルパス
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FilePath
        {
            get;
            set;
        }
        /// <summary>
        /// プロジェクトファイル情報
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataFileInfo ProjectFileInfo
        {
            get
            {
                return dfiProject;
            }
            set
            {
                // The old file is detached first so its later changes no longer rewrite this
                // form's FilePath or title. A new delegate instance still removes the old one,
                // because delegate equality compares target and method.
                if (dfiProject != null)
                {
                    dfiProject.DataFileChanged -=
                        new DataFileChangedEventHandler(dataFileChanged);
                }
                dfiProject = value;
                if (dfiProject != null)
                {
                    dfiProject.DataFileChanged +=
                        new DataFileChangedEventHandler(dataFileChanged);

                    string axis = dfiProject.Axis;
                    // Without a ProjectManager, FilePath is left as it was. Assigning null also
                    // leaves FilePath unchanged.
                    if (ProjectManager != null)
                    {
                        string tempFolder = GetTempFilePath(dfiProject.FILE_KBN, axis);
                        FilePath = Path.Combine(tempFolder, dfiProject.FILE_NAME);
                    }
                }
                // The title is rebuilt only once a base title exists, so assigning the file before
                // OnLoad does not overwrite the designer's Text.
                if (initialFormTitle != null)
                {
                    Text = GetFormTitle();
                }
            }
        }
        #endregion

        #region "Method"

        /// <summary>
        /// 同じフォームが開いているかの判断
        /// </summary>
        /// <param name="frm">基底フォーム</param>
        /// <returns>同一の軸で同じフォームが開かれていれば「false」を返す。</returns>
        public virtual bool IsNewFormOpen(FrmSS00101 frm)
        {
            // Returns true, meaning another instance may open, when either form has no axis or the
            // runtime types differ. Returns false only for the same runtime type on an equal
            // AxisNo string, e.g. two instances of one derived form both on axis "2".
            if (axisMngr == null || frm.axisMngr == null)
            {
                return true;
            }
            if (!this.GetType().Equals(frm.GetType()))
            {
                return true;
            }
            //同じフォームが開かれていて、軸番号も一致していればfalse
            if (axisMngr.AxisNo.Equals(frm.axisMngr.AxisNo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 表示前準備
        /// </summary>
        public virtual bool PrepareLoad()
        {
            return true;
        }

        /// <summary>
        /// 表示始動
        /// </summary>
        public void BeginLoad()
        {
            try
            {
                // On any exception the half-loaded form is disposed and the exception is rethrown
                // with its original stack, so a caller must not reuse the form after a failure.
                LoadProcess();
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Suspending layout lets the binding changes in SetLoadInit cause a single relayout at
            // ResumeLayout.
            SuspendLayout();
            //表示始動処理
            SetLoadInit();
            ResumeLayout();
        }

        /// <summary>休止状態表示</summary>
        public void ShowExclusiveMessage()
        {
            // The current window Text, axis and file part included, is passed as the message
            // argument.
            MessageManager.Show("MSG_W100", Text);
        }

        #endregion

        #region "Form Events"

        /// <summary>プロジェクト情報が別の機能フォームかどうか</summary>
        protected bool IsPojectFileUnknown
        {
            get
            {
                // False for forms opened from an axis and for forms without file info. Otherwise
                // the result is true when the project's DataFileInfo no longer contains this
                // form's file, which needs ProjectManager to be set.
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    return false;
                }
                if (dfiProject == null)
                {
                    return false;
                }
                return !ProjectManager.DataFileInfo.ContainsFile(dfiProject);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The icon is set before base.OnLoad raises Load, so Load handlers already see it.
            if (!DesignMode)
            {
                //アプリケーションアイコンを読み込む
                Icon = CommonImages.ApplicationIcon;
            }

            base.OnLoad(e);

            if (!DesignMode)
            {
                // Captured after Load handlers run, so a Text they set becomes the base title. A
                // title set earlier by SetWindowTitle is kept.
                if (initialFormTitle == null)
                {
                    initialFormTitle = Text;
                }
                Text = GetFormTitle();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs the FormClosing handlers first. The file is detached only when
            // none of them cancelled, so a cancelled close keeps title tracking alive.
            base.OnFormClosing(e);
            if (!e.Cancel && dfiProject != null)
            {
                dfiProject.DataFileChanged -=
                    new DataFileChangedEventHandler(dataFileChanged);
            }
        }

        /// <summary>
        /// Subscribers read the kind, name and axis from args; AddProjectFile looks the file up
        /// only after this returns.
        /// </summary>
        protected void OnAddDataFile(AddDataFileEventArgs args)
        {
            if (AddDataFileEvent != null)
            {
                AddDataFileEvent(this, args);
            }
        }

        /// <summary>
        /// Subscribers may set args.IsExclusive; the caller reads it from the same args object
        /// after this returns.
        /// </summary>
        protected void OnCheckExclusive(CheckExclusiveArgs args)
        {
            if (CheckExclusiveEvent != null)
            {
                CheckExclusiveEvent(this, args);
            }
        }

        protected void OnChildFormOpen(ChildFormOpenArgs args)
        {
            if (ChildFormOpenEvent != null)
            {
                ChildFormOpenEvent(this, args);
            }
        }

        /// <summary>
        /// A new OpenCloseEventArgs is built for each call, so subscribers of one call cannot
        /// change what the next call reports.
        /// </summary>
        protected void OnOpenClosed(OpenCloseMode mode)
        {
            if (AppOpenCloseEvent != null)
            {
                AppOpenCloseEvent(this, new OpenCloseEventArgs(mode));
            }
        }
        #endregion

        #region "Load Process"

        /// <summary>表示時処理</summary>
        protected virtual void LoadProcess()
        {
        }

        /// <summary>表示時初期化</summary>
        protected void SetLoadInit()
        {
            // With no axis manager the existing bindings are left untouched.
            if (DesignMode)
            {
                //デザイン時は処理しない
                return;
            }
            if (axisMngr != null)
            {
                // Existing bindings are removed first, because adding a second binding for the
                // same property throws, and this keeps Init repeatable after Axis changes.
                if (ampMotorTypeFlame.DataBindings["AmpTypeName"] != null)
                {
                    ampMotorTypeFlame.DataBindings.Remove(ampMotorTypeFlame.DataBindings["AmpTypeName"]);
                }
                if (ampMotorTypeFlame.DataBindings["MotorTypeName"] != null)
                {
                    ampMotorTypeFlame.DataBindings.Remove(ampMotorTypeFlame.DataBindings["MotorTypeName"]);
                }
                // Binds the labels to the axis manager's AmpModel and MotorModel, so they follow
                // the current manager.
                ampMotorTypeFlame.DataBindings.Add("AmpTypeName", axisMngr, "AmpModel");
                ampMotorTypeFlame.DataBindings.Add("MotorTypeName", axisMngr, "MotorModel");
            }
        }

        /// <summary>ウィンドウタイトル設定</summary>
        /// <param name="strTitle">ウィンドウ名</param>
        protected void SetWindowTitle(string strTitle)
        {
            // A non-null base title also stops OnLoad from replacing it with the designer Text.
            initialFormTitle = strTitle;
            Text = GetFormTitle();
        }

        /// <summary>フォームタイトル取得</summary>
        protected string GetFormTitle()
        {
            // A null base title starts the builder empty. Example: base "T", AxisNoHex "3",
            // AxisName "X" gives "T(" + format applied to "3" + "-X)". Without a name the result
            // is "T(" + formatted "3" + ")".
            StringBuilder sb = new StringBuilder(initialFormTitle);
            if (!string.IsNullOrEmpty(AxisNoHex))
            {
                string format = ApplicationResourceManager.GetString("SS00000_001");
                if (!string.IsNullOrEmpty(AxisName))
                {
                    sb.Append("(");
                    sb.Append(string.Format(format, AxisNoHex));
                    sb.Append("-");
                    sb.Append(AxisName);
                    sb.Append(")");
                }
                else
                {
                    sb.Append("(");
                    sb.Append(string.Format(format, AxisNoHex));
                    sb.Append(")");
                }
            }
            // The file part is added only for FILE launches with a non-empty FilePath. It is a
            // space followed by the file's display name, or the raw path when no file info is set.
            if (OpenKBN == OPEN_KBN.FILE)
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    sb.Append(" ");
                    if (dfiProject != null)
                    {
                        sb.Append(dfiProject.FileDisplayName);
                    }
                    else
                    {
                        sb.Append(FilePath);
                    }
                }
            }
            return sb.ToString();
        }
        
        /// <summary>フォームタイトル取得</summary>
        protected string GetFormTitle(string windoname, AxisManager axis)
        {
            // Builds from the given name and axis strings only: there is no file part and no 1 to
            // F rule, and axis must be non-null.
            StringBuilder sb = new StringBuilder(windoname);
            if (axis.AxisNo!=null && axis.AxisNo.Length > 0)
            {
                string format = ApplicationResourceManager.GetString("SS00000_001");
                if (axis.AxisName != null && axis.AxisName.Length > 0)
                {
                    sb.Append("(");
                    sb.Append(string.Format(format, axis.AxisNo));
                    sb.Append("-");
                    sb.Append(axis.AxisName);
                    sb.Append(")");
                }
                else
                {
                    sb.Append("(");
                    sb.Append(string.Format(format, axis.AxisNo));
                    sb.Append(")");
                }
            }

            return sb.ToString();
        }

        /// <summary>送信パケットクラスエントリ</summary>
        protected void Send(RequestProcess req)
        {
            // Failures are logged and never thrown, so callers must check req.Result themselves.
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            if (req.Result != CommunicationResult.Success)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                sb.Append(req.Result.ToString());
                sb.Append("]");
                sb.AppendLine();
                //送信コマンド
                if (req.LastSendCommand != null)
                {
                    StringBuilder sbAnsi = new StringBuilder();
                    char[] chAnsis = req.LastSendCommand.ToCharArray();
                    foreach (char ch in chAnsis)
                    {
                        // Each sent char becomes two hex digits and a space, and the cast keeps
                        // only its low 8 bits. Example: sent "AB" gives "41 42 (A B )".
                        sb.Append(((byte)ch).ToString("X2"));
                        sb.Append(" ");
                        sbAnsi.Append(ch);
                        sbAnsi.Append(" ");
                    }
                    sb.Append("(");
                    sb.Append(sbAnsi.ToString());
                    sb.Append(")");
                    sb.AppendLine();
                }
                //受信コマンド
                if (req.ErrorPacket != null)
                {
                    StringBuilder sbAnsi = new StringBuilder();
                    byte[] chAnsis = req.ErrorPacket;
                    foreach (byte ch in chAnsis)
                    {
                        // Received bytes are written the same way, but the character copy has no
                        // separators, e.g. bytes 41 42 give "41 42 (AB)".
                        sb.Append(ch.ToString("X2"));
                        sb.Append(" ");
                        sbAnsi.Append((char)ch);
                    }
                    sb.Append("(");
                    sb.Append(sbAnsi.ToString());
                    sb.Append(")");
                }
                //エラー出力
                LogManager.WriteComErrorLog(sb.ToString());
            }
        }

        /// <summary>プロジェクトファイル登録</summary>
        protected void AddProjectFile(SystemConstant.FILE_KBN kbn, string filepath)
        {
            // Only the bare file name and the current AxisNoHex are passed on; the directory part
            // of filepath is dropped.
            string axis = AxisNoHex;

            FileInfo fi = new FileInfo(filepath);

            AddDataFileEventArgs adf = new AddDataFileEventArgs(kbn, fi.Name, axis);
            OnAddDataFile(adf);

            // SnapShot files are looked up in the axis manager's DataFile, which needs Axis to be
            // set; other kinds are looked up in the project's DataFileInfo. Assigning
            // ProjectFileInfo rewires the change handler, FilePath and the title.
            if (kbn == SystemConstant.FILE_KBN.SnapShot)
            {
                ProjectFileInfo = axisMngr.DataFile.GetFile(kbn, fi.Name, axis);
            }
            else
            {
                ProjectFileInfo = ProjectManager.DataFileInfo.GetFile(kbn, fi.Name, axis);
            }
        }

        /// <summary>次のファイル名を取得</summary>
        protected string GetNextFileName(SystemConstant.FILE_KBN kbn)
        {
            // The temp folder for this kind and axis is created when missing, so GetFiles below
            // never fails for lack of it.
            DirectoryInfo di = new DirectoryInfo(
                ProjectManager.GetTempFilePath(kbn, AxisNoHex));
            if (di.Exists == false)
            {
                di.Create();
            }
            string ext = GetExt(kbn);
            // Matches names made of today's date, any middle part, and this kind's extension; the
            // loop takes the middle from character 8, the date's length.
            string name = DateTime.Now.ToString("yyyyMMdd") + "*" + ext;
            FileInfo[] files = di.GetFiles(name);
            int index = 1;
            if (files.Length > 0)
            {
                // Walks back through the whole returned list and keeps the highest middle part
                // that parses as an integer, plus one. Names that don't parse are skipped, and so are
                // names too short for Substring, because that throws too. If nothing matches or
                // parses, the index stays at 1.
                for (int n = files.Length - 1; n >= 0; n--)
                {
                    try
                    {
                        index = Math.Max(index, int.Parse(
                            files[n].Name.Substring(8,//日付部分
                            files[n].Name.Length - 8 - ext.Length)) + 1);
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            // Below 1000 the index is padded to three digits, e.g. with today's "001" and "004"
            // present, the index is 5 and the name ends in "005". From 1000 on it is written
            // unpadded, e.g. "1000".
            if (index < 1000)
            {
                return Path.Combine(di.FullName,
                    name.Replace("*", index.ToString("000")).ToString());
            }
            return Path.Combine(di.FullName, 
                name.Replace("*", index.ToString()).ToString());
        }

        /// <summary>参照一時ファイルパス取得</summary>
        protected string GetTempFilePath(SystemConstant.FILE_KBN kbn, string axis)
        {
            // Needs ProjectManager to be set.
            return ProjectManager.GetTempFilePath(kbn, axis);
        }

        /// <summary>ヌル文字変換</summary>
        protected string NullEmpty(object o)
        {
            // Both null and DBNull.Value map to an empty string; anything else uses its own
            // ToString.
            if (o == null)
            {
                return string.Empty;
            }
            if (o == DBNull.Value)
            {
                return string.Empty;
            }
            return o.ToString();
        }

        /// <summary>ヌル数値変換</summary>
        protected int NullZeroInt(object o)
        {
            if (o == null)
            {
                return 0;
            }
            if (o == DBNull.Value)
            {
                return 0;
            }
            // The unboxing cast only accepts a boxed int; a boxed long, short or string throws
            // InvalidCastException.
            return (int)o;
        }

        #endregion

        #region "Private Method"

        /// <summary>プロジェクトデータ変更</summary>
        private void dataFileChanged(object sender, DataFileChangedEventArgs e)
        {
            // FilePath must hold a path here. The handler keeps its directory, swaps in the file's
            // current name, and rebuilds the title.
            FileInfo fi = new FileInfo(FilePath);
            FilePath = Path.Combine(fi.DirectoryName, dfiProject.FILE_NAME);
            Text = GetFormTitle();
        }

        /// <summary>拡張子取得</summary>
        private string GetExt(SystemConstant.FILE_KBN filekbn)
        {
            // FILE_EXT is indexed by the enum's integer value, so its order must match FILE_KBN;
            // the leading dot is added here.
            return "." + SystemConstant.FILE_EXT[(int)filekbn];
        }

        /// <summary>レスポンスエラー取得</summary>
        private string GetResErrorCode(RequestProcess res)
        {
            // Returns an empty string when nothing was received or the first service string has
            // fewer than 3 characters; otherwise it returns that string from index 2, e.g. "xy12"
            // gives "12".
            if (res.RecvService.Count < 1)
            {
                return "";
            }
            string sub = res.RecvService[0];
            if (sub.Length < 3)
            {
                return "";
            }
            return sub.Substring(2);
        }
        #endregion
    }

    #region "Event Class"

    /// <summary>
    /// プロジェクトファイル追加イベント
    /// </summary>
    public class AddDataFileEventArgs : EventArgs
    {
        /// <summary>
        /// All three values are stored as given; the axis is the hex string form, e.g. "3".
        /// </summary>
        public AddDataFileEventArgs(SystemConstant.FILE_KBN kbn, string name, string axis)
        {
            FileKbn = kbn;
            FileName = name;
            Axis = axis;
        }
        /// <summary>
        /// 軸番号
        /// </summary>
        public string Axis { get; set; }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// ファイル種類
        /// </summary>
        public SystemConstant.FILE_KBN FileKbn { get; set; }
    }

    /// <summary>
    /// 機能フォーム排他判断イベント
    /// </summary>
    public class CheckExclusiveArgs : EventArgs
    {
        /// <summary>
        /// The type and axis are fixed at construction. IsExclusive starts false and is the only
        /// value subscribers can set for the raiser to read back.
        /// </summary>
        public CheckExclusiveArgs(FrmSS00101.FORM_TYPE form_type, string axisno)
        {
            FORM_TYPE = form_type;
            AxisNo = axisno;
        }
        /// <summary>
        /// 排他区分
        /// </summary>
        public FrmSS00101.FORM_TYPE FORM_TYPE { get; private set; }
        /// <summary>
        /// 軸番号
        /// </summary>
        public string AxisNo { get; private set; }

        /// <summary>
        /// 排他であるか
        /// </summary>
        public bool IsExclusive { get; set; }
    }

    /// <summary>
    /// 子ウィンドウが開かれたか
    /// </summary>
    public class ChildFormOpenArgs : EventArgs
    {
        /// <summary>
        /// funcForm
        /// </summary>
        public ChildFormOpenArgs(FrmSS00101 funcForm)
        {
            // Form is fixed at construction. Launched starts false, and subscribers can set it for
            // the raiser to read back.
            Form = funcForm;
        }
        /// <summary>
        /// 開かれているフォーム
        /// </summary>
        public FrmSS00101 Form { get; private set; }
        /// <summary>
        /// 機能フォームが起動済かどうか
        /// </summary>
        public bool Launched { get; set; }
    }

    /// <summary>開閉リミットイベント引数</summary>
    public class OpenCloseEventArgs : EventArgs
    {
        /// <summary>
        /// The mode is stored as given, and subscribers can overwrite it.
        /// </summary>
        public OpenCloseEventArgs(FrmSS00101.OpenCloseMode m)
        {
            OpenCloseMode = m;
        }
        public FrmSS00101.OpenCloseMode OpenCloseMode { get; set; }
    }

    #endregion
}
