/*
 * Keeps one project in memory and moves it between an XML project file, a working copy under the
 * application's temp folder, and the project's DATA folder tree. Loading walks the XML
 * depth-first. It fills the project attributes, an AxisList of per-axis connection settings with
 * their file lists, a shared DataFileCollection and per-axis test-operation data. It then checks
 * the serial settings and copies the file and its DATA folder into the temp Project folder. Saving
 * rebuilds the XML into that folder, prunes stale data files at the destination and copies the
 * folder over it. Collection change events set a dirty flag and queue old files for deletion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using System.Text.RegularExpressions;

namespace CalvaVik.SetupSystem.SS00091
{
    /// <summary>
    /// プロジェクト管理クラス
    /// </summary>
    public class ProjectManager
    {
        #region ■ プロジェクト関連

        #region 定行数

        /// <summary>
        /// テンポラリフォルダ名
        /// </summary>
        private const string FOLDERNAME_TEMP_PROJECT = "Project";

        /// <summary>
        /// ノードパス区切り
        /// </summary>
        private const string NODEPATH_SEPARATOR = "/";

        /// <summary>
        /// 定義
        /// </summary>
        private const string DECLARATION = "xml";

        /// <summary>
        /// 要素名
        /// </summary>
        private const string ELEMENT_NAME_PROJECT = "Project";

        /// <summary>
        /// 要素のレベル階層
        /// </summary>
        private const int ELEMENT_LEVEL_PROJECT = 1;

        /// <summary>
        /// 属性名：プロジェクト名
        /// </summary>
        private const string PROJECT_ATTRIBUTE_NAME = "name";

        /// <summary>
        /// 属性名：作成日
        /// </summary>
        private const string PROJECT_ATTRIBUTE_CREATEDATE = "createdate";

        /// <summary>
        /// 属性名：作成者
        /// </summary>
        private const string PROJECT_ATTRIBUTE_CREATEUSER = "createuser";

        /// <summary>
        /// 属性名：記述
        /// </summary>
        private const string PROJECT_ATTRIBUTE_CONTENTS = "contents";

        /// <summary>
        /// 属性名：バージョン
        /// </summary>
        private const string PROJECT_ATTRIBUTE_VERSION = "version";

        /// <summary>
        /// 属性値：プロジェクトversion区切り文字
        /// </summary>
        private const string PROJECT_VAL_VERSION_DELIMITER = ".";

        /// <summary>
        /// 属性値：プロジェクトversion既定メジャー番号
        /// </summary>
        private const uint PROJECT_VAL_VERSION_DEFAULT_MAJOR = 1;

        /// <summary>
        /// 属性値：プロジェクトversion既定マイナー番号
        /// </summary>
        private const uint PROJECT_VAL_VERSION_DEFAULT_MINOR = 0;

        /// <summary>
        /// 要素名：モーターアンプ情報一括指定用要素
        /// </summary>
        private const string ELEMENT_NAME_COMMUNICATION = "Communication";

        /// <summary>
        /// 要素のレベル階層：モーターアンプ情報一括指定用要素
        /// </summary>
        private const int ELEMENT_LEVEL_COMMUNICATION = 2;

        /// <summary>
        /// 要素名
        /// </summary>
        private const string ELEMENT_NAME_AXIS = "Axis";

        /// <summary>
        /// 要素のレベル階層
        /// </summary>
        private const int ELEMENT_LEVEL_AXIS = 3;

        /// <summary>
        /// 要素のレベル階層（Ver1.0）
        /// </summary>
        private const int ELEMENT_LEVEL_AXIS_OLD = 2;

        /// <summary>
        /// 属性名：STATIONNO
        /// </summary>
        private const string AXIS_ATTRIBUTE_NO = "no";

        /// <summary>
        /// 属性名：ID
        /// </summary>
        private const string AXIS_ATTRIBUTE_ID = "id";

        /// <summary>
        /// 属性名：名称
        /// </summary>
        private const string AXIS_ATTRIBUTE_NAME = "name";

        /// <summary>
        /// 属性名：RS232C通信接続タイプ
        /// </summary>
        private const string AXIS_ATTRIBUTE_TYPE = "type";

        /// <summary>
        /// 属性名：通信ポート
        /// </summary>
        private const string AXIS_ATTRIBUTE_COMPORT = "comport";

        /// <summary>
        /// 属性名：ボーレート
        /// </summary>
        private const string AXIS_ATTRIBUTE_BAUDRATE = "baudrate";

        /// <summary>
        /// 属性名：USB接続時デバイスパス
        /// </summary>
        private const string AXIS_ATTRIBUTE_DEVICEPATH = "devicepath";

        /// <summary>
        /// 属性名：USB接続時アンプモデル
        /// </summary>
        private const string AXIS_ATTRIBUTE_AMP_MODEL = "ampmodel";

        /// <summary>
        /// 属性名：USB接続時モーターモデル
        /// </summary>
        private const string AXIS_ATTRIBUTE_MOTOR_MODEL = "motormodel";

        /// <summary>
        /// 属性名：USB接続時シリアルナンバー
        /// </summary>
        private const string AXIS_ATTRIBUTE_SERIALNO = "serialno";

        /// <summary>
        /// 属性名：Network接続時アドレス
        /// </summary>
        private const string AXIS_ATTRIBUTE_CONNECT = "connect";

        /// <summary>
        /// 属性名：Network接続時ポート番号
        /// </summary>
        private const string AXIS_ATTRIBUTE_PORT = "port";

        /// <summary>
        /// 属性値：通信接続タイプ：USB接続時
        /// </summary>
        private const string AXIS_VAL_TYPE_USB = "USB";

        /// <summary>
        /// 属性値：通信接続タイプ：RS232C通信時
        /// </summary>
        private const string AXIS_VAL_TYPE_SERIAL = "Serial";

        /// <summary>
        /// 属性値：通信接続タイプ：Network通信時
        /// </summary>
        private const string AXIS_VAL_TYPE_NETWORK = "Network";

        /// <summary>
        /// 要素名
        /// </summary>
        private const string ELEMENT_NAME_DATA = "Data";

        /// <summary>
        /// 要素のレベル階層
        /// </summary>
        private const int ELEMENT_LEVEL_DATA = 2;

        /// <summary>
        /// 要素名
        /// </summary>
        private const string ELEMENT_NAME_FILE = "File";

        /// <summary>
        /// 要素のレベル階層
        /// </summary>
        private const int ELEMENT_LEVEL_FILE_DATA = 3;

        /// <summary>
        /// 要素のレベル階層
        /// </summary>
        private const int ELEMENT_LEVEL_FILE_AXIS = 4;

        /// <summary>
        /// 要素のレベル階層（Ver1.0）
        /// </summary>
        private const int ELEMENT_LEVEL_FILE_AXIS_OLD = 3;

        /// <summary>
        /// 属性名：区分
        /// </summary>
        private const string FILE_ATTRIBUTE_KBN = "kbn";

        /// <summary>
        /// 属性名：名称
        /// </summary>
        private const string FILE_ATTRIBUTE_NAME = "name";

        /// <summary>
        /// 属性名：軸
        /// </summary>
        private const string FILE_ATTRIBUTE_AXIS = "axis";

        /// <summary>
        /// 要素名：テスト操作情報用要素
        /// </summary>
        private const string ELEMENT_NAME_TESTOPERATION = "TestOperation";

        /// <summary>
        /// 要素名：ジョグオプション情報用要素
        /// </summary>
        private const string ELEMENT_NAME_JOGOPTIONS = "JogOptions";

        /// <summary>
        /// 属性名：ジョグ条件情報用属性
        /// </summary>
        private const string ELEMENT_JOGOPTIONS_CONDITION = "condition";

        /// <summary>
        /// ジョグ条件属性総数
        /// </summary>
        private const int ELEMENT_JOGOPTIONS_CONDITION_DATA = 3;

        /// <summary>
        /// 要素名：ポジショニングオプション情報用要素
        /// </summary>
        private const string ELEMENT_NAME_POSITIONINGOPTIONS = "PositioningOptions";

        /// <summary>
        /// 属性名：ループシーケンス情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGOPTIONS_LOOPSEQUENCE = "loopsequence";

        /// <summary>
        /// 属性名：ループ回数情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGOPTIONS_LOOPCOUNT = "loopcount";

        /// <summary>
        /// 属性名：トップからのスタート情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGOPTIONS_ALWAYSSTARTFROMTOP = "alwaysstartfromtop";

        /// <summary>
        /// 要素名：ポジショニング条件情報用要素
        /// </summary>
        private const string ELEMENT_NAME_POSITIONINGDATA = "PositioningData";

        /// <summary>
        /// 属性名：ポジショニング方向情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGDATA_DEIRECTION = "deirection";

        /// <summary>
        /// 属性名：ポジショニング条件情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGDATA_CONDITION = "condition";

        /// <summary>
        /// ポジショニングスタート条件属性総数
        /// </summary>
        private const int ELEMENT_POSITIONINGDATA_CONDITION_DATA = 4;

        /// <summary>
        /// 属性名：休憩時間情報用属性
        /// </summary>
        private const string ELEMENT_POSITIONINGDATA_RESTTIME = "resttime";

        /// <summary>
        /// 保存通知用イベント
        /// </summary>
        private EventHandler _projectSaved;

        #endregion

        #region プロジェクト情報メンバ

        /// <summary>
        /// プロジェクト名メンバ
        /// </summary>
        private string strProjectName;

        /// <summary>
        /// 作成者メンバ
        /// </summary>
        private string strCreateUser;

        /// <summary>
        /// 説明メンバ
        /// </summary>
        private string strContents;

        /// <summary>
        /// バージョンメンバ
        /// </summary>
        private string strVersion;

        /// <summary>
        /// メジャーバージョン番号メンバ
        /// </summary>
        private uint mMajorVersion;

        /// <summary>
        /// マイナーバージョン番号メンバ
        /// </summary>
        private uint mMinorVersion;

        #endregion

        #region インスタンスメンバ
        /// <summary>
        /// プロジェクトファイルパス保持用メンバ
        /// </summary>
        private string strProjectFilePath = string.Empty;

        /// <summary>
        /// 軸情報管理クラスメンバ
        /// </summary>
        private AxisList axislist;

        /// <summary>
        /// 作成日メンバ
        /// </summary>
        private DateTime dtCreateDate = DateTime.MinValue;

        /// <summary>
        /// データファイル情報管理クラスメンバ
        /// </summary>
        private DataFileCollection dataFiles;

        /// <summary>
        /// コントロールが変更されたか保持する
        /// </summary>
        private bool isChangedValue;

        /// <summary>
        /// XML宣言を読み込んだか保持する
        /// </summary>
        private bool hasDeclaration;

        /// <summary>
        /// プロジェクト要素を読み込んだか保持する
        /// </summary>
        private bool hasProject;

        /// <summary>
        /// 読込中のファイル情報の格納先
        /// </summary>
        private DataFileCollection currentDataFile;

        /// <summary>
        /// Saveしたが削除されていない過去プロジェクトファイルのパス一覧
        /// </summary>
        private List<string> lstRemoveFilePath = new List<string>();
        #endregion

        #region 項目の変更を検知するためのイベント

        // プロジェクトが保存されたときに発生します。
        public event EventHandler ProjectSaved
        {
            // The custom accessors lock this instance while combining or removing delegates in
            // _projectSaved, so concurrent subscribe and unsubscribe calls work on one shared
            // delegate field.
            add
            {
                lock (this)
                {
                    _projectSaved += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _projectSaved -= value;
                }
            }
        }

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectManager()
        {
            // A new project starts with the default name, the current time, an empty creator and
            // description, and the application's own version. MAJOR_VERSION and MINOR_VERSION are
            // field initializers, so they already hold 1 and 1 here even though they are declared
            // further down.
            this.strProjectName = ELEMENT_NAME_PROJECT;
            this.dtCreateDate = DateTime.Now;
            this.strCreateUser = string.Empty;
            this.strContents = string.Empty;
            this.mMajorVersion = this.MAJOR_VERSION;
            this.mMinorVersion = this.MINOR_VERSION;
            this.axislist = new AxisList();
            // Both collections exist from the start here. In the loading constructor, dataFiles
            // stays null until a Data element is read.
            this.dataFiles = new DataFileCollection();

            // テンポラリフォルダ作成
            if (Directory.Exists(ApplicationSettingsManager.Instance.TempFolder))
            {
                // An existing temp folder has its child directories cleared so that Save later
                // works in a Project folder without leftover subfolders. Any failure is logged and
                // becomes the MSG_E004 application error, which aborts construction.
                try
                {
                    DirectoryEx.DeleteChildDirectory(ApplicationSettingsManager.Instance.TempFolder);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.ToString());
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E004"));
                }
            }
            else
            {
                // When the temp folder is absent only its root is created here; the Project
                // subfolder inside it is created later by Save.
                Directory.CreateDirectory(Path.GetFullPath(ApplicationSettingsManager.Instance.TempFolder));
            }

            // These subscriptions route axis-level and shared data-file edits into isChangedValue
            // and lstRemoveFilePath. Both data-file events share the one dataFileChanged handler.
            this.axislist.ProjectDataChanged += new EventHandler<ProjectDataChangedEventArgs>(this.manage_ProjectDataChanged);
            this.axislist.AnyAxisDataFileChanged += new DataFileChangedEventHandler(this.dataFileChanged);
            this.dataFiles.AnyDataFileChanged += new DataFileChangedEventHandler(this.dataFileChanged);
            this.strProjectFilePath = string.Empty;
            // A fresh project has never been written, so IsChanged reports true until the first
            // successful Save.
            this.isChangedValue = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlpath">プロジェクトファイルパス</param>
        public ProjectManager(string xmlpath)
        {
            // Loading relies on the field defaults. strProjectName, strCreateUser, strContents,
            // strVersion and dataFiles start null, and dtCreateDate starts at DateTime.MinValue.
            // The parsers read a non-default value as a second occurrence of the same attribute or
            // element.
            this.strProjectFilePath = string.Empty;
            this.currentDataFile = null;
            this.axislist = new AxisList();

            XmlDocument xmldoc = new XmlDocument();
            // Clearing XmlResolver stops Load from fetching external DTDs or entities named in the
            // file, so only the file itself is read.
            xmldoc.XmlResolver = null;
            try
            {
                // Any load failure, from a nonexistent path to malformed XML, is logged with its
                // exception and replaced by the MSG_W030 application error.
                xmldoc.Load(xmlpath);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W030"));
            }

            ApplicationSettingsManager mng = ApplicationSettingsManager.Instance;

            try
            {
                // LoadProject starts at the document node with depth 0, so the declaration and the
                // Project element sit at depth 1. It throws MSG_W035 at the first structural error
                // it meets.
                this.LoadProject(xmldoc, 0, xmlpath);

                // データファイル情報管理クラスがXMLに存在しない場合、ここで作成する
                if (this.dataFiles == null)
                {
                    // Only a Data element creates dataFiles. A project without shared files still
                    // gets an empty collection here, so DataFileInfo and Save do not meet null.
                    this.dataFiles = new DataFileCollection();
                }

                // 宣言とプロジェクト
                if (!this.hasDeclaration || !this.hasProject)
                {
                    // LoadProject only flags the nodes it finds, so a file lacking the declaration
                    // or the Project element has to be rejected here.
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W035"));
                }

                // 通信情報がアプリケーションで利用できるものか
                List<string> baudrateList = new List<string>(mng.BaudrateList);
                // Each serial axis must use a baud rate listed in the application settings, and
                // all serial axes on one COM port must agree on the rate. CommonCOMPort remembers
                // the first rate seen per port. Example: an axis on COM1 at 9600 followed by one
                // on COM1 at 19200 fails at the second axis. USB and network axes are not checked
                // here.
                System.Collections.Generic.Dictionary<string, string> CommonCOMPort = new System.Collections.Generic.Dictionary<string, string>();
                foreach (AxisManager ait in this.axislist.Values)
                {
                    if (ait.ConnectType == AxisManager.ConnectDeviceType.Serial)
                    {
                        if (!baudrateList.Contains(ait.Baudrate))
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W035"));
                        }
                        if (CommonCOMPort.ContainsKey(ait.COMPort))
                        {
                            if (CommonCOMPort[ait.COMPort] != ait.Baudrate)
                            {
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W035"));
                            }
                        }
                        else
                        {
                            CommonCOMPort[ait.COMPort] = ait.Baudrate;
                        }
                    }
                }

                // テンポラリフォルダ作成・コピー
                try
                {
                    // The temp folder is cleared only after every check above has passed, so a
                    // rejected file throws before the working folder is touched.
                    if (Directory.Exists(mng.TempFolder))
                    {
                        DirectoryEx.DeleteChildDirectory(mng.TempFolder);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.ToString());
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E004"));
                }

                try
                {
                    // The working copy mirrors the project folder. The project file goes directly
                    // into temp/Project, and a sibling DATA folder, if present, is copied
                    // recursively to temp/Project/DATA. Any copy failure, including
                    // FileInfo.CopyTo finding an existing target file, is logged and reported as
                    // MSG_00091_W001.
                    string directory = Path.Combine(mng.TempFolder, FOLDERNAME_TEMP_PROJECT);
                    if (!Directory.Exists(directory)) { Directory.CreateDirectory(directory); }
                    FileInfo projectFile = new FileInfo(xmlpath);
                    projectFile.CopyTo(Path.Combine(directory, projectFile.Name));
                    if (Directory.Exists(Path.Combine(projectFile.DirectoryName, "DATA")))
                    {
                        DirectoryEx.CopyTo(Path.Combine(projectFile.DirectoryName, "DATA"), Path.Combine(directory, "DATA"), true);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex.ToString());
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00091_W001"));
                }

                // The path and the change handlers are set only after every check and copy has
                // succeeded. Attaching the handlers after LoadProject means events raised while
                // the collections were filled do not reach them. IsChanged starts false, so an
                // unedited loaded project needs no save.
                this.strProjectFilePath = xmlpath;
                this.axislist.ProjectDataChanged += new EventHandler<ProjectDataChangedEventArgs>(this.manage_ProjectDataChanged);
                this.axislist.AnyAxisDataFileChanged += new DataFileChangedEventHandler(this.dataFileChanged);
                this.dataFiles.AnyDataFileChanged += new DataFileChangedEventHandler(this.dataFileChanged);
                this.isChangedValue = false;

                // The loaded path is stored as PreUseProject, the same setting Save updates after
                // writing.
                mng.PreUseProject = xmlpath;
            }
            finally
            {
                // currentDataFile only has meaning while LoadProject runs, so it is cleared
                // whether loading succeeded or threw.
                this.currentDataFile = null;
            }
        }
        #endregion

        #region 情報取得・設定
        /// <summary>
        /// ファイル名の取得プロパティ
        /// </summary>
        public string FilePath
        {
            get { return strProjectFilePath; }
            // Setting FilePath does not mark the project changed. Save replaces the value with the
            // saved path on success.
            set { strProjectFilePath = value; }
        }

        /// <summary>
        /// プロジェクト名の取得プロパティ
        /// </summary>
        public string ProjectName
        {
            get
            {
                return this.strProjectName;
            }
            set
            {
                // The setters compare before assigning, so assigning the value already held leaves
                // IsChanged as it was.
                if (this.strProjectName != value)
                {
                    this.strProjectName = value;
                    this.isChangedValue = true;
                }
            }
        }

        /// <summary>
        /// 作成日を取得するプロパティ
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                // CreateDate has no setter. It changes only through loading, or through Save with
                // isCreate, which stamps the current time.
                return this.dtCreateDate;
            }
        }

        /// <summary>
        /// 作成者を取得するプロパティ
        /// </summary>
        public string CreateUser
        {
            get
            {
                return this.strCreateUser;
            }
            set
            {
                // As with ProjectName, only a different value marks the project changed.
                if (this.strCreateUser != value)
                {
                    this.strCreateUser = value;
                    this.isChangedValue = true;
                }
            }
        }

        /// <summary>
        /// アプリケーションのメジャーバージョン
        /// </summary>
        public readonly uint MAJOR_VERSION = 1;

        /// <summary>
        /// メジャーバージョン情報の取得プロパティ
        /// </summary>
        public uint MajorVersion
        {
            get
            {
                // MajorVersion and MinorVersion report the version read from the file, or 1.0 when
                // the file had no version attribute. This can differ from MAJOR_VERSION and
                // MINOR_VERSION, and Save always writes the application's pair.
                return this.mMajorVersion;
            }
        }

        /// <summary>
        /// アプリケーションのマイナーバージョン
        /// </summary>
        public readonly uint MINOR_VERSION = 1;

        /// <summary>
        /// マイナーバージョン情報の取得プロパティ
        /// </summary>
        public uint MinorVersion
        {
            get
            {
                return this.mMinorVersion;
            }
        }

        /// <summary>
        /// 概要を取得するプロパティ
        /// </summary>
        public string Contents
        {
            get
            {
                return this.strContents;
            }
            set
            {
                // Same compare-then-mark rule as the other setters; a null and an empty
                // description count as different values.
                if (this.strContents != value)
                {
                    this.strContents = value;
                    this.isChangedValue = true;
                }
            }
        }

        /// <summary>
        /// モーターアンプ情報を取得するプロパティ
        /// </summary>
        public AxisList AxisInfo
        {
            get
            {
                // The same AxisList instance lives for the whole object, so callers edit the very
                // collection whose events this manager subscribed to.
                return this.axislist;
            }
        }

        /// <summary>
        /// 共通フォルダ情報を取得するプロパティ
        /// </summary>
        public DataFileCollection DataFileInfo
        {
            get
            {
                return this.dataFiles;
            }
        }

        /// <summary>
        /// 保存の必要が生じたか取得するプロパティ
        /// </summary>
        public bool IsChanged
        {
            get
            {
                // True for a new project. False right after loading or a successful Save. Set
                // again by a setter change or by any subscribed change event.
                return this.isChangedValue;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// プロジェクト情報が変更された際のイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void manage_ProjectDataChanged(object sender, EventArgs e)
        {
            // Project-data changes from the axis list only mark the project dirty; unlike
            // data-file changes, they queue nothing for deletion.
            this.isChangedValue = true;
        }

        /// <summary>
        /// データファイルが変更された際のイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void dataFileChanged(object sender, DataFileChangedEventArgs e)
        {
            // Besides marking the project dirty, this maintains lstRemoveFilePath. It holds the
            // DATA-relative names of files to delete from the destination folder at the next Save
            // without isCreate.
            this.isChangedValue = true;

            // 変更前のファイル参照を保持
            if (e.ChagnedType == DataFileChangedEventArgs.ChangedTypes.Delete || e.ChagnedType == DataFileChangedEventArgs.ChangedTypes.Rename)
            {
                // Delete and Rename queue the old name once. Rename and Add then withdraw the new
                // name, so a file deleted and later added back under the same name is not deleted
                // on save. Example: renaming a to b queues a, and drops b if b was queued.
                if (!this.lstRemoveFilePath.Contains(e.BeforeFileName))
                {
                    this.lstRemoveFilePath.Add(e.BeforeFileName);
                }
            }

            // 変更後のファイル参照を削除リストから削除
            if (e.ChagnedType == DataFileChangedEventArgs.ChangedTypes.Add || e.ChagnedType == DataFileChangedEventArgs.ChangedTypes.Rename)
            {
                if (this.lstRemoveFilePath.Contains(e.AfterFileName))
                {
                    this.lstRemoveFilePath.Remove(e.AfterFileName);
                }
            }
        }

        #endregion

        #region プロジェクトファイル操作

        /// <summary>
        /// プロジェクトファイルのデータフォルダ取得
        /// </summary>
        /// <param name="kbn">ファイル区分</param>
        /// <param name="axis">軸番号</param>
        /// <returns>パス</returns>
        public string GetDataFolder(SystemConstant.FILE_KBN kbn, string axis)
        {
            // Builds a path relative to the project folder: DATA, then the file-kind enum name,
            // then the axis folder when one is given. Example: axis "3" gives DATA/<kind>/3, while
            // a null or empty axis stops at DATA/<kind>.
            string ret = PathEx.CombineAll(
                "DATA",
                kbn.ToString());

            // 軸情報がある場合
            if (null != axis && axis.Length > 0)
            {
                ret = Path.Combine(ret, axis);
            }

            return PathEx.CombineAll(ret);
        }

        /// <summary>
        /// プロジェクトファイルのテンポラリーファイル取得
        /// </summary>
        /// <param name="kbn">ファイル区分</param>
        /// <param name="axis">軸番号</param>
        /// <returns>パス</returns>
        public string GetTempFilePath(SystemConstant.FILE_KBN kbn, string axis)
        {
            //  共通区分はプロジェクトファイル直下のパスを返す
            if (kbn == SystemConstant.FILE_KBN.Project)
            {
                // Project-kind files live directly in the temp working folder, so they get
                // temp/Project with no DATA part. Every other kind gets temp/Project joined with
                // the relative path from GetDataFolder.
                return Path.Combine(ApplicationSettingsManager.Instance.TempFolder, FOLDERNAME_TEMP_PROJECT);
            }

            // それ以外は各々のファイルの存在する最上位階層のパスを返す
            return PathEx.CombineAll(
                ApplicationSettingsManager.Instance.TempFolder,
                FOLDERNAME_TEMP_PROJECT,
                this.GetDataFolder(kbn, axis));
        }

        /// <summary>
        /// ファイルを保存するメソッド
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        public void Save(string filepath)
        {
            // A plain Save keeps the existing creation date and prunes only the files queued in
            // lstRemoveFilePath.
            this.Save(filepath, false);
        }

        /// <summary>
        /// ファイルを保存するメソッド
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="isCreate">True:新規プロジェクト保存時　False:プロジェクト保存時</param>
        public void Save(string filepath, bool isCreate)
        {
            ApplicationSettingsManager mng = ApplicationSettingsManager.Instance;
            // The creation date is backed up because a create-save stamps the current time before
            // anything is written. The catch block restores it if any later step throws.
            DateTime dtBackup = this.dtCreateDate;
            if (isCreate)
            {
                this.dtCreateDate = DateTime.Now;
            }

            try
            {
                XmlDocument xmldoc = new XmlDocument();

                // 要求仕様に従って、XMLの宣言を作成
                XmlDeclaration declaration = xmldoc.CreateXmlDeclaration("1.0", String.Empty, String.Empty);
                // LoadProject requires exactly one declaration at depth 1, so Save always prepends
                // one before the root element.
                xmldoc.PrependChild(declaration);

                // ドキュメント要素を作成
                XmlElement element = xmldoc.CreateElement(ELEMENT_NAME_PROJECT);

                // ドキュメントの属性を追加
                element.SetAttribute(PROJECT_ATTRIBUTE_NAME, this.strProjectName);
                // The creation date is written with DateTime.ToString() in the current culture.
                // SetProjectData reads it back with DateTime.Parse, which is also
                // culture-dependent, after rewriting dotted day.month.year forms.
                element.SetAttribute(PROJECT_ATTRIBUTE_CREATEDATE, this.dtCreateDate.ToString());
                element.SetAttribute(PROJECT_ATTRIBUTE_CREATEUSER, this.strCreateUser);
                element.SetAttribute(PROJECT_ATTRIBUTE_CONTENTS, strContents);
                // The version is MAJOR_VERSION and MINOR_VERSION joined by a dot, 1 and 1 giving
                // "1.1", whatever version the file was loaded from. A 1.0 file is therefore saved
                // in the newer layout, with Axis elements inside Communication.
                element.SetAttribute(PROJECT_ATTRIBUTE_VERSION, MAJOR_VERSION + PROJECT_VAL_VERSION_DELIMITER + MINOR_VERSION);

                // ドキュメントの要素を追加
                xmldoc.AppendChild(element);

                // 一括送信用のノードを作成
                XmlElement communicationnode = xmldoc.CreateElement(ELEMENT_NAME_COMMUNICATION);
                // Axis elements go under Communication at depth 3, the layout SetAxisData expects
                // for any version other than 1.0.
                element.AppendChild(communicationnode);

                // 軸情報ファイル用のノードを作成
                foreach (AxisManager ait in this.axislist.Values)
                {
                    // 軸情報のノードを作成・軸情報の追加
                    XmlElement axisdata = xmldoc.CreateElement(ELEMENT_NAME_AXIS);
                    // Each Axis element gets number, id and name, then the attribute set of its
                    // connection type. Any type other than USB or network is written as serial.
                    // These are the attributes SetAxisData requires back for the same type.
                    axisdata.SetAttribute(AXIS_ATTRIBUTE_NO, ait.AxisNo);
                    axisdata.SetAttribute(AXIS_ATTRIBUTE_ID, ait.AmpId);
                    axisdata.SetAttribute(AXIS_ATTRIBUTE_NAME, ait.AxisName);
                    if (ait.ConnectType == AxisManager.ConnectDeviceType.Usb)
                    {
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_TYPE, AXIS_VAL_TYPE_USB);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_DEVICEPATH, ait.UsbDevicePath);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_AMP_MODEL, ait.AmpModel);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_MOTOR_MODEL, ait.MotorModel);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_SERIALNO, ait.UsbSerialNumber);
                    }
                    else if (ait.ConnectType == AxisManager.ConnectDeviceType.Network)
                    {
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_TYPE, AXIS_VAL_TYPE_NETWORK);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_CONNECT, ait.NetworkConnect);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_PORT, ait.NetworkPort);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_AMP_MODEL, ait.AmpModel);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_MOTOR_MODEL, ait.MotorModel);
                    }
                    else
                    {
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_TYPE, AXIS_VAL_TYPE_SERIAL);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_COMPORT, ait.COMPort);
                        axisdata.SetAttribute(AXIS_ATTRIBUTE_BAUDRATE, ait.Baudrate);
                    }

                    // ファイル情報のノードを作成・ファイル情報の追加
                    DataFileInfo[] files = ait.DataFile.GetAllFiles();
                    // Per-axis files are nested inside their Axis element. The axis attribute
                    // comes from the axis itself, not from the file entry, so every nested File
                    // names its owning axis.
                    foreach (DataFileInfo file in files)
                    {
                        XmlElement filedata = xmldoc.CreateElement(ELEMENT_NAME_FILE);
                        filedata.SetAttribute(FILE_ATTRIBUTE_KBN, file.FILE_KBN.ToString());
                        filedata.SetAttribute(FILE_ATTRIBUTE_NAME, file.FILE_NAME);
                        filedata.SetAttribute(FILE_ATTRIBUTE_AXIS, ait.AxisNo);
                        axisdata.AppendChild(filedata);
                    }

                    communicationnode.AppendChild(axisdata);
                }

                // 共通フォルダ情報のノードを作成
                if (this.dataFiles.Count > 0)
                {
                    // The Data element is omitted when there are no shared files. Loading then
                    // leaves dataFiles null, and the constructor creates an empty collection.
                    XmlElement dataFileData = xmldoc.CreateElement(ELEMENT_NAME_DATA);

                    // ファイル情報のノードを作成・ファイル情報の追加
                    DataFileInfo[] files = this.dataFiles.GetAllFiles();
                    foreach (DataFileInfo file in files)
                    {
                        XmlElement filedata = xmldoc.CreateElement(ELEMENT_NAME_FILE);
                        filedata.SetAttribute(FILE_ATTRIBUTE_KBN, file.FILE_KBN.ToString());
                        filedata.SetAttribute(FILE_ATTRIBUTE_NAME, file.FILE_NAME);
                        filedata.SetAttribute(FILE_ATTRIBUTE_AXIS, file.Axis);
                        dataFileData.AppendChild(filedata);
                    }

                    element.AppendChild(dataFileData);
                }

                // テスト操作情報を作成
                XmlElement testOperationData = xmldoc.CreateElement(ELEMENT_NAME_TESTOPERATION);
                // TestOperation follows Communication and Data in the document. By the time
                // LoadProject reaches it, every axis is already in axislist, so the Axis<no>
                // children can be matched.
                element.AppendChild(testOperationData);
                foreach (AxisManager at in this.axislist.Values)
                {
                    // ノードを作成
                    XmlElement testOperationAxisdata = xmldoc.CreateElement(ELEMENT_NAME_AXIS + at.AxisNo);
                    // Child element names embed the axis number, for example Axis3 or AxisA.
                    // SetTestOperation finds the axis by rebuilding the same name.
                    testOperationData.AppendChild(testOperationAxisdata);

                    // ジョグオプション情報を登録
                    XmlElement jogOptions = xmldoc.CreateElement(ELEMENT_NAME_JOGOPTIONS);
                    // A null jog condition array is replaced on the axis's TestOperationDatas with
                    // three empty slots, so three condition attributes are written. The
                    // replacement stays on the axis after Save returns.
                    if (at.TestOperationDatas.Jog_Condition == null)
                    {
                        // データが一件も無い場合は、nullで受け取ることになっているため
                        at.TestOperationDatas.Jog_Condition = new string[ELEMENT_JOGOPTIONS_CONDITION_DATA];
                    }

                    // Attributes are named condition1, condition2 and so on by 1-based index,
                    // matching the names SetJogOperationData reads. Only the first three are read
                    // back.
                    for (int conditionNum = 0; conditionNum < at.TestOperationDatas.Jog_Condition.Length; conditionNum++)
                    {
                        jogOptions.SetAttribute(ELEMENT_JOGOPTIONS_CONDITION + (conditionNum + 1).ToString(), at.TestOperationDatas.Jog_Condition[conditionNum]);
                    }

                    //追加
                    testOperationAxisdata.AppendChild(jogOptions);

                    // ポジショニングオプション情報を登録
                    XmlElement positioningOptions = xmldoc.CreateElement(ELEMENT_NAME_POSITIONINGOPTIONS);
                    // Loop options are written as the stored strings. The loader keeps only
                    // non-empty values, so an empty string here reads back as the previous value.
                    positioningOptions.SetAttribute(ELEMENT_POSITIONINGOPTIONS_LOOPSEQUENCE, at.TestOperationDatas.LoopSequence);
                    positioningOptions.SetAttribute(ELEMENT_POSITIONINGOPTIONS_LOOPCOUNT, at.TestOperationDatas.LoopCount);
                    positioningOptions.SetAttribute(ELEMENT_POSITIONINGOPTIONS_ALWAYSSTARTFROMTOP, at.TestOperationDatas.AlwaysStartFromTop);

                    testOperationAxisdata.AppendChild(positioningOptions);

                    // ポジショニング条件情報を登録
                    if (at.TestOperationDatas.PositioningCondition.Count > 0)
                    {
                        // Each positioning condition becomes its own PositioningData element with
                        // direction, condition1 onward and resttime. SetPositionigConditionData
                        // appends one list entry per element.
                        foreach (TestOperationData.PositioningConditionDatas tpt in at.TestOperationDatas.PositioningCondition)
                        {
                            XmlElement positioningOptionsDatas = xmldoc.CreateElement(ELEMENT_NAME_POSITIONINGDATA);
                            positioningOptionsDatas.SetAttribute(ELEMENT_POSITIONINGDATA_DEIRECTION, tpt.direction);

                            for (int conditionNum = 0; conditionNum < tpt.condition.Length; conditionNum++)
                            {
                                positioningOptionsDatas.SetAttribute(ELEMENT_POSITIONINGDATA_CONDITION + (conditionNum + 1).ToString(),
                                            tpt.condition[conditionNum]);
                            }
                            positioningOptionsDatas.SetAttribute(ELEMENT_POSITIONINGDATA_RESTTIME, tpt.restTime);
                            testOperationAxisdata.AppendChild(positioningOptionsDatas);
                        }
                    }
                    else
                    {
                        // With no conditions, an attribute-less PositioningData element is still
                        // written. The loader skips elements without attributes, so the list comes
                        // back empty.
                        XmlElement emptyPositioningOptions = xmldoc.CreateElement(ELEMENT_NAME_POSITIONINGDATA);
                        testOperationAxisdata.AppendChild(emptyPositioningOptions);
                    }
                }

                // 保存処理を行う
                string temppath = Path.Combine(mng.TempFolder, FOLDERNAME_TEMP_PROJECT);

                // 過去の保存情報を（保存途中のもの）をクリアする
                if (Directory.Exists(temppath))
                {
                    // Top-level files in an existing temp Project folder, including the project
                    // file copied at load, are left in place. Each subfolder is passed to
                    // DeleteEmptyDirectory with true. A missing folder is created so the XML can
                    // be saved into it.
                    string[] tmpFolders = Directory.GetDirectories(temppath);
                    foreach (string folder in tmpFolders)
                    {
                        DirectoryEx.DeleteEmptyDirectory(folder, true);
                    }
                }
                else
                {
                    Directory.CreateDirectory(temppath);
                }

                // テンポラリフォルダにプロジェクトファイルを保存
                string currentFilePath = this.strProjectFilePath;
                // Before the first save there is no current path, so the temp file takes the
                // target's name. Otherwise it takes the name of the file last loaded or saved,
                // which is the name already present in the working folder.
                if (currentFilePath.Length < 1)
                {
                    currentFilePath = filepath;
                }

                FileInfo befoPath = new FileInfo(currentFilePath);
                FileInfo tempPath = new FileInfo(Path.Combine(temppath, befoPath.Name));
                FileInfo afterPath = new FileInfo(filepath);

                // XmlDocument.Save overwrites an existing file of that name in the working folder.
                xmldoc.Save(tempPath.FullName);

                // 名前変更コピー
                if (!tempPath.Name.Equals(afterPath.Name))
                {
                    // Saving under a different file name renames the temp file to the target name.
                    // An existing temp file with that name is deleted first because
                    // FileInfo.MoveTo throws when the destination exists. Example: current old.xml
                    // saved as new.xml writes temp/Project/old.xml, then moves it to
                    // temp/Project/new.xml.
                    string tempDelFilePath = Path.Combine(tempPath.DirectoryName, afterPath.Name);
                    if (File.Exists(tempDelFilePath))
                    {
                        File.Delete(tempDelFilePath);
                    }

                    tempPath.MoveTo(Path.Combine(tempPath.DirectoryName, afterPath.Name));
                }

                // プロジェクトファイル作成（もしくはプロジェクトファイル内部ファイル削除）
                if (isCreate)
                {
                    // A create-save first clears the matching data files from the destination's
                    // DATA folder, so files already there do not mix with this project's. A normal
                    // save deletes only the files queued in lstRemoveFilePath.
                    DeleteProjectFiles(afterPath.Directory.FullName, false);
                }
                else
                {
                    DeleteRemoveProjectFiles(afterPath.Directory.FullName);
                }

                // 完成したファイルを保存先へコピー
                this.CopyTempToOriginal(afterPath.DirectoryName);
            }
            catch (Exception)
            {
                // On failure only the creation date is restored. The path, PreUseProject and
                // IsChanged keep their earlier values, and files already written or deleted are
                // not undone.
                if (isCreate)
                {
                    this.dtCreateDate = dtBackup;
                }

                // throw without an operand rethrows the caught exception with its original stack
                // trace.
                throw;
            }

            // These updates and the ProjectSaved event happen only after every write, delete and
            // copy has succeeded.
            mng.PreUseProject = filepath;
            this.strProjectFilePath = filepath;
            this.isChangedValue = false;

            // イベント発行
            this.OnProjectSaved(new EventArgs());
        }

        #region 共通データファイル操作

        /// <summary>
        /// プロジェクトファイル内部ファイル削除処理メソッド
        /// </summary>
        /// <param name="path">プロジェクトファイルを削除するフォルダ</param>
        /// <param name="isCheck">使用中チェックの有無</param>
        /// <returns>使用中の有無</returns>
        public bool DeleteProjectFiles(string path, bool isCheck)
        {
            // パスと処理対象フォルダの宣言
            string irregularFileDirPath = new DirectoryInfo(Path.Combine(path, "DATA")).FullName;
            // Works on path/DATA and looks only at four known kind folders. Each picks a search
            // pattern from SystemConstant.FILE_EXT by index and decides whether its files sit in
            // axis subfolders. Folders with other names are skipped.
            DirectoryInfo irregularFileInfo = new DirectoryInfo(irregularFileDirPath);
            // IsMatch is true when the folder name contains any character 1-9 or A-F anywhere; the
            // pattern has no anchors.
            Regex axisFolderRegex = new Regex("[1-9A-F]");

            // 処理対象フォルダが存在し、使用中チェックでない場合プロジェクトファイルを削除する
            if (irregularFileInfo.Exists)
            {
                foreach (DirectoryInfo kbnfolder in irregularFileInfo.GetDirectories())
                {
                    string searchFileExtension = null;
                    bool kbnFolderisAxisNo = true;

                    // 認識されたフォルダが特型ファイルのフォルダの場合、そのフォルダ直下にあるファイルから処理を行う
                    if (kbnfolder.Name.Equals("Ct1Motor"))
                    {
                        // 位置決めファイルを探す
                        searchFileExtension = "*." + SystemConstant.FILE_EXT[3];
                    }
                    else if (kbnfolder.Name.Equals("Ct4Motor"))
                    {
                        searchFileExtension = "*." + SystemConstant.FILE_EXT[5];
                    }
                    else if (kbnfolder.Name.Equals("MotorSetup"))
                    {
                        // モータ設定ファイル
                        searchFileExtension = "*." + SystemConstant.FILE_EXT[6];
                        // MotorSetup files sit directly in the kind folder, so the axis-subfolder
                        // pass is switched off. AmpSetup uses the same extension index but keeps
                        // axis subfolders.
                        kbnFolderisAxisNo = false;
                    }
                    else if (kbnfolder.Name.Equals("AmpSetup"))
                    {
                        // ドライバ設定ファイル
                        searchFileExtension = "*." + SystemConstant.FILE_EXT[6];
                    }
                    else
                    {
                        // 認識されないフォルダは探さずに次のフォルダを探す
                        continue;
                    }

                    // 数値フォルダは異常ファイル（該当ファイル拡張子探索パターン）を削除する(movetest,troubleの下にある数値フォルダのネストは1のみ)
                    if (kbnFolderisAxisNo)
                    {
                        // Only folders one level below the kind folder are searched. Deeper
                        // folders and files lying directly in the kind folder are left alone in
                        // this branch.
                        foreach (DirectoryInfo irregularFilefolder in kbnfolder.GetDirectories())
                        {
                            // フォルダが数値のもの
                            if (axisFolderRegex.IsMatch(irregularFilefolder.Name))
                            {
                                //ファイル削除
                                // ファイル抽出
                                FileInfo[] irregularFiles = irregularFilefolder.GetFiles(searchFileExtension);

                                // プロジェクトファイル削除
                                foreach (FileInfo irregilarFile in irregularFiles)
                                {
                                    // With isCheck the method is a probe: the first matching file
                                    // returns true and nothing is deleted. Without it, every match
                                    // is deleted and the folder is then offered to
                                    // DeleteEmptyDirectory.
                                    if (isCheck)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        irregilarFile.Delete();
                                    }
                                }

                                // 空のフォルダであれば削除する
                                if (!isCheck)
                                {
                                    DirectoryEx.DeleteEmptyDirectory(irregularFilefolder.FullName, false);
                                }
                            }
                        }

                        // 空のフォルダであれば削除する
                        if (!isCheck)
                        {
                            // After its axis subfolders are handled, the kind folder itself is
                            // offered for removal, so an emptied tree does not keep bare kind
                            // folders.
                            DirectoryEx.DeleteEmptyDirectory(kbnfolder.FullName, false);
                        }
                    }
                    else
                    {
                        // 区分フォルダの下にあるファイルを削除する(motorsetup,ampsetupの下にある区分フォルダのネストは0である)
                        // ファイル抽出
                        FileInfo[] irregularFiles = kbnfolder.GetFiles(searchFileExtension);

                        // プロジェクトファイル削除
                        foreach (FileInfo irregilarFile in irregularFiles)
                        {
                            if (isCheck)
                            {
                                return true;
                            }
                            else
                            {
                                // MotorSetup files are deleted straight from the kind folder, or
                                // reported at the first match when isCheck is set.
                                irregilarFile.Delete();
                            }
                        }

                        // 空のフォルダであれば削除する
                        if (!isCheck)
                        {
                            DirectoryEx.DeleteEmptyDirectory(kbnfolder.FullName, false);
                        }
                    }
                }
            }
            // False means no matching file was found while checking, or deletion ran to the end. A
            // nonexistent DATA folder also gives false.
            return false;
        }

        /// <summary>
        /// プロジェクトを保存する際に、もう不要になったファイルをファイルごと削除する
        /// </summary>
        /// <param name="path">プロジェクトフォルダ</param>
        private void DeleteRemoveProjectFiles(string path)
        {
            // An empty queue means nothing to delete, so the DATA path is not even built.
            if (this.lstRemoveFilePath.Count < 1)
            {
                return;
            }

            // DirectoryInfo.FullName gives a full DATA path so the upward walk below can compare
            // folder paths as strings.
            var dataFullPath = new DirectoryInfo(Path.Combine(path, "DATA")).FullName;

            foreach (var item in this.lstRemoveFilePath)
            {
                // Queued names are relative to DATA, as reported by the data-file change events.
                // They are resolved against the destination project folder, not the temp copy. A
                // name with no file there is skipped.
                var fileInfo = new FileInfo(Path.Combine(dataFullPath, item));

                // 過去のプロジェクト内に存在するファイル削除
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();

                    // 空のフォルダであれば削除する
                    for (var currentDirInfo = fileInfo.Directory; currentDirInfo.FullName.StartsWith(dataFullPath) && !currentDirInfo.FullName.Equals(dataFullPath); currentDirInfo = currentDirInfo.Parent)
                    {
                        // After a file is deleted, its folder and each parent up to, but not
                        // including, DATA are passed to DeleteEmptyDirectory. Example: deleting
                        // DATA/K/3/f tries DATA/K/3, then DATA/K, then stops at DATA.
                        DirectoryEx.DeleteEmptyDirectory(currentDirInfo.FullName, false);
                    }
                }
            }

            // The queue is cleared even for names that had no file, so each queued name is tried
            // once per save.
            lstRemoveFilePath.Clear();
        }

        #endregion

        #region Temp->Prj移動
        /// <summary>
        /// テンポラリファイルを移動するメソッド
        /// </summary>
        /// <param name="path">ファイル移動先</param>
        public void CopyTempToOriginal(string path)
        {
            // The temp location comes from the shared settings, so this copies whatever the
            // working folder currently holds, not only what this instance wrote.
            ApplicationSettingsManager mng = ApplicationSettingsManager.Instance;

            string temppath = Path.Combine(mng.TempFolder,
                    FOLDERNAME_TEMP_PROJECT);

            // The whole working folder, project file and DATA tree, is copied onto the destination
            // with the overwrite flag true. With no working folder nothing is copied.
            if (Directory.Exists(temppath))
            {
                DirectoryEx.CopyTo(temppath, path, true);
            }
        }
        #endregion

        /// <summary>
        /// プロジェクトが保存された際に発生するイベントの呼び出し
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void OnProjectSaved(EventArgs e)
        {
            // The null check skips raising when nobody has subscribed. Subscribers receive this
            // manager as sender.
            if (this._projectSaved != null)
            {
                this._projectSaved(this, e);
            }
        }

        #endregion

        #region プロジェクトファイル操作の詳細

        /// <summary>
        /// プロジェクト情報の修得および設定
        /// </summary>
        /// <param name="node"> XmlNode </param>
        /// <param name="nodeIndex"> node階層 </param>
        private void LoadProject(XmlNode node, byte nodeIndex, string filepath)
        {
            //ドキュメントノード自体は判定せず、子ノードのみ処理する
            if (XmlNodeType.Document != node.NodeType)
            {
                // The document node is only recursed into; every other node is checked by name.
                // Depth counts from 0 at the document. Declaration and Project sit at 1,
                // Communication and Data at 2, and Axis at 3 (2 in a 1.0 file). File sits at 3
                // under Data, or at 4 under Axis (3 in a 1.0 file).
                bool isIllegal = false;
                switch (node.Name)
                {
                    // 取得したノードがXMLの宣言
                    case DECLARATION:
                        // Exactly one XML declaration is accepted, and only at depth 1. A second
                        // one, or one found elsewhere, fails the load.
                        if (nodeIndex == ELEMENT_LEVEL_PROJECT && node.NodeType == XmlNodeType.XmlDeclaration && !this.hasDeclaration)
                        {
                            this.hasDeclaration = true;
                        }
                        else
                        {
                            isIllegal = true;
                        }
                        break;
                    // 取得したノードがプロジェクトの場合
                    case ELEMENT_NAME_PROJECT:
                        // Project is handled before its children are visited, so the version it
                        // sets already governs the Axis and File depth checks below it.
                        if (!this.SetProjectData(node, nodeIndex))
                        {
                            isIllegal = true;
                        }
                        break;
                    // 取得したノードが通信情報用ノードである場合
                    case ELEMENT_NAME_COMMUNICATION:
                        // Communication only needs to be an element at depth 2; its Axis children
                        // are checked one by one.
                        if (nodeIndex != ELEMENT_LEVEL_COMMUNICATION || node.NodeType != XmlNodeType.Element)
                        {
                            isIllegal = true;
                        }
                        break;
                    // 取得したノードが軸情報である場合
                    case ELEMENT_NAME_AXIS:

                        // An Axis after the Data element is illegal because dataFiles is set once
                        // Data is seen. All Axis elements must therefore come first, which is the
                        // order Save writes.
                        if (null != this.dataFiles || !this.SetAxisData(node, nodeIndex))
                        {
                            isIllegal = true;
                        }
                        break;
                    // 取得したノードが共通情報である場合
                    case ELEMENT_NAME_DATA:
                        // Data must be an element at depth 2 and may appear once. Pointing
                        // currentDataFile at the new collection makes the File elements that
                        // follow belong to it.
                        if (nodeIndex != ELEMENT_LEVEL_DATA || node.NodeType != XmlNodeType.Element)
                        {
                            isIllegal = true;
                        }
                        else if (null != this.dataFiles)
                        {
                            isIllegal = true;
                        }
                        else
                        {
                            this.dataFiles = new DataFileCollection();
                            this.currentDataFile = this.dataFiles;
                        }
                        break;
                    // 取得したノードがファイル情報である場合
                    case ELEMENT_NAME_FILE:
                        // File elements go to whichever collection currentDataFile points at, set
                        // by the last Axis or Data element seen. SetDataFileData checks the parent
                        // name and depth.
                        if (!this.SetDataFileData(node, nodeIndex))
                        {
                            isIllegal = true;
                        }
                        break;
                    // 取得したノードがテスト操作情報である場合
                    case ELEMENT_NAME_TESTOPERATION:
                        // TestOperation is not depth-checked and does not flag the load as
                        // illegal. Its content is read here, and the recursion below then revisits
                        // its children, whose names match none of these cases.
                        this.SetTestOperation(node, nodeIndex);
                        break;
                    // Unknown element names, comments and text nodes are ignored, but their
                    // children are still walked.
                    default:
                        break;
                }

                if (isIllegal)
                {
                    // Every structural error becomes the same MSG_W035 message, with no detail
                    // about which node failed.
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W035"));
                }
            }

            foreach (XmlNode ixn in node.ChildNodes)
            {
                // Children are visited depth-first in document order. This makes element order
                // matter: Project before its children, Axis before Data, and axes before
                // TestOperation.
                this.LoadProject(ixn, (byte)(nodeIndex + 1), filepath);
            }
        }

        /// <summary>
        /// 取得したノードにプロジェクト情報を渡す
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="nodeIndex">node階層</param>
        /// <returns>動作状態</returns>
        private bool SetProjectData(XmlNode node, byte nodeIndex)
        {
            //ノード位置、プロジェクト、且つ二重でデータを受け取ろうとしていなければ
            if (nodeIndex != ELEMENT_LEVEL_PROJECT || node.NodeType != XmlNodeType.Element || this.hasProject)
            {
                // Fails for a Project node not at depth 1, for a non-element, or for a second
                // Project element.
                return false;
            }

            this.hasProject = true;

            // 属性の取得
            foreach (XmlAttribute attri in node.Attributes)
            {
                // Each known attribute may appear once, since a non-default field means it was
                // already read. Unknown attributes are ignored.
                switch (attri.Name)
                {
                    case PROJECT_ATTRIBUTE_NAME:      //プロジェクト名
                        if (this.strProjectName != null)
                        {
                            return false;
                        }
                        this.strProjectName = attri.Value;
                        break;
                    case PROJECT_ATTRIBUTE_CREATEUSER:    //作成者
                        if (this.strCreateUser != null)
                        {
                            return false;
                        }
                        this.strCreateUser = attri.Value;
                        break;
                    case PROJECT_ATTRIBUTE_CREATEDATE:    //作成日
                        if (this.dtCreateDate != DateTime.MinValue)
                        {
                            return false;
                        }

                        // 変換できる形式に加工
                        if (attri.Value.IndexOf(".") > 0)
                        {
                            // A value with a dot after its first character is treated as
                            // day.month.year plus time, and reordered for DateTime.Parse. Example:
                            // "D.M.Y T" splits on spaces and dots into D, M, Y, T and becomes
                            // "Y/M/D T".
                            string[] dateParts = (attri.Value).Split(' ', '.');
                            attri.Value = dateParts[2] + "/" + dateParts[1] + "/" + dateParts[0] + " " + dateParts[3];
                        }

                        // A FormatException from DateTime.Parse is not caught in this class. It
                        // reaches the constructor's caller as is, not as MSG_W035.
                        this.dtCreateDate = DateTime.Parse(attri.Value);
                        break;
                    case PROJECT_ATTRIBUTE_CONTENTS:      //記述
                        if (this.strContents != null)
                        {
                            return false;
                        }
                        this.strContents = attri.Value;
                        break;
                    case PROJECT_ATTRIBUTE_VERSION:      //バージョン
                        if (this.strVersion != null)
                        {
                            return false;
                        }

                        // The version must be exactly two dot-separated unsigned integers: "1.1"
                        // passes, while "1", "1.1.0" or "1.x" fail. TryParse writes directly into
                        // the version fields.
                        this.strVersion = attri.Value;

                        // バージョン情報を読み取って、バージョンを調べる
                        string[] versions = this.strVersion.Split(new string[] { PROJECT_VAL_VERSION_DELIMITER }, StringSplitOptions.None);

                        // 0: Major 1: Minor
                        if (versions.Length != 2)
                        {
                            return false;
                        }

                        if (!uint.TryParse(versions[0], out this.mMajorVersion))
                        {
                            return false;
                        }
                        if (!uint.TryParse(versions[1], out this.mMinorVersion))
                        {
                            return false;
                        }

                        break;
                    default:
                        break;
                }
            }

            // バージョン情報の整理
            if (this.strVersion == null)
            {
                // A file without a version attribute counts as 1.0, which selects the older layout
                // without Communication in SetAxisData and SetDataFileData.
                this.mMajorVersion = PROJECT_VAL_VERSION_DEFAULT_MAJOR;
                this.mMinorVersion = PROJECT_VAL_VERSION_DEFAULT_MINOR;
                this.strVersion = this.mMajorVersion + PROJECT_VAL_VERSION_DELIMITER + this.mMinorVersion;
            }

            // Only the major number must equal the application's; any minor number loads. A
            // mismatch raises MSG_00091_W002 at once rather than the generic MSG_W035.
            if (this.mMajorVersion != this.MAJOR_VERSION)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_00091_W002"));
            }

            // 属性が空だった場合、データが揃っていないため、falseを返す
            if (strProjectName == null || dtCreateDate == DateTime.MinValue || this.strCreateUser == null || strContents == null)
            {
                // Name, creation date, creator and description are all required. The description
                // may be an empty string, but the attribute must be present.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 取得したノードに軸データを渡す
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="nodeIndex">node階層</param>
        /// <returns>動作状態</returns>
        private bool SetAxisData(XmlNode node, byte nodeIndex)
        {
            // A non-element node named Axis fails the load.
            if (XmlNodeType.Element != node.NodeType)
            {
                return false;
            }

            // 正しいノードの位置であるか
            bool isVer1 = false;
            // Version 1.0 files put Axis directly under Project at depth 2. Every other version
            // puts it under Communication at depth 3, and there the parent name is checked too.
            if (
                this.mMajorVersion == 1 &&
                this.mMinorVersion == 0)
            {
                // 旧バージョン
                isVer1 = true;
                if (nodeIndex != ELEMENT_LEVEL_AXIS_OLD)
                {
                    return false;
                }
            }
            else
            {
                // 新バージョン
                if (nodeIndex != ELEMENT_LEVEL_AXIS)
                {
                    return false;
                }

                if (ELEMENT_NAME_COMMUNICATION != node.ParentNode.Name)
                {
                    return false;
                }
            }

            string strAxisNo = null;
            string strAxisID = null;
            string strAxisName = null;
            string strType = null;
            string strComPort = null;
            string strBaudRate = null;
            string strDevicePath = null;
            string strAmpModel = null;
            string strMotorModel = null;
            string strserialnumber = null;
            string strNetworkAddress = null;
            string strNetworkPort = null;
            foreach (XmlAttribute attri in node.Attributes)
            {
                switch (attri.Name)
                {
                    case AXIS_ATTRIBUTE_NO:
                        // XMLファイル内の16進数軸番号を読み込む際の正規表現
                        if (strAxisNo == null && Regex.IsMatch(attri.Value, @"^([A-F1-9]){1}$"))
                        {
                            // The axis number must be a single character 1-9 or A-F, so fifteen
                            // distinct axes are possible. The number is also the key in axislist
                            // and part of the TestOperation child names.
                            strAxisNo = attri.Value;
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    case AXIS_ATTRIBUTE_ID:      //ID
                        // Each remaining attribute may appear once. Attributes that belong to a
                        // different connection type are read but not used later.
                        if (strAxisID != null)
                        {
                            return false;
                        }
                        strAxisID = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_NAME:      //名称
                        if (strAxisName != null)
                        {
                            return false;
                        }
                        strAxisName = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_TYPE:      //タイプ
                        if (strType != null)
                        {
                            return false;
                        }
                        strType = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_COMPORT:      //通信ポート
                        if (strComPort != null)
                        {
                            return false;
                        }
                        strComPort = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_BAUDRATE:      //ボーレート
                        if (strBaudRate != null)
                        {
                            return false;
                        }
                        strBaudRate = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_DEVICEPATH:
                        if (strDevicePath != null)
                        {
                            return false;
                        }
                        strDevicePath = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_AMP_MODEL:
                        if (strAmpModel != null)
                        {
                            return false;
                        }
                        strAmpModel = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_MOTOR_MODEL:
                        if (strMotorModel != null)
                        {
                            return false;
                        }
                        strMotorModel = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_SERIALNO:
                        if (strserialnumber != null)
                        {
                            return false;
                        }
                        strserialnumber = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_CONNECT:
                        if (strNetworkAddress != null)
                        {
                            return false;
                        }
                        strNetworkAddress = attri.Value;
                        break;
                    case AXIS_ATTRIBUTE_PORT:
                        if (strNetworkPort != null)
                        {
                            return false;
                        }
                        strNetworkPort = attri.Value;
                        break;
                    default:
                        break;
                }
            }

            // 必須属性のチェック
            if (null == strAxisNo || null == strAxisID || null == strAxisName)
            {
                // Number, id and name are required for every connection type.
                return false;
            }

            // Ver1.0の場合はRS232C通信のみのため「AXIS_ATTRIBUTE_TYPE」の属性を持っていないので、RS232C通信とする
            if (isVer1)
            {
                // In a 1.0 file any type attribute is overridden with serial.
                strType = AXIS_VAL_TYPE_SERIAL;
            }

            // コネクションタイプごとの属性不備チェック
            if (strType == AXIS_VAL_TYPE_SERIAL)
            {
                // Serial needs port and baud rate. Network needs address, port, amp model and
                // motor model. USB needs device path, amp model, motor model and serial number.
                // Any other type value fails.
                if (null == strComPort || null == strBaudRate)
                {
                    return false;
                }
            }
            else if (strType == AXIS_VAL_TYPE_NETWORK)
            {
                if (null == strNetworkAddress || null == strNetworkPort || null == strAmpModel || null == strMotorModel)
                {
                    return false;
                }
            }
            else if (strType == AXIS_VAL_TYPE_USB)
            {
                if (null == strDevicePath || null == strAmpModel || null == strMotorModel || null == strserialnumber)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // 存在している場合は、データ不整合
            if (this.axislist.ContainsKey(strAxisNo))
            {
                // A second Axis with the same number fails the load rather than replacing the
                // first.
                return false;
            }

            // 属性が空ではなく、全て構文内に設定された時に、if文が通過し、AxisListに属性のデータを渡す
            AxisManager ait = new AxisManager(strAxisNo);
            // Values are stored as read. Baud rate and COM port pairs are checked afterwards by
            // the loading constructor.
            ait.AmpId = strAxisID;
            ait.AxisName = strAxisName;
            if (strType == AXIS_VAL_TYPE_USB)
            {
                ait.ConnectType = AxisManager.ConnectDeviceType.Usb;
                ait.UsbDevicePath = strDevicePath;
                ait.AmpModel = strAmpModel;
                ait.MotorModel = strMotorModel;
                ait.UsbSerialNumber = strserialnumber;
            }
            else if (strType == AXIS_VAL_TYPE_NETWORK)
            {
                // With network support off, the axis is dropped without being added, yet the load
                // still counts as valid. File elements under that axis go to the dropped axis's
                // own collection and are discarded with it, and the next save leaves the axis out
                // of the file.
                if (!ApplicationSettingsManager.Instance.NetworkSupport)
                {
                    // ネットワーク非対応の場合は何もしない
                    this.currentDataFile = ait.DataFile;
                    return true;
                }

                ait.ConnectType = AxisManager.ConnectDeviceType.Network;
                ait.NetworkConnect = strNetworkAddress;
                ait.NetworkPort = strNetworkPort;
                ait.AmpModel = strAmpModel;
                ait.MotorModel = strMotorModel;
            }
            else
            {
                ait.ConnectType = AxisManager.ConnectDeviceType.Serial;
                ait.COMPort = strComPort;
                ait.Baudrate = strBaudRate;
            }

            // After the axis is added, its own file collection becomes currentDataFile, so the
            // File children visited next attach to this axis.
            this.axislist.Add(strAxisNo, ait);
            this.currentDataFile = ait.DataFile;
            return true;
        }

        /// <summary>
        /// 取得したノードにファイルデータを渡す
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="nodeIndex">node階層</param>
        /// <returns>動作状態</returns>
        private bool SetDataFileData(XmlNode node, byte nodeIndex)
        {
            if (XmlNodeType.Element != node.NodeType)
            {
                return false;
            }

            // 接続名称を判別する
            switch (node.ParentNode.Name)
            {
                // 軸情報ファイルノード
                case ELEMENT_NAME_AXIS:
                    // Files under an Axis must sit one level below it: depth 3 in 1.0 files, 4
                    // otherwise. Files under Data must be at depth 3. Any other parent fails.
                    if (
                        this.mMajorVersion == 1 &&
                        this.mMinorVersion == 0)
                    {
                        // 旧バージョン
                        if (nodeIndex != ELEMENT_LEVEL_FILE_AXIS_OLD)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // 新バージョン
                        if (nodeIndex != ELEMENT_LEVEL_FILE_AXIS)
                        {
                            return false;
                        }
                    }
                    break;
                // 共通ファイルノード
                case ELEMENT_NAME_DATA:
                    if (nodeIndex != ELEMENT_LEVEL_FILE_DATA)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            // 属性の取得
            SystemConstant.FILE_KBN kbn = 0;
            // kbn starts at 0 as the marker for 'not yet read'. A kind whose enum value is 0
            // therefore cannot be told apart from an absent attribute and is rejected.
            string name = null;
            string axis = null;
            foreach (XmlAttribute attri in node.Attributes)
            {
                switch (attri.Name)
                {
                    case FILE_ATTRIBUTE_KBN:      // 区分
                        if (kbn != 0)
                        {
                            return false;
                        }
                        // Enum.IsDefined with a string matches member names exactly, so numeric
                        // text or a differently cased name is refused before Enum.Parse could
                        // accept it.
                        if (!Enum.IsDefined(typeof(SystemConstant.FILE_KBN), attri.Value))
                        {
                            return false;
                        }
                        kbn = (SystemConstant.FILE_KBN)Enum.Parse(typeof(SystemConstant.FILE_KBN), attri.Value);
                        break;
                    case FILE_ATTRIBUTE_NAME:      // 名称
                        if (name != null)
                        {
                            return false;
                        }
                        name = attri.Value;
                        break;
                    case FILE_ATTRIBUTE_AXIS:      // 軸
                        if (axis != null)
                        {
                            return false;
                        }
                        axis = attri.Value;
                        break;
                    default:
                        break;
                }
            }

            // 属性に不備がある場合は渡さずに終了
            if (kbn == 0 || name == null || currentDataFile == null)
            {
                // A File seen before any Axis or Data element finds currentDataFile null and
                // fails. An absent name fails too, while an absent axis does not.
                return false;
            }

            // 既に存在する場合は、データ不整合
            if (currentDataFile.ContainsFile(kbn, name, axis))
            {
                // The same kind, name and axis appearing twice in one collection fails the load.
                return false;
            }

            // 属性が空ではなく、全て構文内に設定された時に、if文が通過し、DataFileListに属性のデータを渡す
            currentDataFile.Add(new DataFileInfo(kbn, name, axis));

            // The entry keeps the axis exactly as read, possibly null.
            return true;
        }

        /// <summary>
        /// テスト操作情報のセットを行うメソッド
        /// </summary>
        /// <param name="node">XmlNode</param>
        /// <param name="nodeIndex">node階層</param>
        private void SetTestOperation(XmlNode node, byte nodeIndex)
        {
            // Unmatched children and unknown grandchildren are ignored, so test data that is
            // absent or does not match leaves the axes' existing test data as it was.
            if (XmlNodeType.Element != node.NodeType)
            {
                return;
            }

            XmlNodeList testOperationNodes = node.ChildNodes;

            if (null != testOperationNodes)
            {
                // ここから軸数分のテスト用操作データが入っている
                foreach (XmlNode testOperationcAxisNodes in testOperationNodes)
                {
                    // Each child gets a fresh TestOperationData. axisCount stays -1 when no loaded
                    // axis gives the name Axis plus its number, and such a child is skipped.
                    TestOperationData setData = new TestOperationData();
                    int axisCount = -1;

                    #region 軸数分のテスト用操作データが入っている
                    // ここから軸の種類分のテスト用操作データが入っている
                    for (int i = 0; i < this.axislist.Count; i++)
                    {
                        // Axes are searched by position in axislist.Values, and the matching index
                        // is later used to store the result back. Example: child AxisA matches the
                        // axis whose AxisNo is A.
                        if (testOperationcAxisNodes.Name.Equals(ELEMENT_NAME_AXIS + this.axislist.Values[i].AxisNo))
                        {
                            axisCount = i;
                            setData.AxisNo = this.axislist.Values[i].AxisNo;
                            break;
                        }
                    }

                    if (0 <= axisCount)
                    {
                        // Grandchildren are applied in document order. A repeated JogOptions or
                        // PositioningOptions overwrites earlier values, while each PositioningData
                        // adds another entry. The finished object replaces the axis's
                        // TestOperationDatas.
                        XmlNodeList testOperationNodelist = testOperationcAxisNodes.ChildNodes;

                        foreach (XmlNode node_ in testOperationNodelist)
                        {
                            switch (node_.Name)
                            {
                                case ELEMENT_NAME_JOGOPTIONS:
                                    setData = this.SetJogOperationData(setData, node_);       //ジョグオプションデータの情報を返す
                                    break;
                                case ELEMENT_NAME_POSITIONINGOPTIONS:
                                    setData = this.SetPositioningOptionData(setData, node_);       //ポジショニングオプションデータの情報を返す
                                    break;

                                case ELEMENT_NAME_POSITIONINGDATA:
                                    setData = this.SetPositionigConditionData(setData, node_);     //ポジショニングオプション条件データの情報を返す
                                    break;

                                default:
                                    break;
                            }
                        }
                        // 取得したテスト操作情報を渡し
                        this.axislist.Values[axisCount].TestOperationDatas = setData;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 取得したノードにジョグオプションのプロパティを設定する
        /// </summary>
        /// <param name="setData">設定先テスト操作情報</param>
        /// <param name="readNode">XmlNode</param>
        /// <returns>設定後のテスト操作情報</returns>
        private TestOperationData SetJogOperationData(TestOperationData setData, XmlNode readNode)
        {
            // The returned object is what SetTestOperation assigns back into setData.
            TestOperationData saveData = setData;      //受取データコピー

            //　ジョグ操作の3つの条件配列を初期化
            saveData.Jog_Condition = new string[ELEMENT_JOGOPTIONS_CONDITION_DATA];

            // 属性の取得
            foreach (XmlAttribute attri in readNode.Attributes)
            {

                // Jog conditions are rebuilt as three fresh slots before this loop. condition1 to
                // condition3 fill them, and an empty value leaves its slot null, the same as an
                // absent attribute.
                switch (attri.Name)
                {
                    case ELEMENT_JOGOPTIONS_CONDITION + "1":
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.Jog_Condition[0] = attri.Value;
                        }
                        break;
                    case ELEMENT_JOGOPTIONS_CONDITION + "2":
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.Jog_Condition[1] = attri.Value;
                        }
                        break;
                    case ELEMENT_JOGOPTIONS_CONDITION + "3":
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.Jog_Condition[2] = attri.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Attributes named condition4 or higher are ignored, since only three slots exist.
            return saveData;
        }

        /// <summary>
        /// 取得したノードにポジショニングオプションのプロパティを設定する
        /// </summary>
        /// <param name="setData">設定先テスト操作情報</param>
        /// <param name="readNode">XmlNode</param>
        /// <returns>設定後のテスト操作情報</returns>
        private TestOperationData SetPositioningOptionData(TestOperationData setData, XmlNode readNode)
        {
            // Unlike jog conditions, loop values are not reset first, so an empty or absent
            // attribute keeps whatever setData already held.
            TestOperationData saveData = setData;    //受取データコピー

            // 属性の取得
            foreach (XmlAttribute attri in readNode.Attributes)
            {
                switch (attri.Name)
                {
                    case ELEMENT_POSITIONINGOPTIONS_LOOPSEQUENCE:
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.LoopSequence = attri.Value;
                        }
                        break;
                    case ELEMENT_POSITIONINGOPTIONS_LOOPCOUNT:
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.LoopCount = attri.Value;
                        }
                        break;
                    case ELEMENT_POSITIONINGOPTIONS_ALWAYSSTARTFROMTOP:
                        if (attri.Value != string.Empty)
                        {
                            //値が空ではない場合のみ値を受け取る
                            saveData.AlwaysStartFromTop = attri.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
            return saveData;
        }

        /// <summary>
        /// 取得したノードにポジショニング条件のプロパティを設定する
        /// </summary>
        /// <param name="setData">設定先テスト操作情報</param>
        /// <param name="readNode">XmlNode</param>
        /// <returns>設定後のテスト操作情報</returns>
        private TestOperationData SetPositionigConditionData(TestOperationData setData, XmlNode readNode)
        {
            TestOperationData saveData = setData;    //受取データコピー

            //ポジショニングの複数のデータを受け取るための配列を初期化
            if (0 < readNode.Attributes.Count)
            {
                // Elements without attributes add nothing. This is how the empty PositioningData
                // that Save writes for an axis without conditions is dropped.
                TestOperationData.PositioningConditionDatas timesPositioningData = new TestOperationData.PositioningConditionDatas();

                //各要素を初期化
                timesPositioningData.direction = null;
                // Four condition slots, direction and rest time start null, and empty attribute
                // values leave them null.
                timesPositioningData.condition = new string[ELEMENT_POSITIONINGDATA_CONDITION_DATA];
                timesPositioningData.restTime = null;

                // 属性の取得
                foreach (XmlAttribute attri in readNode.Attributes)
                {
                    switch (attri.Name)
                    {
                        case ELEMENT_POSITIONINGDATA_DEIRECTION:
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.direction = attri.Value;
                            }
                            break;
                        case ELEMENT_POSITIONINGDATA_CONDITION + "1":
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.condition[0] = attri.Value;
                            }
                            break;
                        case ELEMENT_POSITIONINGDATA_CONDITION + "2":
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.condition[1] = attri.Value;
                            }
                            break;
                        case ELEMENT_POSITIONINGDATA_CONDITION + "3":
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.condition[2] = attri.Value;
                            }
                            break;
                        case ELEMENT_POSITIONINGDATA_CONDITION + "4":
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.condition[3] = attri.Value;
                            }
                            break;
                        case ELEMENT_POSITIONINGDATA_RESTTIME:
                            if (attri.Value != string.Empty)
                            {
                                //値が空ではない場合のみ値を受け取る
                                timesPositioningData.restTime = attri.Value;
                            }
                            break;
                        default:
                            break;
                    }
                }

                //ポジショニングの複数のデータを受け取るための配列を各要素まで正しい値を格納し、戻す
                saveData.PositioningCondition.Add(timesPositioningData);
            }
            // Entries are appended in document order, so the list order after loading matches the
            // order Save wrote.
            return saveData;
        }

        #endregion

        #endregion
    }
}
