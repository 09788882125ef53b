/*
 * Represents one servo amplifier axis: it stores the connection settings and amp identity, opens
 * the link through the shared CommunicationManager, reads identity strings from addresses listed
 * in database tables, and derives parameter visibility and support flags. Callers set ConnectType
 * and its port fields, then call Connect. ConnectProc validates the eight-byte amp ID and commits
 * it through the AmpId setter, and only then stores the values it read, because that setter resets
 * them. Database tables are cached per amp ID and reloaded after an ID change. Setting changes
 * raise ProjectDataChanged. Write access is checked by a password or, for safety modules, by an
 * edit-protection adapter.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00031;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090.PasswordCheck;
using CalvaVik.SetupSystem.SS00090.Safety;

namespace CalvaVik.SetupSystem.SS00090
{
    /// <summary>
    /// 軸管理クラス
    /// </summary>
    public class AxisManager : IDisposable
    {
        /// <summary>
        /// 接続状態変更イベントハンドラ
        /// </summary>
        public event EventHandler ConnectStateChanged;

        /// <summary>
        /// 軸プロジェクトデータ更新イベントハンドラ. 軸プロジェクトデータが更新された場合に発生する。
        /// </summary>
        public event EventHandler ProjectDataChanged;

        /// <summary>
        /// データファイル変更イベントハンドラ
        /// </summary>
        public event DataFileChangedEventHandler AxisDataFileChanged;

        /// <summary>
        /// トレース/スクロールメモリデータの16進アドレス/サイズを登録するメモリストア名
        /// </summary>
        public const string KEY_TRACE_RAM_MAP = "TraceRamMap";

        /// <summary>
        /// データモニタの自由配置メモリデータの16進アドレス/サイズを登録するメモリストア名
        /// </summary>
        public const string KEY_DIRMEM_RAM_MAP = "DirectMemoryRamMap";

        /// <summary>
        /// セーフティモジュールとの接続に失敗した場合のメッセージ
        /// </summary>
        private const string Msg_SafetyModule_ConnectFailed = "MSG_00090_E001";

        /// <summary>
        /// ソフトウェアVer.区切り文字
        /// </summary>
        private string SOFTWERE_VERSION_SEPARATER = ".";

        /// <summary>
        /// モジュールVer.情報の数(RS2)
        /// </summary>
        private byte MODULE_VERSION_COUNT_RS2 = 6;

        /// <summary>
        /// モジュールVer.情報の数(RS3)
        /// </summary>
        private byte MODULE_VERSION_COUNT_RS3 = 8;

        /// <summary>
        /// モジュールVer.区切り文字
        /// </summary>
        private string MODULE_VERSION_SEPARATER = "-";

        /// <summary>
        /// ConnectProc fills strAmpModel, strSoftwareVersion, strModuleVersion and strMotorModel.
        /// They are cleared by the AmpId setter when the ID changes and by SetConnectState on
        /// disconnect. strAxisNo keeps the constructor's text unchanged; AxisNo returns it, and
        /// disconnect notifications are compared against it.
        /// </summary>
        string strAmpModel = string.Empty;
        string strAmpMainId = string.Empty;
        string strAmpSubId = string.Empty;
        string strSoftwareVersion = string.Empty;
        string strModuleVersion = string.Empty;
        string strAxisNo = string.Empty;
        string strMotorModel = string.Empty;

        /// <summary>
        /// 軸名
        /// </summary>
        string strAxisName = string.Empty;

        /// <summary>
        /// These are read only when ConnectType is Serial. strBaudrate is parsed with uint.Parse at
        /// connect time, not at assignment. Text such as "115200" works. A non-numeric value fails
        /// inside ConnectProc, where it is logged and turned into a SetupApplicationException
        /// carrying MSG_W500.
        /// </summary>
        string strComPort = string.Empty;
        string strBaudrate = string.Empty;

        /// <summary>
        /// USB接続設定 デバイスパス
        /// </summary>
        string mUsbDevicePath = string.Empty;

        /// <summary>
        /// USB接続設定 シリアル番号
        /// </summary>
        string mUsbSerialNumber = string.Empty;

        /// <summary>
        /// 通信ポート(IPアドレス)
        /// </summary>
        string mNetworkConnect = string.Empty;

        /// <summary>
        /// 通信ポート(ポート番号)
        /// </summary>
        string mNetworkPort = string.Empty;

        /// <summary>
        /// 接続デバイスの種類
        /// </summary>
        ConnectDeviceType mConnectType;

        /// <summary>
        /// This axis owns the collection. The constructor subscribes to its AnyDataFileChanged
        /// event, so any change in it raises both ProjectDataChanged and AxisDataFileChanged on
        /// this axis.
        /// </summary>
        DataFileCollection dataFiles = new DataFileCollection();
        /// <summary>
        /// This is the detailed connection result, kept apart from isConnectedValue. ConnectProc
        /// sets it to Error, NotCorresponding or NotConnected on its failure paths, and to
        /// Connected only as its last step. As a result, State can read Error while IsConnected is
        /// still false.
        /// </summary>
        AxisConnectState constate = AxisConnectState.NotConnected;

        /// <summary>
        /// Both the AmpId setter and ConnectProc set this from
        /// ApplicationSettingsManager.IsExtraAmpList. When it is true, connecting needs the
        /// Engineer operation level, the model text comes from a resource, no parameter table is
        /// built, and every support flag stays false.
        /// </summary>
        bool isSpecialAmp = false;

        /// <summary>
        /// サポート機能情報
        /// </summary>
        SupportFunctionStatus ampSupportStatus = new SupportFunctionStatus();

        /// <summary>
        /// [事前処理登録機能]/[プロセス情報取得要求機能]/[変数テーブル読出し機能]
        /// にて確保した、解放が必要な通信Socket ハンドルを保持する。
        /// イベントを利用して強制的な切断などの異常系に対応する。
        /// 不要な解放処理が動かないこともイベントを持つ親クラスで保持することで対応する。
        /// </summary>
        Hashtable hashAxisObject = new Hashtable();

        /// <summary>
        /// 接続状態
        /// </summary>
        private bool isConnectedValue = false;

        #region ドライバ固有のプロパティデータ
        /// <summary>
        /// アンプパラメータ
        /// </summary>
        private ParameterTable paramTable = null;

        private TestOperationData testOperationDatas = new TestOperationData();
        #endregion

        #region テーブルキャッシュ
        /// <summary>
        /// The TBL properties below fill this per-amp cache lazily. The AmpId setter nulls every
        /// entry when the ID changes. ConnectProc seeds TBL010 with the table it already loaded and
        /// nulls the rest, so the next read reloads them for the new amp.
        /// </summary>
        private DSAmpInfo.TBL_010_AmpDataTable TBL010;
        private DSAmpInfo.TBL_200_GroupDataTable TBL200;
        private DSAmpInfo.TBL_200_GroupNameDataTable TBL200Name;
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400Trace;
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400Scroll;
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400Recorder;
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable TBL500;
        #endregion

        /// <summary>
        /// アンプ書込みパスワード確認
        /// </summary>
        private PasswordCheckAmpWrite password;

        /// <summary>
        /// セーフティモジュール編集保護
        /// </summary>
        private SafetyEditProtectAdapter safetyProtect;

        /// <summary>
        /// 軸セレクタアドレスリスト
        /// </summary>
        private List<int> axisSelectorAddress;

        /// <summary>
        /// 関連無効値を反映したパラメータ表示情報
        /// </summary>
        private DSParameter.TBL_ParameterInfoDataTable tblParameterVisible;

        /// <summary>
        /// 一般、特別なアンプを問わないプロパティ
        /// </summary>
        #region Property
        /// <summary>
        /// アンプモデル
        /// </summary>
        public string AmpModel
        {
            get { return strAmpModel; }
            set { strAmpModel = value; }
        }

        /// <summary>
        /// アンプID
        /// </summary>
        public string AmpId
        {
            get
            {
                // The main and sub IDs are stored separately. The getter joins them and returns an
                // empty string when both parts are empty.
                if (strAmpMainId.Length + strAmpSubId.Length > 0)
                    return strAmpMainId + strAmpSubId;
                return string.Empty;
            }
            set
            {
                // Assigning the current ID again does nothing: no cache reset and no
                // ProjectDataChanged event. Any other value resets the axis description from
                // scratch. The value must be non-null, because Equals is called on it.
                if (!value.Equals(strAmpMainId + strAmpSubId))
                {
                    TBL010 = null;
                    TBL200 = null;
                    TBL200Name = null;
                    TBL400Trace = null;
                    TBL400Scroll = null;
                    TBL400Recorder = null;
                    TBL500 = null;
                    strAmpModel = string.Empty;
                    strSoftwareVersion = string.Empty;
                    strModuleVersion = string.Empty;
                    strMotorModel = string.Empty;
                    AmpSerialNo = string.Empty;
                    MotorSerialNo = string.Empty;
                    // Padding to at least eight characters lets both Substring calls succeed on
                    // short input. For example, "AB12" becomes "AB12    ", which gives main ID
                    // "AB12" and an empty sub ID after TrimEnd. "12345678" gives "1234" and
                    // "5678". Characters past the eighth are not kept in either part.
                    value = value.PadRight(8, ' ');
                    strAmpMainId = value.Substring(0, 4).TrimEnd();
                    strAmpSubId = value.Substring(4, 4).TrimEnd();

                    // The special-amp check receives the padded text, not the raw value that was
                    // assigned.
                    if (ApplicationSettingsManager.Instance.IsExtraAmpList(value))
                        isSpecialAmp = true;
                    else
                        isSpecialAmp = false;

                    // Only these four flags and the memory ranges are reset here. ConnectProc
                    // recomputes every support flag, and it recomputes the memory ranges wherever
                    // the amp row's hex text parses.
                    this.IsSafetyModule = false;
                    this.IsSupportStatusHistory = false;
                    this.IsSupportWarningInfo = false;
                    this.IsSupportLifespan = false;
                    MemoryRamAddress = 0x00000000;
                    MemoryRamSize = 0;
                    MemoryRomAddress = 0x00000000;
                    MemoryRomSize = 0;
                    MemoryNvRamAddress = 0x00000000;
                    MemoryNvRamSize = 0;

                    // The event is raised last, after all caches and fields are reset, so
                    // subscribers read a consistent state for the new ID.
                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// ソフトウエアバージョン
        /// </summary>
        public string SoftwareVertion
        {
            get { return strSoftwareVersion; }
            set { strSoftwareVersion = value; }
        }

        /// <summary>
        /// モジュールバージョン
        /// </summary>
        public string ModuleVersion
        {
            get { return strModuleVersion; }
            set { strModuleVersion = value; }
        }

        /// <summary>
        /// モーターモデル
        /// </summary>
        public string MotorModel
        {
            get { return strMotorModel; }
            set { strMotorModel = value; }
        }

        /// <summary>
        /// アンプ製造番号
        /// </summary>
        public string AmpSerialNo { get; set; }

        /// <summary>
        /// モータ製造番号
        /// </summary>
        public string MotorSerialNo { get; set; }

        /// <summary>
        /// 軸名
        /// </summary>
        public string AxisName
        {
            get { return strAxisName; }
            set
            {
                // Change detection means assigning the same name twice raises ProjectDataChanged
                // only once. Equals needs a non-null value.
                if (!value.Equals(strAxisName))
                {
                    strAxisName = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// シリアル通信ポート
        /// </summary>
        public string COMPort
        {
            get { return strComPort; }
            set
            {
                // Like AxisName, COMPort and Baudrate raise ProjectDataChanged only on a real
                // change. They need a non-null value because Equals is called on it.
                if (!value.Equals(strComPort))
                {
                    strComPort = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        public string Baudrate
        {
            get { return strBaudrate; }
            set
            {
                if (!value.Equals(strBaudrate))
                {
                    strBaudrate = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// USB接続設定 デバイスパス
        /// </summary>
        public string UsbDevicePath
        {
            get { return mUsbDevicePath; }
            set
            {
                // The USB and network setters compare with the string inequality operator. Null is
                // therefore accepted and compares unequal to the empty default.
                if (mUsbDevicePath != value)
                {
                    mUsbDevicePath = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// USB接続設定 シリアル番号
        /// </summary>
        public string UsbSerialNumber
        {
            get { return mUsbSerialNumber; }
            set
            {
                if (mUsbSerialNumber != value)
                {
                    mUsbSerialNumber = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// 通信ポート(IPアドレス)
        /// </summary>
        public string NetworkConnect
        {
            get { return mNetworkConnect; }
            set
            {
                if (mNetworkConnect != value)
                {
                    mNetworkConnect = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// 通信ポート(ポート番号)
        /// </summary>
        public string NetworkPort
        {
            get { return mNetworkPort; }
            set
            {
                if (mNetworkPort != value)
                {
                    mNetworkPort = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// 接続デバイスの種類
        /// </summary>
        public ConnectDeviceType ConnectType
        {
            get { return mConnectType; }
            set
            {
                // Changing the device type only records the choice. ConnectProc reads it when
                // Connect runs and throws for Unknown, which is the field's default value.
                if (mConnectType != value)
                {
                    mConnectType = value;

                    OnProjectDataChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// 接続状態
        /// </summary>
        public bool IsConnected
        {
            // This reflects only SetConnectState calls. It becomes true after a successful
            // Connect, and false on DisConnect or on a disconnect notification for this axis.
            get { return isConnectedValue; }
        }

        /// <summary>
        /// 特別アンプ依頼フラグ取得、設定
        /// </summary>
        public bool IsSpecialAmp
        {
            get => isSpecialAmp;
            set { isSpecialAmp = value; }
        }

        /// <summary>
        /// セーフティモジュールか否か
        /// </summary>
        public bool IsSafetyModule { get; private set; } = false;

        /// <summary>
        /// 接続状態取得
        /// </summary>
        public AxisConnectState State
        {
            // This can differ from IsConnected. A failed connect leaves Error or NotCorresponding
            // here while IsConnected stays false.
            get { return constate; }
        }

        /// <summary>
        /// データファイルコレクションオブジェクト取得
        /// </summary>
        public DataFileCollection DataFile
        {
            get { return dataFiles; }
        }

        /// <summary>
        /// パラメータテーブルデータ取得
        /// </summary>
        public ParameterTable ParameterTable
        {
            // This is null until a non-special amp connects. ConnectProc replaces it on each
            // connect and sets it to null for a special amp.
            get { return paramTable; }
        }

        /// <summary>
        /// 可変小数点数値1小数点位置取得
        /// </summary>
        byte bVarDecimalPlace1 = 0x00;

        /// <summary>
        /// 可変小数点数値1小数単位取得
        /// </summary>
        string strVarUnit1 = string.Empty;

        /// <summary>
        /// 可変小数点数値2小数点位置取得
        /// </summary>
        byte bVarDecimalPlace2 = 0x00;

        /// <summary>
        /// 可変小数点数値2小数単位取得
        /// </summary>
        string strVarUnit2 = string.Empty;

        /// <summary>
        /// 可変小数点数値1小数点位置
        /// </summary>
        public byte VariableDecimalPlace1
        {
            // ConnectProc fills the variable decimal places and units, and disconnect clears them.
            // The cached address-list tables capture these values when first loaded, so setting
            // them later does not change a TBL400 or TBL500 table that is already cached.
            get { return bVarDecimalPlace1; }
            set { bVarDecimalPlace1 = value; }
        }

        /// <summary>
        /// 可変小数点数値1小数単位
        /// </summary>
        public string VariableUnit1
        {
            get { return strVarUnit1; }
            set { strVarUnit1 = value; }
        }

        /// <summary>
        /// 可変小数点数値2小数点位置
        /// </summary>
        public byte VariableDecimalPlace2
        {
            get { return bVarDecimalPlace2; }
            set { bVarDecimalPlace2 = value; }
        }

        /// <summary>
        /// 可変小数点数値2小数単位
        /// </summary>
        public string VariableUnit2
        {
            get { return strVarUnit2; }
            set { strVarUnit2 = value; }
        }

        /// <summary>
        /// テスト運転設定情報
        /// </summary>
        public TestOperationData TestOperationDatas
        {
            get { return testOperationDatas; }
            set { testOperationDatas = value; }
        }

        /// <summary>
        /// RAMの先頭アドレス
        /// </summary>
        public uint MemoryRamAddress { get; private set; } = 0x00;

        /// <summary>
        /// RAM容量
        /// </summary>
        public uint MemoryRamSize { get; private set; } = 0;

        /// <summary>
        /// ROMの先頭アドレス
        /// </summary>
        public uint MemoryRomAddress { get; private set; } = 0x00000000;

        /// <summary>
        /// ROM容量
        /// </summary>
        public uint MemoryRomSize { get; private set; } = 0;

        /// <summary>
        /// 不揮発性RAMの先頭アドレス
        /// </summary>
        public uint MemoryNvRamAddress { get; private set; } = 0x00000000;

        /// <summary>
        /// 不揮発性RAM容量
        /// </summary>
        public uint MemoryNvRamSize { get; private set; } = 0;
        #endregion

        #region Properties - TBL
        /// <summary>
        /// アンプ情報テーブル取得
        /// </summary>
        public DSAmpInfo.TBL_010_AmpDataTable TBL010Amp
        {
            get
            {
                // Returns null while no main ID is set. The table is loaded once per ID and cached
                // even when empty. An unknown ID therefore keeps returning null, without querying
                // again, until AmpId changes or ConnectProc replaces the cache.
                if (strAmpMainId.Length <= 0) { return null; }

                if (TBL010 == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    dsAmpInfo.LoadTBL_010_Amp(strAmpMainId, strAmpSubId);
                    TBL010 = dsAmpInfo.TBL_010_Amp;
                }

                if (TBL010.Count <= 0) { return null; }
                return TBL010;
            }
        }

        /// <summary>
        /// グループ情報テーブル取得
        /// </summary>
        public DSAmpInfo.TBL_200_GroupDataTable TBL200Group
        {
            get
            {
                // Unlike TBL010Amp, this has no empty-ID guard. The load runs with whatever IDs
                // are stored, and the result is cached until the AmpId setter or ConnectProc
                // clears it.
                if (TBL200 == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    dsAmpInfo.LoadTBL_200_Group(strAmpMainId, strAmpSubId);
                    TBL200 = dsAmpInfo.TBL_200_Group;
                }
                return TBL200;
            }
        }

        /// <summary>
        /// グループ情報名称テーブル取得
        /// </summary>
        public DSAmpInfo.TBL_200_GroupNameDataTable TBL200GroupName
        {
            get
            {
                if (TBL200Name == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    // The language code is read only on first load. A later change of
                    // DbLanguageCode is not reflected until an amp ID change or a new connection
                    // clears the cache.
                    dsAmpInfo.LoadTBL_200_GroupName(strAmpMainId, strAmpSubId, (int)ApplicationSettingsManager.Instance.DbLanguageCode);
                    TBL200Name = dsAmpInfo.TBL_200_GroupName;
                }
                return TBL200Name;
            }
        }

        /// <summary>
        /// トレースアナログ・パラメータ用アドレスリストテーブル取得
        /// </summary>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400AddressList_TraceAnalogParameter
        {
            get
            {
                if (TBL400Trace == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    // The codes "160", "030" and "161" are passed to the loader as given. The
                    // table also depends on TBL500SetupApplicationAddress, so it needs the same
                    // amp row. It keeps the decimal places and units that were current when it was
                    // first read.
                    dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("160", "030", "161", strAmpMainId + strAmpSubId, TBL500SetupApplicationAddress, bVarDecimalPlace1, strVarUnit1, bVarDecimalPlace2, strVarUnit2);
                    TBL400Trace = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;
                }
                return TBL400Trace;
            }
        }

        /// <summary>
        /// スクロールアナログ・パラメータ用アドレスリストテーブル取得
        /// </summary>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400AddressList_ScrollAnalogParameter
        {
            get
            {
                // Unlike the trace and recorder lists, this returns null until the TBL010 cache
                // field has been filled, either by ConnectProc or by a read of TBL010Amp. It does
                // not trigger that load itself.
                if (TBL010 == null) { return null; }

                if (TBL400Scroll == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("170", "030", "171", strAmpMainId + strAmpSubId, TBL500SetupApplicationAddress, bVarDecimalPlace1, strVarUnit1, bVarDecimalPlace2, strVarUnit2);
                    TBL400Scroll = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;
                }
                return TBL400Scroll;
            }
        }

        /// <summary>
        /// レコーダ・アナログ・パラメータ用アドレスリストテーブル取得
        /// </summary>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBL400AddressList_RecorderAnalogParameter
        {
            get
            {
                // Uses the same loader as the trace list, with codes "190", "020" and "191". The
                // result is cached until the amp ID changes or a new connection clears it.
                if (TBL400Recorder == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("190", "020", "191", strAmpMainId + strAmpSubId, TBL500SetupApplicationAddress, bVarDecimalPlace1, strVarUnit1, bVarDecimalPlace2, strVarUnit2);
                    TBL400Recorder = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;
                }
                return TBL400Recorder;
            }
        }

        /// <summary>
        /// 設定用アプリケーションアドレス情報テーブル取得
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable TBL500SetupApplicationAddress
        {
            get
            {
                // Needs TBL010Amp to hold a row, because the pattern code is taken from its row 0.
                // The cached table carries the decimal places and units in force at first load, so
                // ConnectProc nulls it after committing new values.
                if (TBL500 == null)
                {
                    DSAmpInfo dsAmpInfo = new DSAmpInfo();
                    dsAmpInfo.LoadTBL_500_SetupApplicationAddress(TBL010Amp[0][TBL010Amp.PatternCodeColumn].ToString(), strAmpMainId, strAmpSubId, bVarDecimalPlace1, strVarUnit1, bVarDecimalPlace2, strVarUnit2);

                    TBL500 = dsAmpInfo.TBL_500_SetupApplicationAddress;
                }
                return TBL500;
            }
        }
        #endregion

        #region NeedAddress Property
        /// <summary>
        /// [パラメータ一括設定]のロード時に、
        ///事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_ParameterSetting { get { return true; } }

        /// <summary>
        /// [パラメータ個別転送]のツールパレット»※表示切替えボタン押下時に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_ParameterForward { get { return true; } }

        /// <summary>
        /// [パラメータ設定比較]のパラメータ取得時に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_ParameterCompare { get { return true; } }

        /// <summary>
        /// [パラメータ個別転送]のツールパレット»
        /// 事前処理登録の要否を変数テーブル読込みアドレスで問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_ParameterConversion { get { return true; } }

        /// <summary>
        /// [設定値一括保存]のライフスパン情報取得以降、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_Backup { get { return true; } }

        /// <summary>
        /// [設定値一括復元]のライフスパン情報取得以降、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_Recover { get { return true; } }

        /// <summary>
        /// [サーボアンプモニタ]起動時の変数テーブル取得①の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_Monitor { get { return true; } }

        /// <summary>
        /// [ＩＯモニタ]の変数テーブル事前登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_MonitorIO { get { return true; } }

        /// <summary>
        /// [ステータス履歴]起動時の変数テーブル取得①の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_StatusHistory { get { return true; } }

        /// <summary>
        /// [アラーム履歴]起動時の変数テーブル取得①の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AlarmHistory { get { return true; } }

        /// <summary>
        /// [ジョグ運転]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_JogOperation { get { return true; } }

        /// <summary>
        /// [位置決め運転]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_PositionOperation { get { return true; } }

        /// <summary>
        /// [原点復帰運転]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_OriginSearch { get { return true; } }

        /// <summary>
        /// [磁極位置検出]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）。
        /// </summary>
        public bool NeedAddress_MagneticPole { get { return true; } }

        /// <summary>
        /// [アラームクリア]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AlarmClear { get { return true; } }

        /// <summary>
        /// [アブソリュートエンコーダクリア]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_EncoderClear { get { return true; } }

        /// <summary>
        /// [自動共振抑制フィルタ]調整結果取得の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AutoNotchFilter { get { return true; } }

        /// <summary>
        /// [自動摩擦補正]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AutoFrequency { get { return true; } }

        /// <summary>
        /// [自動調整結果保存]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AutoTuningResultSave { get { return true; } }

        /// <summary>
        /// [アナログ入力オフセット調整]調整結果取得の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AnalogAutoOffset { get { return true; } }

        /// <summary>
        /// [アナログ入力オフセット調整]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AnalogAddAutoOffset { get { return true; } }

        /// <summary>
        /// [アナログ入力オフセット調整]計測値取得の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AnalogManualOffset { get { return true; } }

        /// <summary>
        /// [アナログ入力オフセット調整]データ更新用変数テーブル登録の直前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_AnalogAddManualOffset { get { return true; } }

        /// <summary>
        /// [システム解析]すべてのプロセスが終了した直後、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）。
        /// </summary>
        public bool NeedAddress_SystemAnalysis { get { return true; } }

        /// <summary>
        /// [OPトレース]アドレスリストの登録前に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）。
        /// </summary>
        public bool NeedAddress_OperationTrace { get { return true; } }

        /// <summary>
        /// OPスクロール
        /// </summary>
        public bool NeedAddress_OperationScroll { get { return true; } }

        /// <summary>
        /// [すべてのプロセス（EtherCAT版）]のデータ取得時（CSV出力ボタン押下時）に、
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_DirectMemory { get { return true; } }

        /// <summary>
        /// [ログ収集]ログ収集テーブル登録の直前に、事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_LogCollect { get { return false; } }

        /// <summary>
        /// [プログラム運転]プログラム状態読出し要求の直前に、プログラム運転を切り替えた直後、データ更新用変数テーブル登録の直前に
        /// 事前処理登録の要否を元アドレスを指定して問い合わせ（アドレス必要・不要を切替えるため）
        /// </summary>
        public bool NeedAddress_ProgramOperation { get { return false; } }
        #endregion

        /// <summary>
        /// [サーボアンプモニタ]ステータス応答機能の要否情報
        /// </summary>
        public bool IsSupportStatusHistory { get; private set; } = false;

        /// <summary>
        /// [サーボアンプモニタ]アラーム・警告情報取得機能の要否情報
        /// </summary>
        public bool IsSupportWarningInfo { get; private set; } = false;

        /// <summary>
        /// [サーボアンプモニタ]ライフスパン情報取得機能の要否情報
        /// </summary>
        public bool IsSupportLifespan { get; private set; } = false;

        /// <summary>
        /// [サーボアンプモニタ]ドライブレコーダ情報取得機能の要否情報
        /// </summary>
        public bool IsSupportDriveRecorder { get; private set; } = false;

        /// <summary>
        /// [オフセット調整]統合オフセット調整（共通部）の要否情報
        /// </summary>
        public bool IsSupportIntegrateCommonOffsetAdjust { get; private set; } = false;

        /// <summary>
        /// [磁極位置検出]統合オフセット調整（Tコンプ関連部）の要否情報
        /// </summary>
        public bool IsSupportIntegrateTCompOffsetAdjust { get; private set; } = false;

        /// <summary>
        /// [機能パラメータ設定]機能パラメータ編集情報取得機能の要否情報
        /// </summary>
        public bool IsSupportFuncParamEdit { get; private set; } = false;

        /// <summary>
        /// [調整・自動調整]サーボチューニングアシストウィザード機能の要否情報
        /// </summary>
        public bool IsSupportServoTuneAssistWizard { get; private set; } = false;

        /// <summary>
        /// [調整・自動調整]サーボチューニング実行機能(内部値)の要否情報
        /// </summary>
        public bool IsSupportServoTuneExecInternal { get; private set; } = false;

        /// <summary>
        /// [調整・自動調整]サーボチューニング実行機能(外部値)の要否情報
        /// </summary>
        public bool IsSupportServoTuneExecExternal { get; private set; } = false;

        /// <summary>
        /// [調整・自動調整]自動共振抑制フィルタ保存の要否情報
        /// </summary>
        public bool IsSupportSaveAdaptiveNotchFilter { get; private set; } = false;

        /// <summary>
        /// 保持ブレーキ制御の要否情報
        /// </summary>
        public bool IsSupportHoldingBrakeControl { get; private set; } = false;

        /// <summary>
        /// [基本設定・保守]»ツールアップローダの要否情報
        /// </summary>
        public bool IsSupportToolUploader { get; private set; } = false;

        /// <summary>
        /// サポート機能情報
        /// </summary>
        public SupportFunctionStatus SupportFunctionStatus
        {
            get { return ampSupportStatus; }
        }

        /// <summary>
        /// 事前処理登録によるみ軸情報保持用テーブル型Hash
        /// </summary>
        public Hashtable AxisObject
        {
            // This exposes the Hashtable of handles described on hashAxisObject. Callers add and
            // remove its entries; this class itself neither reads nor changes its contents.
            get { return hashAxisObject; }
        }

        /// <summary>
        /// サポートアンプステータス
        /// </summary>
        public bool SupportAmpStatus { get; private set; } = false;

        /// <summary>
        /// 軸セレクタアドレスリスト取得・設定
        /// </summary>
        public List<int> AxisSelectorAddress
        {
            get { return axisSelectorAddress; }
            private set { axisSelectorAddress = value; }
        }

        #region Method
        /// <summary>
        /// The axis text is kept as given and also parsed as hexadecimal into AxisNumber; for
        /// example, "1F" gives 31. Text that is not hex, or that exceeds FF, makes Byte.Parse throw
        /// before any handler is attached. The password and safety helpers receive this instance,
        /// so they are created last.
        /// </summary>
        public AxisManager(string axisno)
        {
            strAxisNo = axisno;

            AxisNumber = Byte.Parse(axisno, NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            ApplicationSettingsManager.Instance.CommunicationManager.AxisDisconnect += CommunicationManager_DisConnectAxis;
            dataFiles.AnyDataFileChanged += dataFileChagned;
            password = new PasswordCheckAmpWrite(this);
            safetyProtect = new SafetyEditProtectAdapter(this);
        }

        /// <summary>
        /// データファイル変更時の処理
        /// </summary>
        private void dataFileChagned(object sender, DataFileChangedEventArgs e)
        {
            // The project-changed event fires first, then the original data-file arguments are
            // forwarded to AxisDataFileChanged subscribers.
            OnProjectDataChanged(new EventArgs());
            OnDataFileChanged(e);
        }

        /// <summary>
        /// 通信管理からの軸切断通知
        /// </summary>
        /// <param name="axis">切断された軸番号</param>
        /// <param name="e">イベント引数</param>
        private void CommunicationManager_DisConnectAxis(byte axis, EventArgs e)
        {
            // The shared manager raises this for any axis. The byte is formatted as uppercase hex
            // with no padding and compared with strAxisNo; for example, axis 0x1F gives "1F". Only
            // a match clears the amp information through SetConnectState(false).
            if (!axis.ToString("X").Equals(strAxisNo)) { return; }

            SetConnectState(false);
        }

        /// <summary>
        /// 軸番号
        /// </summary>
        public string AxisNo
        {
            get
            {
                return strAxisNo;
            }
        }

        /// <summary>
        /// 軸番号
        /// </summary>
        public byte AxisNumber { get; private set; }

        /// <summary>
        /// Returns at once when already connected. Any exception from ConnectProc, including the
        /// empty-message one from a cancelled sub-ID prompt, first tears down the link with
        /// DisConnectProc and is then rethrown. The caller sees the original exception, and
        /// IsConnected stays false.
        /// </summary>
        public void Connect()
        {
            if (isConnectedValue) { return; }

            try
            {
                ConnectProc();
            }
            catch (Exception)
            {
                DisConnectProc();
                throw;
            }

            // This runs only after ConnectProc finished every step, by which point constate is
            // already Connected.
            SetConnectState(true);
        }

        public void DisConnect()
        {
            // The detailed state is reset even when not connected, so calling DisConnect also
            // clears an earlier Error or NotCorresponding result.
            constate = AxisConnectState.NotConnected;
            if (!isConnectedValue) { return; }

            DisConnectProc();
            SetConnectState(false);

            // This runs on every real disconnect, whether or not ConnectProc registered an amp
            // state address. The axis text is parsed as hex, so "1F" removes entry 31.
            CommunicationThreadManager manager = ApplicationSettingsManager.Instance.CommunicationManager;
            manager.deleteAmpStateAddress(int.Parse(AxisNo, NumberStyles.HexNumber));
        }

        /// <summary>
        /// 軸プロジェクトデータ更新イベントを発生させる
        /// </summary>
        protected void OnProjectDataChanged(EventArgs e)
        {
            // Subscribers run synchronously on the caller's thread, before the setter or handler
            // that raised the event returns.
            if (ProjectDataChanged != null)
                ProjectDataChanged(this, e);
        }

        /// <summary>
        /// データファイル変更イベントを発生させる
        /// </summary>
        protected void OnDataFileChanged(DataFileChangedEventArgs e)
        {
            if (AxisDataFileChanged != null)
                AxisDataFileChanged(this, e);
        }

        /// <summary>
        /// 接続状態変更イベントを発生させる
        /// </summary>
        protected void OnConnectStateChanged(EventArgs e)
        {
            if (ConnectStateChanged != null)
                ConnectStateChanged(this, e);
        }

        /// <summary>
        /// 接続状態を設定し、変化があればイベントを通知する
        /// </summary>
        /// <param name="connect">接続状態</param>
        private void SetConnectState(bool connect)
        {
            // Repeated calls with the same value do nothing and raise no event. A disconnect
            // notification that arrives after DisConnect therefore has no effect.
            if (isConnectedValue == connect) { return; }

            if (!connect)
            {
                // Only the identity values read from the amp are cleared. The amp ID, cached
                // tables, parameter table and support flags are kept, so AmpId still names the
                // last connected amp and the next ConnectProc can compare against it.
                strAmpModel = string.Empty;
                strMotorModel = string.Empty;
                strSoftwareVersion = string.Empty;
                strModuleVersion = string.Empty;
                AmpSerialNo = string.Empty;
                MotorSerialNo = string.Empty;
                bVarDecimalPlace1 = 0;
                strVarUnit1 = string.Empty;
                bVarDecimalPlace2 = 0;
                strVarUnit2 = string.Empty;
                constate = AxisConnectState.NotConnected;
            }

            isConnectedValue = connect;
            // Raised after isConnectedValue changes, so handlers see the new IsConnected value.
            OnConnectStateChanged(new EventArgs());
        }

        /// <summary>
        /// サーボアンプへ接続し、アンプ情報を読み込む
        /// </summary>
        private void ConnectProc()
        {
            // The sequence is: open the link and get the amp ID; check it against the database and
            // any ID already set; read identity strings and variable-number info into locals;
            // commit them to fields; then build the parameter table, visibility, support flags and
            // support status. Every failure throws SetupApplicationException, most of them after
            // setting constate.
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
            byte[] ampIdBytes = null;

            try
            {
                // Each device type uses a different ConnectAxis overload. The serial overload
                // parses the baud rate at this point.
                if (mConnectType == ConnectDeviceType.Serial)
                    ampIdBytes = settings.CommunicationManager.ConnectAxis(strComPort, uint.Parse(strBaudrate), AxisNumber);
                else if (mConnectType == ConnectDeviceType.Usb)
                    ampIdBytes = settings.CommunicationManager.ConnectAxis(mUsbDevicePath, AxisNumber);
                else if (mConnectType == ConnectDeviceType.Network)
                    ampIdBytes = settings.CommunicationManager.ConnectAxis(mNetworkConnect, mNetworkPort, AxisNumber);
                else
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
            }
            catch (SetupApplicationException)
            {
                // A SetupApplicationException already carries a user message, so it is rethrown as
                // it is. Any other exception, such as a FormatException from the baud rate, is
                // logged and replaced with MSG_W500.
                constate = AxisConnectState.Error;
                throw;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                constate = AxisConnectState.Error;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W500"));
            }

            // A null ID is logged apart from a wrong length, though both end with state Error.
            if (ampIdBytes == null)
            {
                LogManager.WriteErrorLog("AmpID Is NUll");
                constate = AxisConnectState.Error;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W500"));
            }

            // The ID must be exactly eight bytes. Any other length is treated as invalid data with
            // MSG_W506.
            if (ampIdBytes.Length != 8)
            {
                LogManager.WriteErrorLog("AmpID Invalid bytes " + ampIdBytes.Length);
                constate = AxisConnectState.Error;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }

            // mainId is the first four characters of the hex text and subId is the rest. These
            // locals, not AmpId, are used for every lookup until the ID is committed further down.
            string ampIdText = ConvertUtil.ToHex(ampIdBytes);
            string mainId = ampIdText.Substring(0, 4);
            string subId = ampIdText.Substring(4);

            if (settings.IsExtraAmpList(ampIdText))
                isSpecialAmp = true;
            else
                isSpecialAmp = false;

            // Cleared before any check, so a failed connect does not leave the previous amp's
            // safety flag set.
            IsSafetyModule = false;

            string ampModel = string.Empty;
            string motorModel = string.Empty;
            string softwareVersion = string.Empty;
            string moduleVersion = string.Empty;
            byte decimalPlace1 = 0;
            byte decimalPlace2 = 0;
            string unit1 = string.Empty;
            string unit2 = string.Empty;
            string ampSerialNo = string.Empty;
            string motorSerialNo = string.Empty;

            DSAmpInfo dsAmpInfo = new DSAmpInfo();
            dsAmpInfo.LoadTBL_010_Amp(mainId, subId);

            // Special amps skip the database check because they need no TBL_010 row. Every other
            // amp must have at least one row, or the connect ends as NotCorresponding.
            if (isSpecialAmp)
            {
                // 特別アンプはエンジニアのみ接続可能
                if (!settings.OperationLevel.Engineer)
                {
                    // A non-engineer is refused with NotCorresponding before any identity read, so
                    // nothing is fetched from the amp.
                    constate = AxisConnectState.NotCorresponding;
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
                }
            }
            else if (dsAmpInfo.TBL_010_Amp.Rows.Count <= 0)
            {
                constate = AxisConnectState.NotCorresponding;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W500"));
            }

            // 設定済みのアンプIDと接続したアンプIDを比較
            string currentAmpId = AmpId;
            // An ID that is already set, from a project or an earlier connect, must match. A
            // different main ID is refused outright. A different sub ID asks the user, and
            // cancelling marks the state NotConnected and throws with an empty message. An empty
            // AmpId skips both checks.
            if (currentAmpId != null && currentAmpId.Length > 0)
            {
                if (!currentAmpId.Substring(0, 4).Equals(mainId))
                {
                    constate = AxisConnectState.Error;
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W505"));
                }

                if (!currentAmpId.Substring(4).Equals(subId))
                {
                    if (MessageManager.Show("MSG_C505", ApplicationResourceManager.GetString("SS00000_001", AxisNo)) == DialogResult.Cancel)
                    {
                        constate = AxisConnectState.NotConnected;
                        throw new SetupApplicationException("");
                    }
                }
            }

            if (isSpecialAmp)
            {
                ampModel = ApplicationResourceManager.GetString("SS00000_006");
            }
            else
            {
                // TBL500 is loaded here with zero decimal places and empty units, because the
                // variable-number info is itself read through this table. The cached TBL500 is
                // reloaded later with the real values.
                dsAmpInfo.LoadTBL_500_SetupApplicationAddress(dsAmpInfo.TBL_010_Amp[0][dsAmpInfo.TBL_010_Amp.PatternCodeColumn].ToString(), mainId, subId, 0, string.Empty, 0, string.Empty);

                DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = dsAmpInfo.TBL_500_SetupApplicationAddress;

                // Each getter makes one amp read. Model, motor model and both versions throw when
                // their row is missing or the read fails. The serial-number getters return an
                // empty string instead.
                ampModel = GetAmpModel(dsAmpInfo).TrimEnd();
                motorModel = GetMotorModel(appAddrTable).TrimEnd();
                softwareVersion = GetSoftwareVersion(appAddrTable).TrimEnd();
                moduleVersion = GetModuleVersion(appAddrTable).TrimEnd();
                ampSerialNo = GetAmpSerialNo(appAddrTable).TrimEnd();
                motorSerialNo = GetMotorSerialNo(appAddrTable).TrimEnd();

                // The two variable-number reads are optional. Any exception, including a
                // communication failure, is swallowed and leaves decimal place 0 and an empty
                // unit. Codes "100"/"110" fill set 1, and "120"/"130" fill set 2.
                try
                {
                    VarNumInfo varInfo1 = GetVariableNumberInfo(dsAmpInfo.TBL_010_Amp, appAddrTable, "100", "110");
                    if (varInfo1 != null)
                    {
                        decimalPlace1 = varInfo1.DecimalPlaces;
                        unit1 = varInfo1.Unit;
                    }
                }
                catch
                {
                    // 取得できない場合は既定値のまま続行
                }

                try
                {
                    VarNumInfo varInfo2 = GetVariableNumberInfo(dsAmpInfo.TBL_010_Amp, appAddrTable, "120", "130");
                    if (varInfo2 != null)
                    {
                        decimalPlace2 = varInfo2.DecimalPlaces;
                        unit2 = varInfo2.Unit;
                    }
                }
                catch
                {
                    // 取得できない場合は既定値のまま続行
                }
            }

            // AmpId must be assigned first. When the ID differs, its setter clears the model,
            // versions, serial numbers, caches and memory ranges and raises ProjectDataChanged, so
            // the values read above must be stored after it or they would be wiped. TBL010 is then
            // seeded with the loaded table, and the other caches are nulled so they reload with
            // the new decimal places and units.
            AmpId = mainId + subId;
            TBL010 = dsAmpInfo.TBL_010_Amp;
            TBL200 = null;
            TBL200Name = null;
            TBL400Trace = null;
            TBL400Scroll = null;
            TBL400Recorder = null;
            TBL500 = null;
            strAmpModel = ampModel;
            strMotorModel = motorModel;
            strSoftwareVersion = softwareVersion;
            strModuleVersion = moduleVersion;
            bVarDecimalPlace1 = decimalPlace1;
            bVarDecimalPlace2 = decimalPlace2;
            strVarUnit1 = unit1;
            strVarUnit2 = unit2;
            AmpSerialNo = ampSerialNo;
            MotorSerialNo = motorSerialNo;

            // Memory ranges are inclusive, so size is To - From + 1. For example, From 00100000
            // and To 0010FFFF give address 0x100000 and size 0x10000 (65536). If either bound of a
            // range does not parse as hex, that range keeps its current value, which is zero after
            // an ID change.
            if (!isSpecialAmp)
            {
                try
                {
                    DSAmpInfo.TBL_010_AmpRow ampRow = dsAmpInfo.TBL_010_Amp[0];
                    uint fromAddress;
                    uint toAddress;

                    if (uint.TryParse(ampRow.RAMFrom, NumberStyles.HexNumber, null, out fromAddress) &&
                        uint.TryParse(ampRow.RAMTo, NumberStyles.HexNumber, null, out toAddress))
                    {
                        MemoryRamAddress = fromAddress;
                        MemoryRamSize = toAddress - fromAddress + 1;
                    }

                    if (uint.TryParse(ampRow.ROMFrom, NumberStyles.HexNumber, null, out fromAddress) &&
                        uint.TryParse(ampRow.ROMTo, NumberStyles.HexNumber, null, out toAddress))
                    {
                        MemoryRomAddress = fromAddress;
                        MemoryRomSize = toAddress - fromAddress + 1;
                    }

                    if (uint.TryParse(ampRow.EEPROMFrom, NumberStyles.HexNumber, null, out fromAddress) &&
                        uint.TryParse(ampRow.EEPROMTo, NumberStyles.HexNumber, null, out toAddress))
                    {
                        MemoryNvRamAddress = fromAddress;
                        MemoryNvRamSize = toAddress - fromAddress + 1;
                    }

                    // The parameter table uses the EEPROM bounds parsed as base-16 integers,
                    // together with the decimal places and units just committed, so it must be
                    // built after those fields are set. Any failure while building or loading it,
                    // or in the memory parsing above, is logged and reported as MSG_E021 with
                    // state Error.
                    paramTable = new ParameterTable(TBL010Amp[0][TBL010Amp.PatternCodeColumn].ToString(),
                                                    mainId + subId,
                                                    Convert.ToInt32((string)TBL010Amp[0][TBL010Amp.EEPROMFromColumn], 16),
                                                    Convert.ToInt32((string)TBL010Amp[0][TBL010Amp.EEPROMToColumn], 16),
                                                    ApplicationSettingsManager.Instance.DbLanguageCode,
                                                    bVarDecimalPlace1, strVarUnit1, bVarDecimalPlace2, strVarUnit2);
                    paramTable.Load();
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    constate = AxisConnectState.Error;
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021"));
                }

                // This needs paramTable loaded and reads parent parameter values from the amp, so
                // it runs only for non-special amps and only after the parameter table exists.
                GetRelativeVisibleValue();

                // This reads TBL500 again, which reloads it with the committed decimal places and
                // units. A safety module must also confirm the setup function version, and a
                // mismatch aborts the connect.
                IsSafetyModule = TBL500SetupApplicationAddress.IsSupportSafetyModule();
                if (IsSafetyModule)
                {
                    notifySetupVersion();
                }
            }
            else
            {
                // For a special amp, ParameterTable returns null after the connect.
                paramTable = null;
            }

            // Every flag is reset first, so a special amp never inherits flags from the previous
            // connection.
            IsSupportStatusHistory = false;
            IsSupportWarningInfo = false;
            IsSupportLifespan = false;
            IsSupportDriveRecorder = false;
            IsSupportIntegrateCommonOffsetAdjust = false;
            IsSupportIntegrateTCompOffsetAdjust = false;
            IsSupportFuncParamEdit = false;
            IsSupportServoTuneAssistWizard = false;
            IsSupportServoTuneExecInternal = false;
            IsSupportServoTuneExecExternal = false;
            IsSupportSaveAdaptiveNotchFilter = false;
            IsSupportHoldingBrakeControl = false;
            IsSupportToolUploader = false;

            if (!isSpecialAmp)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressDataTable addrTable = TBL500SetupApplicationAddress;

                // For a safety module, most editing and tuning features are forced off whatever
                // the address table says. Status history, warning info, lifespan and drive
                // recorder depend only on the tables.
                IsSupportStatusHistory = DSStatusHistory.HasStatusHistoryInfo(addrTable);
                IsSupportWarningInfo = DSWarningInfo.HasWarningInfo(TBL010[0], addrTable);
                IsSupportLifespan = DSLifeExpectancy.HasEnableMonitorParam(TBL010[0][TBL010.AmpMainIDColumn].ToString(), TBL010[0][TBL010.AmpSubIDColumn].ToString());
                IsSupportDriveRecorder = addrTable.HasDriveRecordAddress();
                IsSupportIntegrateCommonOffsetAdjust = !IsSafetyModule && addrTable.HasIntegrateCommonOffsetAdjust();
                IsSupportIntegrateTCompOffsetAdjust = !IsSafetyModule && addrTable.HasIntegrateTCompOffsetAdjust();
                IsSupportFuncParamEdit = !IsSafetyModule && addrTable.HasFunctionParameterEditInfo();
                IsSupportServoTuneAssistWizard = !IsSafetyModule && addrTable.HasServoTuneAssistWizardAddress();
                IsSupportServoTuneExecInternal = !IsSafetyModule && addrTable.HasServoTuneExecInternalAddress();
                IsSupportServoTuneExecExternal = !IsSafetyModule && addrTable.HasServoTuneExecExternalAddress();
                IsSupportSaveAdaptiveNotchFilter = !IsSafetyModule && addrTable.HasSaveAdaptiveNotchFilter();
                IsSupportHoldingBrakeControl = !IsSafetyModule && addrTable.HasHoldingBrakeControlAddress();
                IsSupportToolUploader = !IsSafetyModule && addrTable.HasDataUploaderAddress();
            }

            // The suppressed list is cleared on each connect and filled only for a safety module,
            // before the support status for this axis is read.
            ampSupportStatus.SuppressFunctions = null;
            if (IsSafetyModule)
            {
                ampSupportStatus.SuppressFunctions = new SupportFunctionReferenceService.SupportFunction[]
                {
                    SupportFunctionReferenceService.SupportFunction.Backup,
                    SupportFunctionReferenceService.SupportFunction.Recover,
                    SupportFunctionReferenceService.SupportFunction.MonitorIO,
                    SupportFunctionReferenceService.SupportFunction.VelocityJog,
                    SupportFunctionReferenceService.SupportFunction.PositionJog,
                    SupportFunctionReferenceService.SupportFunction.OriginSearch,
                    SupportFunctionReferenceService.SupportFunction.MagneticPolePosition,
                    SupportFunctionReferenceService.SupportFunction.ElectricNotchFrequencyTuning,
                    SupportFunctionReferenceService.SupportFunction.SafFrequencyTuning,
                    SupportFunctionReferenceService.SupportFunction.AutoTuningResultSave,
                    SupportFunctionReferenceService.SupportFunction.AnalogAutoOffsetAdjustment,
                    SupportFunctionReferenceService.SupportFunction.AnalogAddAutoOffsetAdjustment,
                    SupportFunctionReferenceService.SupportFunction.AnalogManualOffsetAdjustment,
                    SupportFunctionReferenceService.SupportFunction.AnalogAddManualOffsetAdjustment,
                    SupportFunctionReferenceService.SupportFunction.SystemIdentification,
                    SupportFunctionReferenceService.SupportFunction.SystemAnalysisOpen,
                    SupportFunctionReferenceService.SupportFunction.SystemAnalysisClose,
                    SupportFunctionReferenceService.SupportFunction.SystemAnalysisCLoop,
                    SupportFunctionReferenceService.SupportFunction.DriveTrace,
                    SupportFunctionReferenceService.SupportFunction.DriveScroll,
                    SupportFunctionReferenceService.SupportFunction.PointData,
                };
            }

            // A support status read that reports failure aborts the connect with MSG_W506 and
            // state Error.
            if (!ampSupportStatus.ReadSupportStatus(AxisNo))
            {
                LogManager.WriteErrorLog("Support Status Invalid Data");
                constate = AxisConnectState.Error;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }

            // When the setup address table provides axis selector info, the amp state address is
            // registered with the shared communication manager under this axis number. DisConnect
            // removes that entry again.
            SupportAmpStatus = false;
            if (!isSpecialAmp)
            {
                SupportAmpStatus = DSAxisSelector.HasAxisSelectorInfo(TBL500SetupApplicationAddress);
            }

            if (SupportAmpStatus)
            {
                CommunicationThreadManager manager = ApplicationSettingsManager.Instance.CommunicationManager;
                byte axis = byte.Parse(AxisNo, NumberStyles.HexNumber);
                manager.setAmpStateAddress(axis, DSAxisSelector.GetInfoAddress(TBL500SetupApplicationAddress));
            }

            // Reached only when every step succeeded. Connect then sets IsConnected through
            // SetConnectState.
            constate = AxisConnectState.Connected;
        }

        /// <summary>
        /// セーフティモジュールへセットアップ機能バージョンを通知し、応答を確認する
        /// </summary>
        private void notifySetupVersion()
        {
            // Sends the version constant and expects the same text back. A failed exchange, or any
            // other version in the reply, aborts with MSG_00090_E001. This request goes through
            // AxisUtils.LoggedCommandRequest rather than EntryRequestProcess.
            string command = SafetySetupVersionNotifyService.MakeSendCommand(SystemConstant.SafetyFunctionVersion);

            RequestProcess req = new RequestProcess(AxisNumber);
            req.SendService.Add(command);
            AxisUtils.LoggedCommandRequest(req);

            if (req.Result != CommunicationResult.Success)
            {
                string message = MessageManager.GetMessage(Msg_SafetyModule_ConnectFailed);
                throw new SetupApplicationException(message);
            }

            string version = SafetySetupVersionNotifyService.GetResponseVersion(req.RecvService[0]);
            if (version != SystemConstant.SafetyFunctionVersion)
            {
                string message = MessageManager.GetMessage(Msg_SafetyModule_ConnectFailed);
                throw new SetupApplicationException(message);
            }
        }

        /// <summary>
        /// 切断処理
        /// </summary>
        private void DisConnectProc()
        {
            // DisConnect and Connect's failure path both use this. On the failure path, the
            // connection may have been only partly set up.
            ApplicationSettingsManager.Instance.CommunicationManager.DisconnectAxis(AxisNumber);
            ampSupportStatus.StatusInit();
        }

        /// <summary>
        /// 関連無効値からパラメータの表示・非表示を決定する
        /// </summary>
        private void GetRelativeVisibleValue()
        {
            // Works on a copy of the parameter info table, so the parameter table itself keeps its
            // original Visible values. IsEnableGroup reads this copy.
            tblParameterVisible = paramTable.DSParameter.TBL_ParameterInfo.Copy() as DSParameter.TBL_ParameterInfoDataTable;

            DSAmpInfo dsAmpInfo = new DSAmpInfo();
            dsAmpInfo.LoadTBL_120_RelationDisableValue(strAmpMainId, strAmpSubId);

            // parentAddress starts at -1, so the first row always triggers a read. The amp is read
            // again only when the parent address differs from the previous row's. Rows that share
            // a parent are served by one read only when they are adjacent in table order.
            int parentAddress = -1;
            string parentValue = null;

            foreach (DSAmpInfo.TBL_120_RelationDisableValueRow relationRow in dsAmpInfo.TBL_120_RelationDisableValue)
            {
                // 親パラメータが変わった場合のみアンプから値を読み込む
                if (relationRow.ParentParameterAddress != parentAddress)
                {
                    parentAddress = relationRow.ParentParameterAddress;

                    RequestProcess req = new RequestProcess(AxisNumber);
                    // Reads one item of length 1 from the parent address, written as six hex
                    // digits; for example, 4660 becomes "001234". The first two characters of the
                    // reply are dropped to get the value.
                    req.SendService.Add(AddressParameterReadService.CreateSendServiceString(parentAddress.ToString("X6"), 1, 1));
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);

                    // A failed read aborts the whole connect with state Error, so a single
                    // unreadable parent blocks the connection.
                    if (req.Result != CommunicationResult.Success)
                    {
                        constate = AxisConnectState.Error;
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W500"));
                    }

                    parentValue = req.RecvService[0].Substring(2);
                }

                string disableValues = relationRow.DisableParameterValue;
                byte visible = 1;
                // The disable list is scanned two characters at a time, and the child is hidden if
                // any pair equals the parent value. For "000305" with parent value "03", the
                // second pair matches and Visible becomes 0. With parent value "01", the children
                // stay visible (1).
                for (int i = 0; i < disableValues.Length; i += 2)
                {
                    if (disableValues.Substring(i, 2).Equals(parentValue))
                    {
                        visible = 0;
                        break;
                    }
                }

                // Rows are matched on the Address column, with the child address written in
                // decimal. Each relation row sets Visible outright, so when several relation rows
                // name the same child, the last one processed decides.
                DSParameter.TBL_ParameterInfoRow[] childRows = (DSParameter.TBL_ParameterInfoRow[])tblParameterVisible.Select(tblParameterVisible.AddressColumn.ColumnName + "=" + relationRow.ChildParameterAddress);
                foreach (DSParameter.TBL_ParameterInfoRow childRow in childRows)
                {
                    childRow.Visible = visible;
                }
            }
        }

        /// <summary>
        /// 指定グループに表示可能なパラメータがあるか
        /// </summary>
        /// <param name="groupID">グループID</param>
        /// <returns>表示可能なパラメータがあれば true</returns>
        public bool IsEnableGroup(byte groupID)
        {
            // Counts the group's parameters that have Visible 1 and AreaKbn 1 in the visibility
            // copy. A group whose only matching rows have Visible 0 returns false. Any exception
            // also returns false, including the one raised when the copy is still null because no
            // non-special amp has connected.
            try
            {
                string filter = tblParameterVisible.VisibleColumn.ColumnName + " = 1 And " +
                                tblParameterVisible.GroupIDColumn.ColumnName + " = " + groupID + " And " +
                                tblParameterVisible.AreaKbnColumn.ColumnName + " = 1";
                int count = (int)tblParameterVisible.Compute("Count(" + tblParameterVisible.AddressColumn.ColumnName + ")", filter);
                return count > 0;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region ドライバより送られてくる情報用メソッド
        #region private method
        /// <summary>
        /// 特別アンプの場合はAmpManagerから、それ以外の場合はドライバから取得するアンプ型式を取得
        /// アンプにはアンプの型式を表す情報があるので、それを取得
        /// </summary>
        /// <param name="ds">読み込むデータ一式</param>
        /// <returns>アンプの型式を表す文字列</returns>
        private string GetAmpModel(DSAmpInfo ds)
        {
            // Queries the TBL500 table loaded in ConnectProc. If the amp model row is missing, the
            // state becomes Error and MSG_E020 is thrown.
            DataRow[] rows = null;
            // アンプ型式番号 (100 - 010)
            rows = ds.TBL_500_SetupApplicationAddress.Select(ds.TBL_500_SetupApplicationAddress.AppDivisionColumn.ColumnName + "='100' and " +
                                ds.TBL_500_SetupApplicationAddress.AppCodeColumn + "='010'");
            if (rows.Length <= 0)
            {
                constate = AxisConnectState.Error;
                LogManager.WriteErrorLog("Amp Type No Data");

                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }

            // A failed read or ASCII conversion is logged and reported as MSG_W506. The raw text
            // comes from GetAddressDataText.
            try
            {
                return ConvertUtil.ToAscii(GetAddressDataText(rows[0]));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);

                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }
        }
        
        /// <summary>
        /// モータ型式を取得
        /// モータにはモータの型式を表す情報があるので、それを取得
        /// </summary>
        /// <param name="tbl500">読み込むデータ</param>
        /// <returns>モータ型式を表す文字列</returns>
        private string GetMotorModel(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500)
        {
            DataRow[] rows = null;
            // モータ型式番号 (100 - 020)
            rows = tbl500.Select(tbl500.AppDivisionColumn.ColumnName + "='100' and " +
                                tbl500.AppCodeColumn + "='020'");

            if (rows.Length <= 0)
            {
                constate = AxisConnectState.Error;
                LogManager.WriteErrorLog("Motor Type No Data");
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
            try
            {
                return ConvertUtil.ToAscii(GetAddressDataText(rows[0]));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }
        }
        
        /// <summary>
        /// ソフトウェアバージョンを取得
        /// </summary>
        /// <param name="tbl500">読み込むデータテーブル</param>
        /// <returns>ソフトウェアバージョンを表す文字列</returns>
        private string GetSoftwareVersion(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500)
        {
            DataRow[] rows = null;
            // ソフトウェアバージョン (100 - 030)
            rows = tbl500.Select(tbl500.AppDivisionColumn.ColumnName + "='100' and " +
                                tbl500.AppCodeColumn + "='030'");
            if (rows.Length <= 0)
            {
                constate = AxisConnectState.Error;
                LogManager.WriteErrorLog("Software Version No Data");

                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
            try
            {
                // The Insert calls work right to left: "12345" becomes "123.45" and then
                // "12.3.45". Inserting at index 3 first keeps index 2 unchanged. Text shorter than
                // three characters makes Insert throw, and the catch turns that into MSG_W506.
                string softVersion = ConvertUtil.ToAscii(GetAddressDataText(rows[0]));

                // ソフトウェアVer.表示用にドット（.）を挿入
                return softVersion.Insert(3, SOFTWERE_VERSION_SEPARATER).Insert(2, SOFTWERE_VERSION_SEPARATER);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }
        }

        /// <summary>
        /// モジュールバージョンを取得
        /// </summary>
        /// <returns>モジュールバージョンを表す文字列</returns>
        private string GetModuleVersion(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500)
        {
            // RS3対応アンプの場合は、アドレスリストからモジュールVer.の文字数を取得
            bool isRs3Module = tbl500.IsSupportRS3();

            // RS2/RS3対応で異なるバージョン情報の数を取得
            byte versionCount = isRs3Module ? MODULE_VERSION_COUNT_RS3 : MODULE_VERSION_COUNT_RS2;

            // The item count read depends on the table: 8 items when IsSupportRS3 is true, 6
            // otherwise.
            DataRow[] rows = null;
            // モジュールバージョン (100 - 040)
            rows = tbl500.Select(tbl500.AppDivisionColumn.ColumnName + "='100' and " +
                                tbl500.AppCodeColumn + "='040'");
            if (rows.Length <= 0)
            {
                constate = AxisConnectState.Error;
                LogManager.WriteErrorLog("Module Version No Data");

                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
            try
            {
                string[] datas = GetAddressData(rows[0], versionCount);

                // 先頭の"RS2/RS3"を削除し、モジュールVer.表示用にハイフン（-）を挿入
                StringBuilder sb = new StringBuilder();
                // Element 0 of the parsed data is skipped and the rest is joined with "-". For
                // example, {x, "01", "02", "03"} gives "01-02-03", and an array with a single
                // element gives an empty string.
                for (int i = 1; i < datas.Length; i++)
                {
                    if (sb.Length > 0)
                        sb.Append(MODULE_VERSION_SEPARATER);
                    sb.Append(datas[i]);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);

                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
            }
        }

        /// <summary>
        /// アンプ製造番号を取得
        /// </summary>
        /// <param name="appAddrTable">仕様コードテーブル</param>
        /// <returns>アンプ製造番号</returns>
        private string GetAmpSerialNo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // アンプ製造番号アドレス
            string serialNo = string.Empty;
            // app-codeには100-011がある
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrTable.SelectRow("100", "011");
            // Serial numbers are optional. A missing row or a failed read gives an empty string
            // with only a debug log, and the connect continues.
            if (row == null)
            {
                return string.Empty;
            }

            try
            {
                serialNo = ConvertUtil.ToAscii(GetAddressDataText(row));
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);

                return string.Empty;
            }

            return serialNo;
        }

        /// <summary>
        /// モータ製造番号を取得
        /// </summary>
        /// <param name="appAddrTable">仕様コードテーブル</param>
        /// <returns>モータ製造番号</returns>
        private string GetMotorSerialNo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // モータ製造番号アドレス
            string serialNo = string.Empty;
            // app-codeには100-021がある
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrTable.SelectRow("100", "021");
            // Uses the same optional handling as GetAmpSerialNo, applied to the motor serial code.
            if (row == null)
            {
                return string.Empty;
            }

            try
            {
                serialNo = ConvertUtil.ToAscii(GetAddressDataText(row));
            }
            catch (Exception ex)
            {
                LogManager.WriteDebugLog(ex);

                return string.Empty;
            }

            return serialNo;
        }

        /// <summary>
        /// アドレス取得
        /// </summary>
        private string GetAddressDataText(DataRow row)
        {
            // Reads one item and returns element 1 of the parsed response, the same element
            // GetModuleVersion starts from.
            return GetAddressData(row, 1)[1];
        }

        /// <summary>
        /// 【備考】
        /// 読込みの元アドレスと、読込んだアドレス情報テーブル（[CFG-1-100][003]）
        /// の情報から読込みのアドレス情報を10進数で計算して読込む
        /// </summary>
        private string[] GetAddressData(DataRow row, byte count)
        {

            // 設定用アプリケーションアドレス情報テーブル
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 =
                            (DSAmpInfo.TBL_500_SetupApplicationAddressDataTable)row.Table;

            // The row must belong to a TBL_500 table, because row.Table is cast to that type.
            // Normally the request asks for count items of DataLen each. For data type "30" it
            // asks for DataLen items of length 1 instead; for example, DataLen 8 gives (address,
            // 1, 8) rather than (address, 8, count).
            RequestProcess res = new RequestProcess(AxisNumber);

            // データ長
            byte dataLen = Convert.ToByte(row[tbl500.DataLenColumn]);

            // read size
            byte readSize = count;
            // データ属性
            if (((string)row[tbl500.DataTypeCodeColumn]) == "30")
            {
                readSize = dataLen;
                dataLen = 1;
            }

            // The address column is written as six hex digits. Parsing below always uses the row's
            // original DataLen, even when the request was reshaped.
            res.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(((int)row[tbl500.AddressColumn]).ToString("X6"),
                                                                    dataLen,
                                                                    readSize));

            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(res);

            // A failed exchange sets constate to Error before throwing. ConnectProc relies on this
            // for most of its read failures.
            if (res.Result != CommunicationResult.Success)
            {
                constate = AxisConnectState.Error;
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W500"));
            }

            return AddressParameterReadService.ParseRecieveData(Convert.ToByte(row[tbl500.DataLenColumn]), res.RecvService[0]);
        }

        /// <summary>
        /// 可変小数点数値の小数点位置を取得
        /// </summary>
        /// <param name="tbl500">仕様コードテーブル</param>
        /// <param name="code">仕様コード</param>
        /// <returns>小数点位置</returns>
        private byte GetVariableDecimalPlace(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, string code)
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = tbl500.SelectRow("100", code);

            switch (row.DataTypeCode)
            {
                case "02":    // 数値

                    // 応答情報から、つまり、ドライバから文字列として読み込んだデータを、ここでbyte型に変換する。
                    return byte.Parse(GetAddressDataText(row), NumberStyles.HexNumber);

                default:

                    LogManager.WriteErrorLog("Decimal Place Type Invalid  " + row.DataTypeCode);

                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
        }

        /// <summary>
        /// 可変小数点数値の小数単位を取得
        /// </summary>
        /// <param name="tbl010">アンプ情報テーブル</param>
        /// <param name="tbl500">仕様コードテーブル</param>
        /// <param name="code">仕様コード</param>
        /// <returns>小数単位</returns>
        private string GetVariableUnit(DSAmpInfo.TBL_010_AmpDataTable tbl010, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, string code)
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRow = tbl500.SelectRow("100", code);

            switch (addrRow.DataTypeCode)
            {
                case "10":    // コード・マスタ数値
                    string unitCode = GetAddressDataText(addrRow);

                    // コード・マスタ情報テーブル
                    DS901DataName dsName = new DS901DataName();
                    dsName.LoadTBL_901_DataName(1, tbl010[0][tbl010.PatternCodeColumn].ToString(), tbl010[0][tbl010.AmpMainIDColumn].ToString(), addrRow.MasterCode, unitCode, ApplicationSettingsManager.Instance.DbLanguageCode);

                    if (dsName.TBL_901_DataName.Count > 0)
                        return dsName.TBL_901_DataName[0][dsName.TBL_901_DataName.NameStringColumn].ToString();
                    else
                        return string.Empty;

                default:
                    LogManager.WriteErrorLog("Unit Data Type Invalid  " + addrRow.DataTypeCode);

                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
            }
        }

        /// <summary>
        /// 可変小数点数値の情報
        /// </summary>
        class VarNumInfo
        {
            /// <summary>
            /// These defaults match what ConnectProc keeps when no info is read.
            /// GetVariableNumberInfo always assigns Unit, either a name or an empty string.
            /// </summary>
            public byte DecimalPlaces = 0;

            public string Unit;
        }

        /// <summary>
        /// 可変小数点数値の情報を取得
        /// </summary>
        /// <param name="ampDataTable">アンプ情報テーブル</param>
        /// <param name="appAddrTable">仕様コードテーブル</param>
        /// <param name="codeDecimalPlaces">小数点位置の仕様コード</param>
        /// <param name="codeUnit">小数単位の仕様コード</param>
        /// <returns>小数点データ・小数単位</returns>
        private VarNumInfo GetVariableNumberInfo(DSAmpInfo.TBL_010_AmpDataTable ampDataTable, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, string codeDecimalPlaces, string codeUnit)
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRowDecimalPlaces = appAddrTable.SelectRow("100", codeDecimalPlaces);
            DSAmpInfo.TBL_500_SetupApplicationAddressRow addrRowUnit = appAddrTable.SelectRow("100", codeUnit);

            // Returns null, which the caller treats as "keep defaults", when either code row is
            // missing, the decimal-place row is not data type "02" or the unit row is not data
            // type "10" (code master, as in GetVariableUnit).
            if ((addrRowDecimalPlaces == null) || (addrRowUnit == null))
            {
                return null;
            }

            if (addrRowDecimalPlaces.DataTypeCode != "02")
            {
                LogManager.WriteErrorLog("Decimal Place Type Invalid  " + addrRowDecimalPlaces.DataTypeCode);
                return null;
            }

            if (addrRowUnit.DataTypeCode != "10")
            {
                LogManager.WriteErrorLog("Unit Data Type Invalid  " + addrRowUnit.DataTypeCode);
                return null;
            }

            // Both values are read from the amp before the name lookup. The decimal-place text is
            // parsed as hex, so "0A" gives 10. A non-hex reply throws, and ConnectProc swallows
            // that exception.
            string decimalPlaces = GetAddressDataText(addrRowDecimalPlaces);
            string unitCode = GetAddressDataText(addrRowUnit);

            // コード・マスタ情報テーブル
            DS901DataName dsName = new DS901DataName();
            // The unit code is translated through the code master in the current database
            // language. If no name row is found, the unit is empty rather than the raw code.
            dsName.LoadTBL_901_DataName(1, ampDataTable[0].PatternCode, ampDataTable[0].AmpMainID, addrRowUnit.MasterCode, unitCode, ApplicationSettingsManager.Instance.DbLanguageCode);

            VarNumInfo var = new VarNumInfo();

            var.DecimalPlaces = byte.Parse(decimalPlaces, NumberStyles.HexNumber);

            if (0 < dsName.TBL_901_DataName.Count)
                var.Unit = dsName.TBL_901_DataName[0].NameString;
            else
                var.Unit = string.Empty;

            return var;
        }

        /// <summary>
        /// 応答データエラーコードを取得
        /// </summary>
        private string GetResErrorCode(RequestProcess res)
        {
            if (res.ErrorPacket == null || res.ErrorPacket.Length < 8)
                return "";

            char first = (char)res.ErrorPacket[6];
            return first.ToString() + ((char)res.ErrorPacket[7]).ToString();
        }
        #endregion


        public void Dispose()
        {
        }

        ~AxisManager()
        {
            Dispose();
        }

        /// <summary>
        /// パスワード確認
        /// </summary>
        /// <param name="parentForm">オーナーフォーム</param>
        /// <returns>変更が許可されていたら true</returns>
        public bool PasswordCheck(System.Windows.Forms.Form parentForm)
        {
            // Passing null means no extra message is shown when a safety module refuses editing.
            return PasswordCheck(parentForm, null);
        }

        /// <summary>
        /// 仕様取得、仕様比較時のパスワード確認
        /// </summary>
        /// <param name="parentForm">オーナーフォーム</param>
        /// <param name="deniedMessage">パスワード比較がキャンセルされた場合に表示するメッセージ</param>
        /// <returns>変更が許可されていたら true</returns>
        public bool PasswordCheck(System.Windows.Forms.Form parentForm, string deniedMessage)
        {
            // Safety modules use the edit-protection adapter instead of the write password. Any
            // exception during the check shows MSG_00090_W002 and returns false.
            if (IsSafetyModule)
            {
                bool warrentEdit = false;
                try
                {
                    warrentEdit = safetyProtect.Check();
                    // The denial message is shown only when editing was refused and the caller
                    // supplied a message.
                    if (!warrentEdit && deniedMessage != null)
                    {
                        string caption = ApplicationResourceManager.GetString("SS00000_030");
                        MessageManager.Show(parentForm, deniedMessage, caption, MessageManager.MessageType.Warning);
                    }
                }
                catch
                {
                    string caption = ApplicationResourceManager.GetString("SS00000_030");
                    MessageManager.Show(parentForm, "MSG_00090_W002", caption);
                }
                return warrentEdit;
            }

            // Only SetupApplicationException becomes the MSG_00090_W001 warning and a false
            // result. Other exceptions reach the caller.
            try
            {
                return password.PasswordCheck(parentForm);
            }
            catch (SetupApplicationException)
            {
                string caption = ApplicationResourceManager.GetString("SS00000_030");
                MessageManager.Show(parentForm, "MSG_00090_W001", caption);
                return false;
            }
        }

        /// <summary>
        /// パスワード設定、変更
        /// </summary>
        /// <param name="parentForm">オーナーフォーム</param>
        public void ChangePassword(System.Windows.Forms.Form parentForm)
        {
            // The setup dialogs follow the same split as PasswordCheck, chosen by IsSafetyModule
            // as last set by ConnectProc or the AmpId setter.
            if (IsSafetyModule)
            {
                CalvaVik.SetupSystem.SS00090.Safety.SafetyPasswordHelper.ShowSetting(parentForm, safetyProtect);
                return;
            }
            CalvaVik.SetupSystem.SS00090.PasswordCheck.FrmAmpWritePasswordSetting.ShowInputPassword(this, parentForm);
        }
        #endregion

        /// <summary>
        /// 軸の接続状態
        /// </summary>
        public enum AxisConnectState
        {
            /// <summary>
            /// NotCorresponding marks an amp that the database or operation level cannot serve.
            /// Error marks communication or data failures. NotConnected is also used when the user
            /// cancels the sub-ID prompt.
            /// </summary>
            Connected = 0,
            NotConnected = 1,
            Error = 2,
            Overlap = 3,
            NotCorresponding = 4,
        }

        /// <summary>
        /// 接続デバイスの種類
        /// </summary>
        public enum ConnectDeviceType
        {
            /// <summary>
            /// Unknown is the default for a new AxisManager and makes ConnectProc throw
            /// MSG_00050_W011.
            /// </summary>
            Unknown = 0,
            Serial = 1,
            Usb = 2,
            Network = 3,
        }
    }

}
