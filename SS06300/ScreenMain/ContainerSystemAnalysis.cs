/*
 * Holds the objects and state that the system analysis main form and its measure and compare-file
 * tabs share, and forwards calls between them. The form, the graph-operation control and the tabs
 * register themselves through the NotifyReference methods after they are built. Until each one is
 * registered, any member that reaches through it fails with a null reference. Amplifier data is
 * loaded lazily: AmpID drives PatternCode, both drive TblItemManager, and SetTableControl uses
 * that manager to fill parameter combo boxes. Cursor and checkbox properties pass straight through
 * to the graph-operation control, resonance navigation goes through the measure tab, and notch
 * filter values go to the drive through AxisUtils.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06300.Graph;
using CalvaVik.SetupSystem.SS06300.Running;

// FrmSystemAnalysis と TabMeasure で共有化されているオブジェクトのコンテナ
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    // ※FrmSystemAnalysis、TabCompareFile、TabMeasure 以外で本クラスを参照することを想定していない。
    //   TabCompareFile <--> TabMeasure 間では直接相互参照しているので本クラスを参照して取得することはない。
    public class ContainerSystemAnalysis
    {
        #region データ

        /// <summary>
        /// These four references start out null and are filled only by the NotifyReference methods
        /// below, so the members that use them must not be called before registration.
        /// </summary>
        private FrmSystemAnalysis frmSysAna;
        private CtrlGraphOperate ctrlGraphOperate;
        private TabMeasure tabMeasure;
        private TabCompareFile tabCompareFile;

        /// <summary>
        /// Starts with Analysis and Measure present and the other three tabs absent. The flags
        /// change only through SetExistTab, and only these five keys exist, so GetExistTab needs
        /// one of them.
        /// </summary>
        private Dictionary<TabMode, bool> existTab = new Dictionary<TabMode, bool>() { { TabMode.Analysis, true }, { TabMode.Measure, true }, 
            { TabMode.ModelCtrl, false }, { TabMode.NotchFilter, false }, { TabMode.CompareFile, false } };

        private string ampID;
        private string patternCode;
        private DSAmpInfo dsAmpInfo;
        /// <summary>
        /// Caches the drop-down width per master code so SetTableControl measures item text only
        /// for the first combo box that uses a given code.
        /// </summary>
        private Dictionary<int, int> tableComboBoxDropDownWidth = new Dictionary<int, int>();

        /// <summary>
        /// Static and built once by the static constructor, so every instance hands out the same
        /// dictionaries and any change to them is seen everywhere.
        /// </summary>
        private static Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo> dicAlarmLamp;
        private static Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo> dicMonitorData;

        private DSTableItemManager tblItemManager;
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500;

        private List<InfoNotchFilter> notchFilterParamInfos;
        private List<Graph.GraphAnalysis.FreqMarker> notchFilterFreqMarkers;  //204-0069_D300IV_NFIL_for linux

        /// <summary>モデル制御 開始前の自動判定された反共振周波数</summary>
        private double? autoModelAntiResoFreq = null;

        /// <summary>モデル制御 開始前の自動判定された共振周波数</summary>
        private double? autoModelResonanceFreq = null;

        [Obsolete("サーボゲイン補償用に利用。反共振モデル調整に影響を与えてしまっているので、close、loop-Iはそれぞれ分離する")]
        private DetectResonance detectedResonance = new DetectResonance();
 
        private AppAddrInfoEx addrInfoModelAntiReso;
        private AppAddrInfoEx addrInfoModelResonance;
        private byte axisNo;
        private bool allowParamWrite;

        private List<Graph.GraphAnalysis.FreqMarker> modelFilterFreqMarkers;

        private MeasureInfo measureInfo;

        private bool isFreqResTuning;

        private List<LoopMonitor.ExtLoopParamInfo> extLoopParamInfos;

        #endregion データ

        #region 主要

        /// <summary>
        /// Left empty because the form, control and tab references arrive afterwards through the
        /// NotifyReference methods.
        /// </summary>
        public ContainerSystemAnalysis()
        {
        }

        /// <summary>FrmSystemAnalysis で自オブジェクトを生成した後に呼び出す</summary>
        public void NotifyReferenceMainScreen(FrmSystemAnalysis instance)
        {
            this.frmSysAna = instance;
        }

        /// <summary>FrmSystemAnalysis で自オブジェクトを生成した後に呼び出す</summary>
        public void NotifyReferenceCtrlGraphOperate(CtrlGraphOperate instance)
        {
            this.ctrlGraphOperate = instance;
        }

        /// <summary>TabMeasure コンストラクタ内で自オブジェクトを呼び出す</summary>
        public void NotifyReferenceTabMeasure(TabMeasure instance)
        {
            // Needed before the left and right resonance buttons are used, since cursor stepping
            // goes through the measure tab.
            this.tabMeasure = instance;
        }

        /// <summary>TabCompareFile で自オブジェクトを生成した後に呼び出す</summary>
        public void NotifyReferenceTabCompareFile(TabCompareFile instance)
        {
            // Needed before UpdateCommentTabCompareFile is called, which dereferences this tab
            // directly.
            this.tabCompareFile = instance;
        }

        /// <summary>接続軸マネージャー</summary>
        public AxisManager Axis
        {
            // Reads through the main form, so NotifyReferenceMainScreen must already have run.
            get { return frmSysAna.Axis; }
        }

        #endregion 主要

        #region UI

        /// <summary>
        /// This and the following UI properties read the graph-operation control on every access,
        /// so they change as the user edits it and need NotifyReferenceCtrlGraphOperate to have run
        /// first.
        /// </summary>
        public CheckBox dGrpCursor
        {
            get { return ctrlGraphOperate.DGrpCursor; }
        }

        public CheckBox chkCloseGraph
        {
            get { return ctrlGraphOperate.ChkCloseGraph; }
        }

        public CheckBox chkDisplayTorqueLimit
        {
            get { return ctrlGraphOperate.ChkDisplayTorqueLimit; }
        }

        public CheckBox chkSwitchPhaseScale
        {
            get { return ctrlGraphOperate.ChkSwitchPhaseScale; }
        }

        public GraphSystemAnalysis dGraph
        {
            get { return frmSysAna.DGraph; }
        }

        public ExtHScrollbar dGrpCursor1_Slider
        {
            get { return ctrlGraphOperate.DGrpCursor1Slider; }
        }

        public ExtHScrollbar dGrpCursor2_Slider
        {
            get { return ctrlGraphOperate.DGrpCursor2Slider; }
        }

        public string GrpCursor1Freq
        {
            get { return ctrlGraphOperate.DGrpCursor1ValFreq; }
        }

        public string GrpCursor1Gain
        {
            get { return ctrlGraphOperate.DGrpCursor1ValGain; }
        }

        public string GrpCursor1Phase
        {
            get { return ctrlGraphOperate.DGrpCursor1ValPhase; }
        }

        public string GrpCursor1TorqueLmit
        {
            get { return ctrlGraphOperate.DGrpCursor1TorqueLimit; }
        }

        public string GrpCursor2Freq
        {
            get { return ctrlGraphOperate.DGrpCursor2ValFreq; }
        }

        public string GrpCursor2Gain
        {
            get { return ctrlGraphOperate.DGrpCursor2ValGain; }
        }

        public string GrpCursor2Phase
        {
            get { return ctrlGraphOperate.DGrpCursor2ValPhase; }
        }

        public string GrpCursor2TorqueLmit
        {
            get { return ctrlGraphOperate.DGrpCursor2TorqueLimit; }
        }

        public bool GrpCursorTorqueLmitVisible
        {
            get { return ctrlGraphOperate.DGrpCursorTorqueLimitVisible; }
        }

        #endregion UI

        #region メソッド

        /// <summary>ToolStripButton の Click で編集コントロールの表示・非表示を切り替えるよう結び付ける</summary>
        /// <param name="toolButton">表示切り替え用の ToolStripButton</param>
        /// <param name="editCtrl">toolButton の Click で Visible を反転するコントロール</param>
        public void BindToolButtonAndEditCtrl(ToolStripButton toolButton, Control editCtrl)
        {
            // トグルボタンの Click でGroupBox の VisibleをON OFFして表示・非表示を切り替える
            toolButton.Click += (s, arg) =>
                {
                    // Redraw is turned off around the toggle and turned back on in finally, so the
                    // form does not stay frozen if changing Visible throws.
                    try
                    {
                        frmSysAna.SetRedraw(false);
                        editCtrl.Visible = !editCtrl.Visible;
                    }
                    finally
                    {
                        frmSysAna.SetRedraw(true);
                    }
                };

            // GroupBox の VisibleChanged にてトグルボタンの Image を差し替え
            editCtrl.VisibleChanged += (s, arg) =>
                {
                    // The icon follows every change to Visible, not only clicks on this button. It
                    // is set only when a change happens, so the button keeps its starting image
                    // until the first one.
                    if (editCtrl.Visible)   // 可視の場合
                        toolButton.Image = Properties.Resources.Icon_ToCollapse;    // 縮む意味のアイコンにする
                    else    // 不可視の場合
                        toolButton.Image = Properties.Resources.Icon_ToExpand;  // 拡張の意味のアイコンにする
                };
        }

        /// <summary>タブが存在するかを取得する</summary>
        public bool GetExistTab(TabMode tab)
        {
            // Uses the indexer, so a TabMode value that is not one of the five keys throws
            // KeyNotFoundException instead of returning false.
            return existTab[tab];
        }

        /// <summary>タブが存在するかを設定する</summary>
        public void SetExistTab(TabMode tab, bool setValue)
        {
            // The indexer adds a new key or overwrites an existing one, so repeated calls with the
            // same tab just replace the flag.
            existTab[tab] = setValue;
        }

        /// <summary>実行中のドライブのID(2桁の機種種別+4桁の機種サブ種別)</summary>
        public string AmpID
        {
            get { return ampID; }
            set { ampID = value; }
        }

        /// <summary>ATELコード</summary>
        public string PatternCode
        {
            get
            {
                // Computed on first read and then cached. Once set, the cached code is returned
                // even if AmpID is later given another value.
                if (this.patternCode == null)
                {
                    if (this.ampID == null)
                    {
                        // A.501 データベースにアンプ共通のqデータが存在しません。
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
                    }

                    // AMP_IDからPatternCodeを取得 and すべてデータベースの属性取得なので、機種IDの組に対応した１件目を取る
                    this.InfoDSAmp.LoadTBL_010_Amp(ampID.Substring(0, 4), ampID.Substring(4));
                    // When no amplifier row matches, the same A.501 error is raised as for a
                    // missing ID, and patternCode stays null so the next read tries again.
                    if (this.InfoDSAmp.TBL_010_Amp.Count <= 0)
                    {
                        // A.501 データベースにアンプ共通のqデータが存在しません。
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
                    }
                    this.patternCode = this.InfoDSAmp.TBL_010_Amp[0].PatternCode;
                }
                return this.patternCode;
            }
        }

        /// <summary>アンプ情報</summary>
        public DSAmpInfo InfoDSAmp
        {
            get
            {
                if (this.dsAmpInfo == null)
                {   // ContainerSystemAnalysis には、Initialize とか持たないので、ここで new しておく
                    // Created on first use, and the same instance is reused afterwards, so tables
                    // loaded into it, such as TBL_010_Amp, stay in it.
                    this.dsAmpInfo = new DSAmpInfo();
                }
                return this.dsAmpInfo;
            }
        }

        /// <summary>実行アンプメモリアクセスマッピング 警報リスト</summary>
        public Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo> DicAlarmLamp
        {
            get { return dicAlarmLamp; }
        }

        /// <summary>実行アンプメモリアクセスマッピング 監視データリスト</summary>
        public Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo> DicMonitorData
        {
            get { return dicMonitorData; }
        }

        public DSTableItemManager TblItemManager
        {
            get
            {
                if (this.tblItemManager == null)
                {
                    // AmpID is checked first, so an unset ID gives A.501 here. Reading PatternCode
                    // loads and caches the pattern code, and the constructor below relies on that
                    // by reading the patternCode field.
                    if (this.AmpID == null || this.PatternCode == null)
                    {   // 186-0021 実行中アンプが存在しないことをガード
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
                    }
                    // Built once with the current database language. A later change of amplifier
                    // or language is not picked up because the cached manager is returned from
                    // then on.
                    this.tblItemManager = new DSTableItemManager(this.patternCode, this.ampID, ApplicationSettingsManager.Instance.DbLanguageCode);
                }
                return tblItemManager;
            }
        }

        /// <summary>
        /// 標準設定値(左)からronigraphパラメータのコンボボックスを初期化する
        /// テーブル型に表示項目を合わせる
        /// m1で初期化してメモリからの値をコンボボックスに設定する
        /// </summary>
        public void SetTableControl(ComboBox cmb, DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // Hang-up
            System.Diagnostics.Debug.WriteLine(String.Format("---TableControl : {0} : P{1}", row.MasterCode, row.ParameterCode));

            if (ampID == null)
            {
                // Fills AmpID from the first row seen when none is set, so the later lookups of
                // PatternCode and TblItemManager have an ID to work with.
                ampID = row.AmpMainID + row.AmpSubID;
            }
            // short.Parse throws FormatException for a master code that is not a whole number, and
            // OverflowException for one outside the short range.
            short masterCode = short.Parse(row.MasterCode);
            DSTableItemManager.ContextTableItemsDataTable table = TblItemManager.GetContextTableItems(masterCode, null);
            // DisplayMember and ValueMember are set before DataSource so the binding picks up both
            // columns when the table is attached. SelectedValue then picks the row whose value
            // equals the standard value.
            cmb.DisplayMember = table.NameColumn.ColumnName;
            cmb.ValueMember = table.ValueColumn.ColumnName;
            cmb.DataSource = table;
            cmb.SelectedValue = row.StandardValue;

            // Example: the first combo box with master code 12 measures its items and stores, say,
            // 180. A second combo box with code 12 is given 180 directly without measuring again.
            if (this.tableComboBoxDropDownWidth.ContainsKey(masterCode))
            {   // Addしていたら再利用（評価しても効果なかったら元のへ戻す）
                // Hang-up
                System.Diagnostics.Debug.WriteLine("--- Calc DropDownWidth スキップ");
                cmb.DropDownWidth = this.tableComboBoxDropDownWidth[masterCode];
            }
            else
            {   // Addしていない場合はコストを払ってでも画面に即時効果させる
                // Hang-up
                System.Diagnostics.Debug.WriteLine("--- Calc DropDownWidth 以下フルチェック");
                cmb.AdjustDropDownWidth();
                this.tableComboBoxDropDownWidth.Add(masterCode, cmb.DropDownWidth);
            }
        }

        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable Tbl500
        {
            get { return this.tbl500; }
            set { this.tbl500 = value; }
        }

        /// <summary>ノッチフィルタに関連するパラメータ情報群</summary>
        public List<InfoNotchFilter> InfosNotchFilterParam
        {
            get { return this.notchFilterParamInfos; }
            set { this.notchFilterParamInfos = value; }
        }

        //204-0069_D300IV_NFIL_for linux↓
        /// <summary>ノッチ周波数一覧画面に表示するノッチ周波数一覧</summary>
        public List<Graph.GraphAnalysis.FreqMarker> NotchFilterFreqMarkers
        {
            get { return this.notchFilterFreqMarkers; }
            set { this.notchFilterFreqMarkers = value; }
        }
        //204-0069_D300IV_NFIL_for linux↑

        public bool ExistInfoNotchFilterParam()
        {
            // Null and an empty list both count as having no notch filter parameters.
            return this.notchFilterParamInfos != null && 0 < this.notchFilterParamInfos.Count;
        }

        /// <summary>フィルタ設定ボタンおよびノッチフィルタ画面でのフィルタ設定書き込み時に対象のパラメータを書き込む</summary>
        public decimal? WriteNotchFilter(DSAmpInfo.TBL_500_SetupApplicationAddressRow filterRow, decimal freqValue)
        {
            // The value is written whatever AllowParamWrite holds; this class only stores that
            // flag.
            AxisUtils.WriteParameterValue(this.AxisNo, filterRow, freqValue);

            // 201-0045_ANALYSYS_ノッチフィルタ ツマミ移動できない___(2)
            // ドライブが勝手に関心値を切り替える場合があるので書き込んだ直後の値へ戻る
            decimal? backValue = AxisUtils.ReadParameterValue(this.AxisNo, filterRow);
            // The value read back from the drive is returned, so the caller shows what the drive
            // actually holds. The result is nullable, so a failed read gives null even after the
            // write.
            return backValue;
        }

        /// <summary>モデル制御 制振アドレス情報</summary>
        public AppAddrInfoEx AddrInfoModelAntiReso
        {
            get { return this.addrInfoModelAntiReso; }
            set { this.addrInfoModelAntiReso = value; }
        }

        /// <summary>モデル制御 制振アドレス情報</summary>
        public AppAddrInfoEx AddrInfoModelResonance
        {
            get { return this.addrInfoModelResonance; }
            set { this.addrInfoModelResonance = value; }
        }

        /// <summary>モデル制御 開始前の自動判定された反共振周波数</summary>
        public double? AutoModelAntiResoFreq
        {
            get { return this.autoModelAntiResoFreq; }
            set { this.autoModelAntiResoFreq = value; }
        }

        /// <summary>モデル制御 開始前の自動判定された共振周波数</summary>
        public double? AutoModelResoanceFreq
        {
            get { return this.autoModelResonanceFreq; }
            set { this.autoModelResonanceFreq = value; }
        }

        /// <summary>共振、反共振の自動判定結果が存在するか</summary>
        public bool ExistAutoModelResoAntiResoFreq()
        {
            // True only when both frequencies have been set; a single detected value is not
            // enough.
            return AutoModelAntiResoFreq != null && AutoModelResoanceFreq != null;
        }

        /// <summary>検出した共振点リストで行ダブルクリックした際の、カーソル移動処理</summary>
        public void dMeasResoList_CellDoubleClick(
                                                    object sender,
                                                    DataGridViewCellEventArgs e)
        {
            // Clicks on a header row or header column give an index of -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            { return; }

            // The row index is used directly as the index into the detected resonance list, so the
            // grid rows must keep the same order as that list.
            InfoResonanceData data = this.DetectedResonance.Value(e.RowIndex);
            if (data != null)
            {
                // The cursor checkbox is turned on first so that the cursor is shown before it is
                // moved.
                if (!this.dGrpCursor.Checked)
                { this.dGrpCursor.Checked = true; }

                this.SetCursorPosition(data);
            }
        }

        /// <summary>共振点を示す周波数にカーソルを移動する</summary>
        public void SetCursorPosition(InfoResonanceData point)
        {
            this.ctrlGraphOperate.SetCursorPosition(point);
        }

        /// <summary>左移動ボタン押下時のカーソル移動処理</summary>
        public void dMeasResoMoveLeft_Click(
                                                object sender,
                                                System.EventArgs e)
        {
            // 特性が古いためintセットではなくindex演算を外側にだす。
            // 共振－反共振点を通過したら反対の端にカーソルを移動する。
            this.moveCursorNextResonance(curIndex =>
                {
                    // Steps back one point and wraps from the first to the last: with 3 points,
                    // index 0 becomes 2.
                    int index = curIndex - 1;
                    if (index < 0)
                        index = this.DetectedResonance.Count - 1;
                    return index;
                });
        }

        /// <summary>右移動ボタン押下時のカーソル移動処理</summary>
        public void dMeasResoMoveRight_Click(
                                                object sender,
                                                System.EventArgs e)
        {
            // 特性が古いためintセットではなくindex演算を外側にだす。
            // 共振－反共振点を通過したら反対の端にカーソルを移動する。
            this.moveCursorNextResonance(curIndex =>
                {
                    // Steps forward one point and wraps from the last to the first: with 3 points,
                    // index 2 becomes 0.
                    int index = curIndex + 1;
                    if (this.DetectedResonance.Count <= index)
                        index = 0;
                    return index;
                });
        }

        /// <summary>共振、反共振カーソルを移動する</summary>
        private void moveCursorNextResonance(Func<int, int> indexForwarder)
        {
            // The measure tab applies the step function to its current index and returns the point
            // found, or null, in which case the cursor stays where it is.
            InfoResonanceData data = this.tabMeasure.moveCursorNextResonance(indexForwarder);
            if (data != null)
            {
                this.SetCursorPosition(data);
            }
        }

        /// <summary>TabCompareFile のコメントの更新</summary>
        public void UpdateCommentTabCompareFile(string comment, string ctrlNo)
        {
            // Lets the measure side update a comment on the compare-file tab through this
            // container.
            this.tabCompareFile.UpdateComment(comment, ctrlNo);
        }

        /// <summary>軸番号</summary>
        public byte AxisNo
        {
            get { return this.axisNo; }
            set { this.axisNo = value; }
        }

        /// <summary>モデル制御中は書込み禁止</summary>
        public bool AllowParamWrite
        {
            get { return this.allowParamWrite; }
            set { this.allowParamWrite = value; }
        }

        /// <summary>パラメータ読み込み</summary>
        public string ReadParameter(DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500)
        {
            // Delegates to the main form, so NotifyReferenceMainScreen must have run first.
            return frmSysAna.ReadParameter(rec500);
        }

        /// <summary>
        /// モデル制御ページに表示する、周波数リスト
        /// ModelCtrlModelParamManager.GetModelAndFilterFreqRange などを使って設定する。
        /// </summary>
        public List<Graph.GraphAnalysis.FreqMarker> ModelFilterFreqMarkers
        {
            get { return this.modelFilterFreqMarkers; }
            set { this.modelFilterFreqMarkers = value; }
        }

        /// <summary>解析共通検出共振情報の参照を返します。</summary>
        public DetectResonance DetectedResonance
        {
            get { return this.detectedResonance; }
        }

        /// <summary>計測条件</summary>
        public MeasureInfo MeasureInfo
        {
            get { return this.measureInfo; }
            set { this.measureInfo = value; }
        }

        /// <summary>周波数応答測定による共振点自動追跡中か？</summary>
        public bool IsFreqResTuning
        {
            get { return this.isFreqResTuning; }
            set { this.isFreqResTuning = value; }
        }

        /// <summary>閉ループ特性として表示するか否か</summary>
        public bool IsViewClose
        {
            get
            {
                bool isViewClose = false;

                // With no measurement conditions set, the result is open-loop display.
                if (this.MeasureInfo != null)
                {
                    // External closed-loop and current-loop measurements always show closed-loop
                    // curves, whatever the checkbox says.
                    if (this.MeasureInfo.MeasType == SysAna.MeasType.ExtClose ||
                        this.MeasureInfo.MeasType == SysAna.MeasType.CurrentLoop)
                    {
                        isViewClose = true;
                    }
                    else if (this.MeasureInfo.MeasType == SysAna.MeasType.ExtOpen && this.chkCloseGraph.Checked)
                    {
                        isViewClose = true;
                    }
                }

                return isViewClose;
            }
        }

        /// <summary>
        /// モデル制御、共振周波数表示、演算情報表示に利用
        /// </summary>
        public List<SetupSystem.SS06300.LoopMonitor.ExtLoopParamInfo> ExtLoopParamInfos
        {
            get { return this.extLoopParamInfos; }
            set { this.extLoopParamInfos = value; }
        }

        /// <summary>指令ループ監視からの遷移コードがテーブル構造になっているので格納先を整理する</summary>
        static ContainerSystemAnalysis()
        {
            // The static constructor runs once, before the type is first used, so both tables are
            // ready before any instance reads DicAlarmLamp or DicMonitorData.
            dicAlarmLamp = new Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo>()
            {
                { CtrlExtMonitor.IDX_AlarmLamp.lamp1   , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "160" } },
                { CtrlExtMonitor.IDX_AlarmLamp.lamp2, new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "161" } },
                { CtrlExtMonitor.IDX_AlarmLamp.lamp3 , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "162" } },
                { CtrlExtMonitor.IDX_AlarmLamp.lamp4   , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "163" } },
            };

            // The six monitor data slots map to consecutive codes in the same division, in the
            // same order as the enum names.
            dicMonitorData = new Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo>()
            {
                { CtrlExtMonitor.IDX_MonitorData.data1      , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "170" } },
                { CtrlExtMonitor.IDX_MonitorData.data2           , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "171" } },
                { CtrlExtMonitor.IDX_MonitorData.data3      , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "172" } },
                { CtrlExtMonitor.IDX_MonitorData.data4           , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "173" } },
                { CtrlExtMonitor.IDX_MonitorData.data5           , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "174" } },
                { CtrlExtMonitor.IDX_MonitorData.data6          , new CtrlExtMonitor.MdbAppInfo(){ Division = "180", Code = "175" } },
            };
        }

        #endregion メソッド
    }
}
