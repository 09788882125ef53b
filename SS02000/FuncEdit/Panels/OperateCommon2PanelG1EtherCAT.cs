/*
 * Builds a WinForms editor panel with two collapsible groups of device parameters: stop operation
 * and holding brake. Each OnRefreshEditor clears the previous refresh actions and checks, per
 * group, whether any of its address keys qualify. It then binds each edit control to its address
 * through setCommonFuncEditParameter, which hides any control whose address is absent or whose
 * data type does not match. A sub-panel with no bound control is hidden, and each container's
 * height is rebuilt from a 42-pixel base plus its visible sub-panels. Clicking a control's link
 * reads the AppAddrInfo stored in its Tag and shows that parameter's info.
 */
namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using CalvaVik.SetupSystem.SS00001.Extensions;
  using CalvaVik.SetupSystem.SS00001.WinForms;
  using CalvaVik.SetupSystem.SS00020;
  using CalvaVik.SetupSystem.SS00080;
  using CalvaVik.SetupSystem.SS00081;
  using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;

  /// <summary>
  ///  Operateグループ-2 (G1タイプ フルクローズEthrerCAT)
  /// </summary>
  [ToolboxItem(false)]
  class OperateCommon2PanelG1EtherCAT : FuncPanelBase
  {
    //==========================================
    #region クラス定数
    private const int BaseContainerHeight = 42;   // コンテナ領域はパディングがあるので、最小領域より少し大きくする

    #region グループ毎の出力条件一覧
    /// <summary>
    /// Each key pairs a group code with an item code. The control each key feeds is chosen in the
    /// refresh methods below, not by the field name.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DynamicBrake = new ApplicationAddressInfoManager.AppAddrItem("231", "000");
    /// <summary>
    /// Feeds dStopOp_OverTravel, the only control in the over-travel sub-panel.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_OverTravel = new ApplicationAddressInfoManager.AppAddrItem("231", "001");
    /// <summary>
    /// This key and AddrItem_EmergencyStop both feed the force-stop sub-panel, together with the
    /// emergency-stop time.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ForceStop = new ApplicationAddressInfoManager.AppAddrItem("231", "002");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EmergencyStop = new ApplicationAddressInfoManager.AppAddrItem("231", "003");
    /// <summary>
    /// The three brake keys, 011 to 013, appear only in VisibleKeepBrakeCondition and are bound in
    /// refreshGroupKeepBrake.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_KBrakeDelay = new ApplicationAddressInfoManager.AppAddrItem("231", "011");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_KBrakeRelDelay = new ApplicationAddressInfoManager.AppAddrItem("231", "012");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BrakeStartTime = new ApplicationAddressInfoManager.AppAddrItem("231", "013");
    /// <summary>
    /// Both time keys carry no type condition in VisibleStopOperateCondition and are bound with a
    /// null type, so any data type shows them.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SOFFStopTime = new ApplicationAddressInfoManager.AppAddrItem("231", "020");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EmergencyStopTime = new ApplicationAddressInfoManager.AppAddrItem("231", "021");

    /// <summary>
    /// Decides whether the stop-operation container is shown at all, via
    /// CheckVisibleGroupAnyControl. Each key maps to a data-type string, and a null value places no
    /// type condition on that key.
    /// </summary>
    private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleStopOperateCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
      { AddrItem_DynamicBrake, "10" },
      { AddrItem_OverTravel, "10" },
      { AddrItem_ForceStop, "10" },
      { AddrItem_EmergencyStop, "10" },
      { AddrItem_SOFFStopTime, null },
      { AddrItem_EmergencyStopTime, null },
    };
    /// <summary>
    /// Same rule for the holding-brake container. No key carries a type condition here.
    /// </summary>
    private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleKeepBrakeCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
      { AddrItem_KBrakeDelay, null },
      { AddrItem_KBrakeRelDelay, null },
      { AddrItem_BrakeStartTime, null },
    };

    #endregion

    #endregion


    //==========================================
    #region インスタンス変数

    /// <summary>GUI Designer 用</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Holds the explain label and the panel with the expand and collapse buttons.
    /// </summary>
    private System.Windows.Forms.Panel dInformationPanel;
    private System.Windows.Forms.Panel dShowControlPanel;
    private System.Windows.Forms.Button dShowAllCollapse;
    private System.Windows.Forms.Button dShowAllExpand;
    private System.Windows.Forms.Label dExplainLabel;
    /// <summary>
    /// Shown or hidden, and resized, by refreshGroupStopOperate on every refresh. The designer's
    /// FullHeight of 288 is not the height used at run time.
    /// </summary>
    private CalvaVik.SetupSystem.SS00020.CompactableContainer dStopOperateContainer;
    /// <summary>
    /// Framed body of the stop container. It holds the three stop sub-panels.
    /// </summary>
    private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dStopOperateContent;
    /// <summary>
    /// Sub-panels are shown only when at least one of their edit controls binds. Their Height
    /// values come from the resource file.
    /// </summary>
    private System.Windows.Forms.Panel dStopOp_OverTravelPanel;
    private System.Windows.Forms.GroupBox dStopOp_OverTravelGroup;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_OverTravel;
    /// <summary>
    /// Holds three controls, so any one bound address keeps this whole sub-panel shown.
    /// </summary>
    private System.Windows.Forms.Panel dStopOp_ForceStopPanel;
    private System.Windows.Forms.GroupBox dStopOp_ForceStopGroup;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ForceStop;
    /// <summary>
    /// Shown when either the servo-off stop control or the servo-off stop time binds.
    /// </summary>
    private System.Windows.Forms.Panel dStopOp_ServoOffStopPanel;
    private System.Windows.Forms.GroupBox dStopOp_ServoOffStopGroup;
    /// <summary>
    /// Bound to AddrItem_DynamicBrake, not to a key named after this field.
    /// </summary>
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ServoOffStop;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ServoOffStopTime;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_EmergencyStopTime;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_EmergencyStop;
    /// <summary>
    /// Sized by refreshGroupKeepBrake in the same way as the stop container. Its designer
    /// FullHeight is 760.
    /// </summary>
    private CalvaVik.SetupSystem.SS00020.CompactableContainer dKeepBrakeContainer;
    private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dKeepBrakeContent;
    /// <summary>
    /// Holds the release-delay and start-time controls and their explanation image.
    /// </summary>
    private System.Windows.Forms.Panel dKeepBrake_WorkPanel;
    private System.Windows.Forms.GroupBox dKeepBrake_WorkGroup;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Work_Start;
    /// <summary>
    /// Holds only dKeepBrake_Release_Delay, which is bound to AddrItem_KBrakeDelay, plus a margin
    /// and an image.
    /// </summary>
    private System.Windows.Forms.Panel dKeepBrake_ReleasePanel;
    private System.Windows.Forms.GroupBox dKeepBrake_ReleaseGroup;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Release_Delay;
    /// <summary>
    /// Explanation images are never touched in code. They appear and disappear with the sub-panel
    /// that contains them.
    /// </summary>
    private System.Windows.Forms.PictureBox dKeepBrake_Release_ExplainImage;
    private System.Windows.Forms.PictureBox dKeepBrake_Work_ExplainImage;
    /// <summary>
    /// Layout-only spacer. No code beyond InitializeComponent refers to it.
    /// </summary>
    private System.Windows.Forms.Panel dMarginPanel;
    private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Work_ReleaseDelay;
    private System.Windows.Forms.Panel dMarginPanel3;
    private System.Windows.Forms.Panel dMarginPanel2;

    #region ユーザー提供フィールド →変更の際GUIデザイナに書かれるので注意してください。
    #endregion

    #endregion

    /// <summary>OperateCommon2Panelのコンストラクタ</summary>
    /// <param name="editorHost">エディターホストサービスのインスタンス</param>
    public OperateCommon2PanelG1EtherCAT(IParameterEditHost editorHost)
      : base(editorHost)
    {
      // Handlers are attached only after InitializeComponent because the buttons do not exist
      // before it runs.
      InitializeComponent();
      // Expand passes true and collapse passes false to the same method, so the two buttons differ
      // only in that flag.
      this.dShowAllExpand.Click += (s, a) => SetAllContainerExpandState(true);
      this.dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);
    }

    #region フォームイベント
    /// <summary>
    /// Shared link handler for every edit control set up through initEditControl.
    /// </summary>
    private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // This is a hard cast, so a sender that is not a Control throws instead of being ignored.
      Control targetSender = (Control)sender;
      // initEditControl stores the AppAddrInfo in the edit control's Tag, so the sender must sit
      // exactly two levels below that control. Any other Tag makes the cast yield null, and the
      // click is ignored.
      ApplicationAddressInfoManager.AppAddrInfo info = targetSender.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
      if (info != null)
      {
        // The lookup uses the same AppAddrInfo the control was bound with, so the info shown
        // belongs to the clicked control.
        DSParameter.TBL_ParameterInfoRow paramInfoRow = this.GetParamInfo(info);
        this.ShowParameterInfo(paramInfoRow);
      }
    }
    #endregion

    #region FuncPanelBase抽象メソッドの実装

    /// <summary>コントロールグループに紐づく設定を反映する</summary>
    /// <returns>※現在未使用 : OnRefreshEditor呼び出し後は必ず画面全体が再描画されるので、コンテナの格納状態を保持するため、trueを返す。</returns>
    protected override bool OnRefreshEditor()
    {
      // Clear the actions registered on the previous refresh so they do not pile up when the
      // editor is refreshed again.
      this.ClearRefreshAction();
      if (this.ParameterEditInfo == null)
      {
        // With no edit info there is nothing to bind, and both containers keep their current
        // state.
        return false;
      }
      // Set before any registration so that each action registered below also runs once
      // immediately.
      this.ExecRefreshActionOnRegist = true;

      // Declared outside the using block so the value survives the block and the end of layout
      // suspension.
      bool result;
      // Layout is suspended while visibility and heights change, so the panel lays out once at the
      // end.
      using (LayoutSuspender suspender = new LayoutSuspender(this))
      {
        // After both groups, result is true when at least one of the two containers is visible.
        result = false;
        // コンテナの有効無効化
        result |= this.refreshGroupStopOperate();
        // Uses |= rather than || so the brake group is always refreshed, even when the stop group
        // is already visible.
        result |= this.refreshGroupKeepBrake();
      }
      // Returns false when both containers are hidden, for example when no key of either condition
      // table qualifies.
      return result;
    }
    #endregion

    #region コントロール初期化処理
    /// <summary>コントロールグループ：出力条件のコントロール初期化</summary>
    private bool refreshGroupStopOperate()
    {
      // Start at the bare container height and add the height of each visible sub-panel. For
      // example, 42 plus one visible panel 100 high gives 142.
      int height = BaseContainerHeight;
      bool stopOpVisible = this.CheckVisibleGroupAnyControl(VisibleStopOperateCondition);
      // Hidden when no key in VisibleStopOperateCondition qualifies. The height below is still
      // reset to 42.
      this.dStopOperateContainer.Visible = stopOpVisible;
      // If every sub-panel ends up hidden below, the container stays visible at the bare 42
      // height.
      if (stopOpVisible == true)
      {
        // riseAnyName becomes true if at least one control in the current sub-panel is shown. That
        // sub-panel is hidden when none are.
        bool riseAnyName = false;
        bool setResult = false;
        riseAnyName = false;
        // Table-type items are shown only when the address reports the decimal display type.
        // Otherwise the control stays hidden.
        setResult = this.setCommonFuncEditParameter(AddrItem_DynamicBrake, this.dStopOp_ServoOffStop, ParamDispDataType_Decimal);
        if (setResult == true) { riseAnyName = true; }
        setResult = this.setCommonFuncEditParameter(AddrItem_SOFFStopTime, this.dStopOp_ServoOffStopTime, null);
        if (setResult == true) { riseAnyName = true; }
        // Example: AddrItem_DynamicBrake fails the type check but AddrItem_SOFFStopTime binds, so
        // riseAnyName is true and this sub-panel shows with only the time control.
        this.dStopOp_ServoOffStopPanel.Visible = riseAnyName;
        if (riseAnyName == true)
        {
          // The panel's current Height is added as it is. Hidden controls inside the panel do not
          // reduce the amount added.
          height += this.dStopOp_ServoOffStopPanel.Height;
        }

        // Reset before each sub-panel so the previous sub-panel's result does not carry over.
        riseAnyName = false;
        setResult = this.setCommonFuncEditParameter(AddrItem_ForceStop, this.dStopOp_ForceStop, ParamDispDataType_Decimal);
        if (setResult == true) { riseAnyName = true; }
        setResult = this.setCommonFuncEditParameter(AddrItem_EmergencyStop, this.dStopOp_EmergencyStop, ParamDispDataType_Decimal);
        if (setResult == true) { riseAnyName = true; }
        // A null type skips the data-type check, so any type is accepted.
        setResult = this.setCommonFuncEditParameter(AddrItem_EmergencyStopTime, this.dStopOp_EmergencyStopTime, null);
        if (setResult == true) { riseAnyName = true; }
        // Example: only the emergency-stop time binds, so the panel is shown and its full Height
        // is added even though two of its three controls are hidden.
        this.dStopOp_ForceStopPanel.Visible = riseAnyName;
        if (riseAnyName == true)
        {
          height += this.dStopOp_ForceStopPanel.Height;
        }

        riseAnyName = false;
        // The sum does not depend on the order in which the three sub-panels are checked. Screen
        // order is set by the designer.
        setResult = this.setCommonFuncEditParameter(AddrItem_OverTravel, this.dStopOp_OverTravel, ParamDispDataType_Decimal);
        if (setResult == true) { riseAnyName = true; }
        this.dStopOp_OverTravelPanel.Visible = riseAnyName;
        if (riseAnyName == true)
        {
          height += this.dStopOp_OverTravelPanel.Height;
        }
      }
      // Sized to fit the visible items, so hidden sub-panels leave no blank space.
      this.dStopOperateContainer.Height = height;
      // The value tells OnRefreshEditor whether this container is visible, not whether any control
      // bound.
      return stopOpVisible;
    }

    /// <summary>コントロールグループ：ブレーキのコントロール初期化</summary>
    private bool refreshGroupKeepBrake()
    {
      // Same sizing rule as the stop group: 42 plus each visible sub-panel.
      int height = BaseContainerHeight;
      bool keepBrakeVisible = this.CheckVisibleGroupAnyControl(VisibleKeepBrakeCondition);
      // Visibility is set before the controls are bound. When it is false, the bindings from the
      // last refresh are not cleared and the controls keep their old Visible state inside the
      // hidden container.
      this.dKeepBrakeContainer.Visible = keepBrakeVisible;
      if (keepBrakeVisible == true)
      {
        bool riseAnyName = false;
        bool setResult = false;
        riseAnyName = false;
        // AddrItem_KBrakeDelay feeds the release sub-panel's control. The field names do not line
        // up with the key names here.
        setResult = this.setCommonFuncEditParameter(AddrItem_KBrakeDelay, this.dKeepBrake_Release_Delay, null);
        if (setResult == true) { riseAnyName = true; }
        this.dKeepBrake_ReleasePanel.Visible = riseAnyName;
        if (riseAnyName == true)
        {
          height += this.dKeepBrake_ReleasePanel.Height;
        }

        riseAnyName = false;
        // AddrItem_KBrakeRelDelay feeds the work sub-panel, together with the brake start time.
        setResult = this.setCommonFuncEditParameter(AddrItem_KBrakeRelDelay, this.dKeepBrake_Work_ReleaseDelay, null);
        if (setResult == true) { riseAnyName = true; }
        setResult = this.setCommonFuncEditParameter(AddrItem_BrakeStartTime, this.dKeepBrake_Work_Start, null);
        if (setResult == true) { riseAnyName = true; }
        this.dKeepBrake_WorkPanel.Visible = riseAnyName;
        if (riseAnyName == true)
        {
          height += this.dKeepBrake_WorkPanel.Height;
        }
      }

      // Set even when the container is hidden, so its stored height never reflects a stale
      // sub-panel sum.
      this.dKeepBrakeContainer.Height = height;
      return keepBrakeVisible;
    }

    /// <summary>各アドレスに対応したコントロールの初期化処理(基本形)</summary>
    /// <param name="addrInfoItem">取得する編集情報のアドレスキー</param>
    /// <param name="settingCtrl">表示に使用するコントロール</param>
    /// <param name="checkDataType">想定するデータ型</param>
    /// <returns>true:設定されたコントロールが表示される</returns>
    private bool setCommonFuncEditParameter(ApplicationAddressInfoManager.AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType)
    {
      // Assumes ParameterEditInfo is non-null, which OnRefreshEditor checks before calling the
      // refresh methods.
      ApplicationAddressInfoManager infoManager = this.ParameterEditInfo.AddressInfo;
      // One lookup per control on every refresh. Nothing is cached between refreshes.
      ApplicationAddressInfoManager.AppAddrInfo addrInfo = infoManager.GetValue(addrInfoItem);
      // Stays false on a missing address or a type mismatch, and both cases hide the control
      // below.
      bool rsult = false;
      // An address the connected device does not define returns null, and its control is hidden.
      if (addrInfo != null)
      {
        // A null or empty checkDataType accepts any data type. Otherwise the type must match
        // exactly.
        if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType)
        {
          // Every control here is editable (viewOnly false) and takes its caption from the
          // parameter table (addSymbol true).
          this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
          // The refresh action is registered per refresh and is cleared by ClearRefreshAction at
          // the next OnRefreshEditor.
          this.RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
          // Widths are reapplied on each bind and override the designer values. For example,
          // dStopOp_ForceStop's designer WidthValue of 320 becomes 330.
          this.setWidthForCommon2Panel(settingCtrl);
          rsult = true;
        }
      }
      // The control is always hidden when no address was bound, so stale content from an earlier
      // device is not left visible.
      settingCtrl.Visible = rsult;
      // The caller ORs this value into riseAnyName to decide whether the sub-panel is shown.
      return rsult;
    }

    /// <summary>コントロールの項目表示を行うための調整をする</summary>
    /// <param name="settingCtrl">設定するコントロール</param>
    private void setWidthForCommon2Panel(CtrlParameterFuncEdit settingCtrl)
    {
      // Widths depend on the display kind set on the control in the designer.
      switch (settingCtrl.VisibleParameter)
      {
        // The Table kind gives the value area the unit column's space: 330 + 240 + 0 = 570,
        // matching the controls' minimum width of 570.
        case CtrlParameterFuncEdit.ParameterKind.Table:
          // 数値入力欄を狭くする
          settingCtrl.WidthValue = 330;
          // The 240 name width is the same in both branches, so only the value and unit widths
          // change.
          settingCtrl.WidthParameterName = 240;
          settingCtrl.WidthUnit = 0;
          break;
        case CtrlParameterFuncEdit.ParameterKind.Number:
        case CtrlParameterFuncEdit.ParameterKind.String:
        // Number, String and any other kind use 160 + 240 + 80 = 480.
        default:
          // Number controls are designed with value 120 and unit 85. Once bound they become 160
          // and 80, so the total is 480 instead of 445.
          settingCtrl.WidthValue = 160;
          settingCtrl.WidthParameterName = 240;
          settingCtrl.WidthUnit = 80;
          break;
      }
    }

    /// <summary>コントロールの初期化処理</summary>
    /// <param name="addrInfo">取得する編集情報のアドレスキー</param>
    /// <param name="editCtrl">表示に使用するコントロール</param>
    /// <param name="viewOnly">参照のみ</param>
    /// <param name="linkClickHandler">リンクラベルのイベントハンドラ</param>
    /// <param name="addSymbol">コントロールにシンボルを登録するか</param>
    private void initEditControl(
      ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl,
      bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
    {
      // The common init runs before Tag and name are set, so anything it assigns to those is
      // overwritten here.
      editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
      // commonFuncEditLinkClicked reads this Tag to find the parameter.
      editCtrl.Tag = addrInfo;
      // The only call passes true. If false were passed, the designer's "[NotShow]" caption would
      // stay on screen.
      if (addSymbol)
      {
        // Replaces the "[NotShow]" designer placeholder with the caption from the parameter table.
        editCtrl.ParameterName = this.GetParameterCaption(this.GetParamInfo(addrInfo));
      }
    }
    #endregion

    #region コードの自動生成でコードが書かれる場所

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      // components may be null when the designer added no components that need it.
      if (disposing && (this.components != null))
      {
        // Releases the components the designer registered. Child controls are disposed through the
        // base Dispose.
        this.components.Dispose();
      }
      // Always called, even when disposing is false, so the base class runs its own cleanup on
      // both paths.
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon2PanelG1EtherCAT));
      this.dStopOperateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dStopOperateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dStopOp_OverTravelPanel = new System.Windows.Forms.Panel();
      this.dStopOp_OverTravelGroup = new System.Windows.Forms.GroupBox();
      this.dStopOp_OverTravel = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dStopOp_ForceStopPanel = new System.Windows.Forms.Panel();
      this.dStopOp_ForceStopGroup = new System.Windows.Forms.GroupBox();
      this.dStopOp_EmergencyStop = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dStopOp_EmergencyStopTime = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dStopOp_ForceStop = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dStopOp_ServoOffStopPanel = new System.Windows.Forms.Panel();
      this.dStopOp_ServoOffStopGroup = new System.Windows.Forms.GroupBox();
      this.dStopOp_ServoOffStopTime = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dStopOp_ServoOffStop = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dKeepBrakeContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dKeepBrakeContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dKeepBrake_WorkPanel = new System.Windows.Forms.Panel();
      this.dKeepBrake_WorkGroup = new System.Windows.Forms.GroupBox();
      this.dKeepBrake_Work_Start = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dKeepBrake_Work_ReleaseDelay = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dMarginPanel3 = new System.Windows.Forms.Panel();
      this.dKeepBrake_Work_ExplainImage = new System.Windows.Forms.PictureBox();
      this.dKeepBrake_ReleasePanel = new System.Windows.Forms.Panel();
      this.dKeepBrake_ReleaseGroup = new System.Windows.Forms.GroupBox();
      this.dKeepBrake_Release_Delay = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
      this.dMarginPanel2 = new System.Windows.Forms.Panel();
      this.dKeepBrake_Release_ExplainImage = new System.Windows.Forms.PictureBox();
      this.dInformationPanel = new System.Windows.Forms.Panel();
      this.dShowControlPanel = new System.Windows.Forms.Panel();
      this.dShowAllCollapse = new System.Windows.Forms.Button();
      this.dShowAllExpand = new System.Windows.Forms.Button();
      this.dExplainLabel = new System.Windows.Forms.Label();
      this.dMarginPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.dStopOperateContainer)).BeginInit();
      this.dStopOperateContainer.ContainerPanel.SuspendLayout();
      this.dStopOperateContainer.SuspendLayout();
      this.dStopOperateContent.SuspendLayout();
      this.dStopOp_OverTravelPanel.SuspendLayout();
      this.dStopOp_OverTravelGroup.SuspendLayout();
      this.dStopOp_ForceStopPanel.SuspendLayout();
      this.dStopOp_ForceStopGroup.SuspendLayout();
      this.dStopOp_ServoOffStopPanel.SuspendLayout();
      this.dStopOp_ServoOffStopGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrakeContainer)).BeginInit();
      this.dKeepBrakeContainer.ContainerPanel.SuspendLayout();
      this.dKeepBrakeContainer.SuspendLayout();
      this.dKeepBrakeContent.SuspendLayout();
      this.dKeepBrake_WorkPanel.SuspendLayout();
      this.dKeepBrake_WorkGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Work_ExplainImage)).BeginInit();
      this.dKeepBrake_ReleasePanel.SuspendLayout();
      this.dKeepBrake_ReleaseGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Release_ExplainImage)).BeginInit();
      this.dInformationPanel.SuspendLayout();
      this.dShowControlPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dStopOperateContainer
      // 
      this.dStopOperateContainer.AccessibleDescription = null;
      this.dStopOperateContainer.AccessibleName = null;
      resources.ApplyResources(this.dStopOperateContainer, "dStopOperateContainer");
      this.dStopOperateContainer.BackgroundImage = null;
      // 
      // dStopOperateContainer.ContainerPanel
      // 
      this.dStopOperateContainer.ContainerPanel.AccessibleDescription = null;
      this.dStopOperateContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dStopOperateContainer.ContainerPanel, "dStopOperateContainer.ContainerPanel");
      this.dStopOperateContainer.ContainerPanel.BackgroundImage = null;
      this.dStopOperateContainer.ContainerPanel.Controls.Add(this.dStopOperateContent);
      this.dStopOperateContainer.ContainerPanel.Font = null;
      this.dStopOperateContainer.Font = null;
      this.dStopOperateContainer.FullHeight = 288;
      this.dStopOperateContainer.FullSize = new System.Drawing.Size(600, 288);
      this.dStopOperateContainer.FullWidth = 600;
      this.dStopOperateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dStopOperateContainer.HeaderBackGradient = true;
      this.dStopOperateContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dStopOperateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.dStopOperateContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
      this.dStopOperateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dStopOperateContainer.Name = "dStopOperateContainer";
      // 
      // dStopOperateContent
      // 
      this.dStopOperateContent.AccessibleDescription = null;
      this.dStopOperateContent.AccessibleName = null;
      resources.ApplyResources(this.dStopOperateContent, "dStopOperateContent");
      this.dStopOperateContent.BackgroundImage = null;
      this.dStopOperateContent.Controls.Add(this.dStopOp_OverTravelPanel);
      this.dStopOperateContent.Controls.Add(this.dStopOp_ForceStopPanel);
      this.dStopOperateContent.Controls.Add(this.dStopOp_ServoOffStopPanel);
      this.dStopOperateContent.Font = null;
      this.dStopOperateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dStopOperateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dStopOperateContent.FrameWidth = 4;
      this.dStopOperateContent.Name = "dStopOperateContent";
      this.dStopOperateContent.TitleText = null;
      // 
      // dStopOp_OverTravelPanel
      // 
      this.dStopOp_OverTravelPanel.AccessibleDescription = null;
      this.dStopOp_OverTravelPanel.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_OverTravelPanel, "dStopOp_OverTravelPanel");
      this.dStopOp_OverTravelPanel.BackgroundImage = null;
      this.dStopOp_OverTravelPanel.Controls.Add(this.dStopOp_OverTravelGroup);
      this.dStopOp_OverTravelPanel.Font = null;
      this.dStopOp_OverTravelPanel.Name = "dStopOp_OverTravelPanel";
      // 
      // dStopOp_OverTravelGroup
      // 
      this.dStopOp_OverTravelGroup.AccessibleDescription = null;
      this.dStopOp_OverTravelGroup.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_OverTravelGroup, "dStopOp_OverTravelGroup");
      this.dStopOp_OverTravelGroup.BackgroundImage = null;
      this.dStopOp_OverTravelGroup.Controls.Add(this.dStopOp_OverTravel);
      this.dStopOp_OverTravelGroup.Font = null;
      this.dStopOp_OverTravelGroup.Name = "dStopOp_OverTravelGroup";
      this.dStopOp_OverTravelGroup.TabStop = false;
      // 
      // dStopOp_OverTravel
      // 
      this.dStopOp_OverTravel.AccessibleDescription = null;
      this.dStopOp_OverTravel.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_OverTravel, "dStopOp_OverTravel");
      this.dStopOp_OverTravel.BackgroundImage = null;
      this.dStopOp_OverTravel.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_OverTravel.DecimalPlaces = 0;
      this.dStopOp_OverTravel.Font = null;
      this.dStopOp_OverTravel.IsHexData = true;
      this.dStopOp_OverTravel.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_OverTravel.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_OverTravel.LinkEnabled = true;
      this.dStopOp_OverTravel.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_OverTravel.Name = "dStopOp_OverTravel";
      this.dStopOp_OverTravel.ParameterName = "[NotShow] Over Travel";
      this.dStopOp_OverTravel.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_OverTravel.RangeText = "";
      this.dStopOp_OverTravel.ReadOnly = false;
      this.dStopOp_OverTravel.Unit = "";
      this.dStopOp_OverTravel.Value = null;
      this.dStopOp_OverTravel.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
      this.dStopOp_OverTravel.WidthParameterName = 240;
      this.dStopOp_OverTravel.WidthUnit = 0;
      this.dStopOp_OverTravel.WidthValue = 330;
      // 
      // dStopOp_ForceStopPanel
      // 
      this.dStopOp_ForceStopPanel.AccessibleDescription = null;
      this.dStopOp_ForceStopPanel.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ForceStopPanel, "dStopOp_ForceStopPanel");
      this.dStopOp_ForceStopPanel.BackgroundImage = null;
      this.dStopOp_ForceStopPanel.Controls.Add(this.dStopOp_ForceStopGroup);
      this.dStopOp_ForceStopPanel.Font = null;
      this.dStopOp_ForceStopPanel.Name = "dStopOp_ForceStopPanel";
      // 
      // dStopOp_ForceStopGroup
      // 
      this.dStopOp_ForceStopGroup.AccessibleDescription = null;
      this.dStopOp_ForceStopGroup.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ForceStopGroup, "dStopOp_ForceStopGroup");
      this.dStopOp_ForceStopGroup.BackgroundImage = null;
      this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStop);
      this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopTime);
      this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_ForceStop);
      this.dStopOp_ForceStopGroup.Font = null;
      this.dStopOp_ForceStopGroup.Name = "dStopOp_ForceStopGroup";
      this.dStopOp_ForceStopGroup.TabStop = false;
      // 
      // dStopOp_EmergencyStop
      // 
      this.dStopOp_EmergencyStop.AccessibleDescription = null;
      this.dStopOp_EmergencyStop.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_EmergencyStop, "dStopOp_EmergencyStop");
      this.dStopOp_EmergencyStop.BackgroundImage = null;
      this.dStopOp_EmergencyStop.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_EmergencyStop.DecimalPlaces = 0;
      this.dStopOp_EmergencyStop.Font = null;
      this.dStopOp_EmergencyStop.IsHexData = true;
      this.dStopOp_EmergencyStop.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_EmergencyStop.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_EmergencyStop.LinkEnabled = true;
      this.dStopOp_EmergencyStop.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_EmergencyStop.Name = "dStopOp_EmergencyStop";
      this.dStopOp_EmergencyStop.ParameterName = "[NotShow] Emergency Stop Condition";
      this.dStopOp_EmergencyStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_EmergencyStop.RangeText = "";
      this.dStopOp_EmergencyStop.ReadOnly = false;
      this.dStopOp_EmergencyStop.Unit = "";
      this.dStopOp_EmergencyStop.Value = null;
      this.dStopOp_EmergencyStop.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
      this.dStopOp_EmergencyStop.WidthParameterName = 240;
      this.dStopOp_EmergencyStop.WidthUnit = 0;
      this.dStopOp_EmergencyStop.WidthValue = 330;
      // 
      // dStopOp_EmergencyStopTime
      // 
      this.dStopOp_EmergencyStopTime.AccessibleDescription = null;
      this.dStopOp_EmergencyStopTime.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_EmergencyStopTime, "dStopOp_EmergencyStopTime");
      this.dStopOp_EmergencyStopTime.BackgroundImage = null;
      this.dStopOp_EmergencyStopTime.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_EmergencyStopTime.DecimalPlaces = 0;
      this.dStopOp_EmergencyStopTime.Font = null;
      this.dStopOp_EmergencyStopTime.IsHexData = false;
      this.dStopOp_EmergencyStopTime.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_EmergencyStopTime.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_EmergencyStopTime.LinkEnabled = true;
      this.dStopOp_EmergencyStopTime.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_EmergencyStopTime.Name = "dStopOp_EmergencyStopTime";
      this.dStopOp_EmergencyStopTime.ParameterName = "[NotShow] Emergency Stop Time";
      this.dStopOp_EmergencyStopTime.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_EmergencyStopTime.RangeText = "(Min - Max)";
      this.dStopOp_EmergencyStopTime.ReadOnly = false;
      this.dStopOp_EmergencyStopTime.Unit = "[Pulse]";
      this.dStopOp_EmergencyStopTime.Value = null;
      this.dStopOp_EmergencyStopTime.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
      this.dStopOp_EmergencyStopTime.WidthParameterName = 240;
      this.dStopOp_EmergencyStopTime.WidthUnit = 85;
      this.dStopOp_EmergencyStopTime.WidthValue = 120;
      // 
      // dStopOp_ForceStop
      // 
      this.dStopOp_ForceStop.AccessibleDescription = null;
      this.dStopOp_ForceStop.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ForceStop, "dStopOp_ForceStop");
      this.dStopOp_ForceStop.BackgroundImage = null;
      this.dStopOp_ForceStop.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_ForceStop.DecimalPlaces = 0;
      this.dStopOp_ForceStop.Font = null;
      this.dStopOp_ForceStop.IsHexData = true;
      this.dStopOp_ForceStop.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ForceStop.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ForceStop.LinkEnabled = true;
      this.dStopOp_ForceStop.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_ForceStop.Name = "dStopOp_ForceStop";
      this.dStopOp_ForceStop.ParameterName = "[NotShow] Force Stop";
      this.dStopOp_ForceStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_ForceStop.RangeText = "";
      this.dStopOp_ForceStop.ReadOnly = false;
      this.dStopOp_ForceStop.Unit = "";
      this.dStopOp_ForceStop.Value = null;
      this.dStopOp_ForceStop.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
      this.dStopOp_ForceStop.WidthParameterName = 240;
      this.dStopOp_ForceStop.WidthUnit = 0;
      this.dStopOp_ForceStop.WidthValue = 320;
      // 
      // dStopOp_ServoOffStopPanel
      // 
      this.dStopOp_ServoOffStopPanel.AccessibleDescription = null;
      this.dStopOp_ServoOffStopPanel.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ServoOffStopPanel, "dStopOp_ServoOffStopPanel");
      this.dStopOp_ServoOffStopPanel.BackgroundImage = null;
      this.dStopOp_ServoOffStopPanel.Controls.Add(this.dStopOp_ServoOffStopGroup);
      this.dStopOp_ServoOffStopPanel.Font = null;
      this.dStopOp_ServoOffStopPanel.Name = "dStopOp_ServoOffStopPanel";
      // 
      // dStopOp_ServoOffStopGroup
      // 
      this.dStopOp_ServoOffStopGroup.AccessibleDescription = null;
      this.dStopOp_ServoOffStopGroup.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ServoOffStopGroup, "dStopOp_ServoOffStopGroup");
      this.dStopOp_ServoOffStopGroup.BackgroundImage = null;
      this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopTime);
      this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStop);
      this.dStopOp_ServoOffStopGroup.Font = null;
      this.dStopOp_ServoOffStopGroup.Name = "dStopOp_ServoOffStopGroup";
      this.dStopOp_ServoOffStopGroup.TabStop = false;
      // 
      // dStopOp_ServoOffStopTime
      // 
      this.dStopOp_ServoOffStopTime.AccessibleDescription = null;
      this.dStopOp_ServoOffStopTime.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ServoOffStopTime, "dStopOp_ServoOffStopTime");
      this.dStopOp_ServoOffStopTime.BackgroundImage = null;
      this.dStopOp_ServoOffStopTime.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_ServoOffStopTime.DecimalPlaces = 0;
      this.dStopOp_ServoOffStopTime.Font = null;
      this.dStopOp_ServoOffStopTime.IsHexData = false;
      this.dStopOp_ServoOffStopTime.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ServoOffStopTime.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ServoOffStopTime.LinkEnabled = true;
      this.dStopOp_ServoOffStopTime.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_ServoOffStopTime.Name = "dStopOp_ServoOffStopTime";
      this.dStopOp_ServoOffStopTime.ParameterName = "[NotShow] ServoOff Stop Time";
      this.dStopOp_ServoOffStopTime.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_ServoOffStopTime.RangeText = "(Min - Max)";
      this.dStopOp_ServoOffStopTime.ReadOnly = false;
      this.dStopOp_ServoOffStopTime.Unit = "[Pulse]";
      this.dStopOp_ServoOffStopTime.Value = null;
      this.dStopOp_ServoOffStopTime.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
      this.dStopOp_ServoOffStopTime.WidthParameterName = 240;
      this.dStopOp_ServoOffStopTime.WidthUnit = 85;
      this.dStopOp_ServoOffStopTime.WidthValue = 120;
      // 
      // dStopOp_ServoOffStop
      // 
      this.dStopOp_ServoOffStop.AccessibleDescription = null;
      this.dStopOp_ServoOffStop.AccessibleName = null;
      resources.ApplyResources(this.dStopOp_ServoOffStop, "dStopOp_ServoOffStop");
      this.dStopOp_ServoOffStop.BackgroundImage = null;
      this.dStopOp_ServoOffStop.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dStopOp_ServoOffStop.DecimalPlaces = 0;
      this.dStopOp_ServoOffStop.Font = null;
      this.dStopOp_ServoOffStop.IsHexData = true;
      this.dStopOp_ServoOffStop.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ServoOffStop.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dStopOp_ServoOffStop.LinkEnabled = true;
      this.dStopOp_ServoOffStop.MinimumSize = new System.Drawing.Size(570, 0);
      this.dStopOp_ServoOffStop.Name = "dStopOp_ServoOffStop";
      this.dStopOp_ServoOffStop.ParameterName = "[NotShow] ServoOff Stop Operate";
      this.dStopOp_ServoOffStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dStopOp_ServoOffStop.RangeText = "";
      this.dStopOp_ServoOffStop.ReadOnly = false;
      this.dStopOp_ServoOffStop.Unit = "";
      this.dStopOp_ServoOffStop.Value = null;
      this.dStopOp_ServoOffStop.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
      this.dStopOp_ServoOffStop.WidthParameterName = 240;
      this.dStopOp_ServoOffStop.WidthUnit = 0;
      this.dStopOp_ServoOffStop.WidthValue = 330;
      // 
      // dKeepBrakeContainer
      // 
      this.dKeepBrakeContainer.AccessibleDescription = null;
      this.dKeepBrakeContainer.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrakeContainer, "dKeepBrakeContainer");
      this.dKeepBrakeContainer.BackgroundImage = null;
      // 
      // dKeepBrakeContainer.ContainerPanel
      // 
      this.dKeepBrakeContainer.ContainerPanel.AccessibleDescription = null;
      this.dKeepBrakeContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrakeContainer.ContainerPanel, "dKeepBrakeContainer.ContainerPanel");
      this.dKeepBrakeContainer.ContainerPanel.BackgroundImage = null;
      this.dKeepBrakeContainer.ContainerPanel.Controls.Add(this.dKeepBrakeContent);
      this.dKeepBrakeContainer.ContainerPanel.Font = null;
      this.dKeepBrakeContainer.Font = null;
      this.dKeepBrakeContainer.FullHeight = 760;
      this.dKeepBrakeContainer.FullSize = new System.Drawing.Size(600, 760);
      this.dKeepBrakeContainer.FullWidth = 600;
      this.dKeepBrakeContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dKeepBrakeContainer.HeaderBackGradient = true;
      this.dKeepBrakeContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dKeepBrakeContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.dKeepBrakeContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
      this.dKeepBrakeContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dKeepBrakeContainer.Name = "dKeepBrakeContainer";
      // 
      // dKeepBrakeContent
      // 
      this.dKeepBrakeContent.AccessibleDescription = null;
      this.dKeepBrakeContent.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrakeContent, "dKeepBrakeContent");
      this.dKeepBrakeContent.BackgroundImage = null;
      this.dKeepBrakeContent.Controls.Add(this.dKeepBrake_WorkPanel);
      this.dKeepBrakeContent.Controls.Add(this.dKeepBrake_ReleasePanel);
      this.dKeepBrakeContent.Font = null;
      this.dKeepBrakeContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dKeepBrakeContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dKeepBrakeContent.FrameWidth = 4;
      this.dKeepBrakeContent.Name = "dKeepBrakeContent";
      this.dKeepBrakeContent.TitleText = null;
      // 
      // dKeepBrake_WorkPanel
      // 
      this.dKeepBrake_WorkPanel.AccessibleDescription = null;
      this.dKeepBrake_WorkPanel.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_WorkPanel, "dKeepBrake_WorkPanel");
      this.dKeepBrake_WorkPanel.BackgroundImage = null;
      this.dKeepBrake_WorkPanel.Controls.Add(this.dKeepBrake_WorkGroup);
      this.dKeepBrake_WorkPanel.Font = null;
      this.dKeepBrake_WorkPanel.Name = "dKeepBrake_WorkPanel";
      // 
      // dKeepBrake_WorkGroup
      // 
      this.dKeepBrake_WorkGroup.AccessibleDescription = null;
      this.dKeepBrake_WorkGroup.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_WorkGroup, "dKeepBrake_WorkGroup");
      this.dKeepBrake_WorkGroup.BackgroundImage = null;
      this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_Start);
      this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ReleaseDelay);
      this.dKeepBrake_WorkGroup.Controls.Add(this.dMarginPanel3);
      this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ExplainImage);
      this.dKeepBrake_WorkGroup.Font = null;
      this.dKeepBrake_WorkGroup.Name = "dKeepBrake_WorkGroup";
      this.dKeepBrake_WorkGroup.TabStop = false;
      // 
      // dKeepBrake_Work_Start
      // 
      this.dKeepBrake_Work_Start.AccessibleDescription = null;
      this.dKeepBrake_Work_Start.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_Work_Start, "dKeepBrake_Work_Start");
      this.dKeepBrake_Work_Start.BackgroundImage = null;
      this.dKeepBrake_Work_Start.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dKeepBrake_Work_Start.DecimalPlaces = 0;
      this.dKeepBrake_Work_Start.Font = null;
      this.dKeepBrake_Work_Start.IsHexData = false;
      this.dKeepBrake_Work_Start.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Work_Start.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Work_Start.LinkEnabled = true;
      this.dKeepBrake_Work_Start.MinimumSize = new System.Drawing.Size(570, 0);
      this.dKeepBrake_Work_Start.Name = "dKeepBrake_Work_Start";
      this.dKeepBrake_Work_Start.ParameterName = "[NotShow] Brake Start Time";
      this.dKeepBrake_Work_Start.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dKeepBrake_Work_Start.RangeText = "(Min - Max)";
      this.dKeepBrake_Work_Start.ReadOnly = false;
      this.dKeepBrake_Work_Start.Unit = "[Pulse]";
      this.dKeepBrake_Work_Start.Value = null;
      this.dKeepBrake_Work_Start.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
      this.dKeepBrake_Work_Start.WidthParameterName = 240;
      this.dKeepBrake_Work_Start.WidthUnit = 85;
      this.dKeepBrake_Work_Start.WidthValue = 120;
      // 
      // dKeepBrake_Work_ReleaseDelay
      // 
      this.dKeepBrake_Work_ReleaseDelay.AccessibleDescription = null;
      this.dKeepBrake_Work_ReleaseDelay.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_Work_ReleaseDelay, "dKeepBrake_Work_ReleaseDelay");
      this.dKeepBrake_Work_ReleaseDelay.BackgroundImage = null;
      this.dKeepBrake_Work_ReleaseDelay.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dKeepBrake_Work_ReleaseDelay.DecimalPlaces = 0;
      this.dKeepBrake_Work_ReleaseDelay.Font = null;
      this.dKeepBrake_Work_ReleaseDelay.IsHexData = false;
      this.dKeepBrake_Work_ReleaseDelay.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Work_ReleaseDelay.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Work_ReleaseDelay.LinkEnabled = true;
      this.dKeepBrake_Work_ReleaseDelay.MinimumSize = new System.Drawing.Size(570, 0);
      this.dKeepBrake_Work_ReleaseDelay.Name = "dKeepBrake_Work_ReleaseDelay";
      this.dKeepBrake_Work_ReleaseDelay.ParameterName = "[NotShow] Keep Brake Release Delay";
      this.dKeepBrake_Work_ReleaseDelay.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dKeepBrake_Work_ReleaseDelay.RangeText = "(Min - Max)";
      this.dKeepBrake_Work_ReleaseDelay.ReadOnly = false;
      this.dKeepBrake_Work_ReleaseDelay.Unit = "[Pulse]";
      this.dKeepBrake_Work_ReleaseDelay.Value = null;
      this.dKeepBrake_Work_ReleaseDelay.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
      this.dKeepBrake_Work_ReleaseDelay.WidthParameterName = 240;
      this.dKeepBrake_Work_ReleaseDelay.WidthUnit = 85;
      this.dKeepBrake_Work_ReleaseDelay.WidthValue = 120;
      // 
      // dMarginPanel3
      // 
      this.dMarginPanel3.AccessibleDescription = null;
      this.dMarginPanel3.AccessibleName = null;
      resources.ApplyResources(this.dMarginPanel3, "dMarginPanel3");
      this.dMarginPanel3.BackgroundImage = null;
      this.dMarginPanel3.Font = null;
      this.dMarginPanel3.Name = "dMarginPanel3";
      // 
      // dKeepBrake_Work_ExplainImage
      // 
      this.dKeepBrake_Work_ExplainImage.AccessibleDescription = null;
      this.dKeepBrake_Work_ExplainImage.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_Work_ExplainImage, "dKeepBrake_Work_ExplainImage");
      this.dKeepBrake_Work_ExplainImage.BackgroundImage = null;
      this.dKeepBrake_Work_ExplainImage.Font = null;
      this.dKeepBrake_Work_ExplainImage.Image = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_BrakeWorkExplain;
      this.dKeepBrake_Work_ExplainImage.ImageLocation = null;
      this.dKeepBrake_Work_ExplainImage.Name = "dKeepBrake_Work_ExplainImage";
      this.dKeepBrake_Work_ExplainImage.TabStop = false;
      // 
      // dKeepBrake_ReleasePanel
      // 
      this.dKeepBrake_ReleasePanel.AccessibleDescription = null;
      this.dKeepBrake_ReleasePanel.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_ReleasePanel, "dKeepBrake_ReleasePanel");
      this.dKeepBrake_ReleasePanel.BackgroundImage = null;
      this.dKeepBrake_ReleasePanel.Controls.Add(this.dKeepBrake_ReleaseGroup);
      this.dKeepBrake_ReleasePanel.Font = null;
      this.dKeepBrake_ReleasePanel.Name = "dKeepBrake_ReleasePanel";
      // 
      // dKeepBrake_ReleaseGroup
      // 
      this.dKeepBrake_ReleaseGroup.AccessibleDescription = null;
      this.dKeepBrake_ReleaseGroup.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_ReleaseGroup, "dKeepBrake_ReleaseGroup");
      this.dKeepBrake_ReleaseGroup.BackgroundImage = null;
      this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_Delay);
      this.dKeepBrake_ReleaseGroup.Controls.Add(this.dMarginPanel2);
      this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_ExplainImage);
      this.dKeepBrake_ReleaseGroup.Font = null;
      this.dKeepBrake_ReleaseGroup.Name = "dKeepBrake_ReleaseGroup";
      this.dKeepBrake_ReleaseGroup.TabStop = false;
      // 
      // dKeepBrake_Release_Delay
      // 
      this.dKeepBrake_Release_Delay.AccessibleDescription = null;
      this.dKeepBrake_Release_Delay.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_Release_Delay, "dKeepBrake_Release_Delay");
      this.dKeepBrake_Release_Delay.BackgroundImage = null;
      this.dKeepBrake_Release_Delay.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Long;
      this.dKeepBrake_Release_Delay.DecimalPlaces = 0;
      this.dKeepBrake_Release_Delay.Font = null;
      this.dKeepBrake_Release_Delay.IsHexData = false;
      this.dKeepBrake_Release_Delay.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Release_Delay.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.dKeepBrake_Release_Delay.LinkEnabled = true;
      this.dKeepBrake_Release_Delay.MinimumSize = new System.Drawing.Size(570, 0);
      this.dKeepBrake_Release_Delay.Name = "dKeepBrake_Release_Delay";
      this.dKeepBrake_Release_Delay.ParameterName = "[NotShow] Keep Brake Delay";
      this.dKeepBrake_Release_Delay.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.dKeepBrake_Release_Delay.RangeText = "(Min - Max)";
      this.dKeepBrake_Release_Delay.ReadOnly = false;
      this.dKeepBrake_Release_Delay.Unit = "[Pulse]";
      this.dKeepBrake_Release_Delay.Value = null;
      this.dKeepBrake_Release_Delay.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
      this.dKeepBrake_Release_Delay.WidthParameterName = 240;
      this.dKeepBrake_Release_Delay.WidthUnit = 85;
      this.dKeepBrake_Release_Delay.WidthValue = 120;
      // 
      // dMarginPanel2
      // 
      this.dMarginPanel2.AccessibleDescription = null;
      this.dMarginPanel2.AccessibleName = null;
      resources.ApplyResources(this.dMarginPanel2, "dMarginPanel2");
      this.dMarginPanel2.BackgroundImage = null;
      this.dMarginPanel2.Font = null;
      this.dMarginPanel2.Name = "dMarginPanel2";
      // 
      // dKeepBrake_Release_ExplainImage
      // 
      this.dKeepBrake_Release_ExplainImage.AccessibleDescription = null;
      this.dKeepBrake_Release_ExplainImage.AccessibleName = null;
      resources.ApplyResources(this.dKeepBrake_Release_ExplainImage, "dKeepBrake_Release_ExplainImage");
      this.dKeepBrake_Release_ExplainImage.BackgroundImage = null;
      this.dKeepBrake_Release_ExplainImage.Font = null;
      this.dKeepBrake_Release_ExplainImage.Image = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_BrakeReleaseExplain;
      this.dKeepBrake_Release_ExplainImage.ImageLocation = null;
      this.dKeepBrake_Release_ExplainImage.Name = "dKeepBrake_Release_ExplainImage";
      this.dKeepBrake_Release_ExplainImage.TabStop = false;
      // 
      // dInformationPanel
      // 
      this.dInformationPanel.AccessibleDescription = null;
      this.dInformationPanel.AccessibleName = null;
      resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
      this.dInformationPanel.BackgroundImage = null;
      this.dInformationPanel.Controls.Add(this.dShowControlPanel);
      this.dInformationPanel.Controls.Add(this.dExplainLabel);
      this.dInformationPanel.Font = null;
      this.dInformationPanel.Name = "dInformationPanel";
      // 
      // dShowControlPanel
      // 
      this.dShowControlPanel.AccessibleDescription = null;
      this.dShowControlPanel.AccessibleName = null;
      resources.ApplyResources(this.dShowControlPanel, "dShowControlPanel");
      this.dShowControlPanel.BackgroundImage = null;
      this.dShowControlPanel.Controls.Add(this.dShowAllCollapse);
      this.dShowControlPanel.Controls.Add(this.dShowAllExpand);
      this.dShowControlPanel.Font = null;
      this.dShowControlPanel.Name = "dShowControlPanel";
      // 
      // dShowAllCollapse
      // 
      this.dShowAllCollapse.AccessibleDescription = null;
      this.dShowAllCollapse.AccessibleName = null;
      resources.ApplyResources(this.dShowAllCollapse, "dShowAllCollapse");
      this.dShowAllCollapse.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllCollapse;
      this.dShowAllCollapse.FlatAppearance.BorderSize = 0;
      this.dShowAllCollapse.Font = null;
      this.dShowAllCollapse.Name = "dShowAllCollapse";
      this.dShowAllCollapse.UseVisualStyleBackColor = true;
      // 
      // dShowAllExpand
      // 
      this.dShowAllExpand.AccessibleDescription = null;
      this.dShowAllExpand.AccessibleName = null;
      resources.ApplyResources(this.dShowAllExpand, "dShowAllExpand");
      this.dShowAllExpand.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllExpand;
      this.dShowAllExpand.FlatAppearance.BorderSize = 0;
      this.dShowAllExpand.Font = null;
      this.dShowAllExpand.Name = "dShowAllExpand";
      this.dShowAllExpand.UseVisualStyleBackColor = true;
      // 
      // dExplainLabel
      // 
      this.dExplainLabel.AccessibleDescription = null;
      this.dExplainLabel.AccessibleName = null;
      resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
      this.dExplainLabel.Name = "dExplainLabel";
      // 
      // dMarginPanel
      // 
      this.dMarginPanel.AccessibleDescription = null;
      this.dMarginPanel.AccessibleName = null;
      resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
      this.dMarginPanel.BackgroundImage = null;
      this.dMarginPanel.Font = null;
      this.dMarginPanel.Name = "dMarginPanel";
      // 
      // $this
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dMarginPanel);
      this.Controls.Add(this.dKeepBrakeContainer);
      this.Controls.Add(this.dStopOperateContainer);
      this.Controls.Add(this.dInformationPanel);
      this.Font = null;
      this.MinimumSize = new System.Drawing.Size(600, 0);
      this.Name = "OperateCommon2PanelG1EtherCAT";
      this.dStopOperateContainer.ContainerPanel.ResumeLayout(false);
      this.dStopOperateContainer.ContainerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dStopOperateContainer)).EndInit();
      this.dStopOperateContainer.ResumeLayout(false);
      this.dStopOperateContent.ResumeLayout(false);
      this.dStopOperateContent.PerformLayout();
      this.dStopOp_OverTravelPanel.ResumeLayout(false);
      this.dStopOp_OverTravelPanel.PerformLayout();
      this.dStopOp_OverTravelGroup.ResumeLayout(false);
      this.dStopOp_OverTravelGroup.PerformLayout();
      this.dStopOp_ForceStopPanel.ResumeLayout(false);
      this.dStopOp_ForceStopPanel.PerformLayout();
      this.dStopOp_ForceStopGroup.ResumeLayout(false);
      this.dStopOp_ForceStopGroup.PerformLayout();
      this.dStopOp_ServoOffStopPanel.ResumeLayout(false);
      this.dStopOp_ServoOffStopPanel.PerformLayout();
      this.dStopOp_ServoOffStopGroup.ResumeLayout(false);
      this.dStopOp_ServoOffStopGroup.PerformLayout();
      this.dKeepBrakeContainer.ContainerPanel.ResumeLayout(false);
      this.dKeepBrakeContainer.ContainerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrakeContainer)).EndInit();
      this.dKeepBrakeContainer.ResumeLayout(false);
      this.dKeepBrakeContent.ResumeLayout(false);
      this.dKeepBrakeContent.PerformLayout();
      this.dKeepBrake_WorkPanel.ResumeLayout(false);
      this.dKeepBrake_WorkPanel.PerformLayout();
      this.dKeepBrake_WorkGroup.ResumeLayout(false);
      this.dKeepBrake_WorkGroup.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Work_ExplainImage)).EndInit();
      this.dKeepBrake_ReleasePanel.ResumeLayout(false);
      this.dKeepBrake_ReleasePanel.PerformLayout();
      this.dKeepBrake_ReleaseGroup.ResumeLayout(false);
      this.dKeepBrake_ReleaseGroup.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Release_ExplainImage)).EndInit();
      this.dInformationPanel.ResumeLayout(false);
      this.dShowControlPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
