/*
 * Builds a panel of four collapsible groups of parameter controls and, on every editor refresh,
 * decides which groups the current address list can support. OnRefreshEditor first drops earlier
 * registrations, then calls each group method in turn. Each group method looks up its fixed
 * address keys, hides its container when a key is missing or has the wrong display type, and
 * otherwise registers refresh actions that tie each address to its value, caption, unit and range
 * controls. Two offset adjustment buttons are enabled from the axis support flags on each refresh,
 * whether or not their group is shown. InitializeComponent builds all controls before the
 * constructor wires the button handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00091;

using CalvaVik.SetupSystem.SS02000.Properties;

using CalvaVik.SetupSystem.SS04200;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
  /// <summary>運転Ｖ：編集フォーム用パネルクラスです</summary>
  [ToolboxItem(false)]
  internal class OperateVelocityPanel : FuncPanelBase
  {
    #region アドレス項目

    /// <summary>
    /// Keys looked up in the connected drive's address list. Each is a group code plus an item
    /// code. GetValue returns null for an address the drive lacks, and that hides the whole group
    /// needing it.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdScaling = new ApplicationAddressInfoManager.AppAddrItem("213", "001");
    /// <summary>
    /// Every key in this panel uses group code "213". The item code picks the entry, so a wrong
    /// item code makes GetValue miss and hides the whole group.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdFilter = new ApplicationAddressInfoManager.AppAddrItem("213", "002");
    /// <summary>
    /// This is the third of the three keys the analog group needs. All three must resolve before
    /// any of that group's numeric boxes are registered.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdDeadBand = new ApplicationAddressInfoManager.AppAddrItem("213", "003");
    /// <summary>
    /// Selection inputs of the internal speed group. Together with the start and direction inputs,
    /// all five must resolve and have the decimal display type.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntSelect1 = new ApplicationAddressInfoManager.AppAddrItem("213", "010");
    /// <summary>
    /// This is the second selection input. Like the first, it is bound to a combo box once its
    /// group is shown.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntSelect2 = new ApplicationAddressInfoManager.AppAddrItem("213", "011");
    /// <summary>
    /// This is the third selection input. It is checked and registered exactly like the first two.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntSelect3 = new ApplicationAddressInfoManager.AppAddrItem("213", "012");
    /// <summary>
    /// The start input is tested and bound the same way as the selection inputs, so a non-decimal
    /// display type here hides the whole internal group.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntStartSig = new ApplicationAddressInfoManager.AppAddrItem("213", "013");
    /// <summary>
    /// The direction input is the last of the five keys that carry a display type test.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntDirSelect = new ApplicationAddressInfoManager.AppAddrItem("213", "014");
    /// <summary>
    /// The seven preset commands only need to resolve. Their display type is never checked.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd1 = new ApplicationAddressInfoManager.AppAddrItem("213", "020");
    /// <summary>
    /// The preset command item codes run consecutively from the first one. A single missing command
    /// hides the entire internal group, not just its own row.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd2 = new ApplicationAddressInfoManager.AppAddrItem("213", "021");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd3 = new ApplicationAddressInfoManager.AppAddrItem("213", "022");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd4 = new ApplicationAddressInfoManager.AppAddrItem("213", "023");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd5 = new ApplicationAddressInfoManager.AppAddrItem("213", "024");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd6 = new ApplicationAddressInfoManager.AppAddrItem("213", "025");
    /// <summary>
    /// This is the seventh and last preset command. Its result joins the other six in the same null
    /// test.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_IntCmd7 = new ApplicationAddressInfoManager.AppAddrItem("213", "026");
    /// <summary>
    /// Acceleration and deceleration form a pair, and the group is hidden unless both resolve.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_AccelTConst = new ApplicationAddressInfoManager.AppAddrItem("213", "060");
    /// <summary>
    /// Deceleration key. Its item code follows the acceleration key.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DecelTConst = new ApplicationAddressInfoManager.AppAddrItem("213", "061");
    /// <summary>
    /// For torque addition, select, Func1 and Func2 need the decimal display type. Scaling and the
    /// two commands only need to resolve.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddSelect = new ApplicationAddressInfoManager.AppAddrItem("213", "070");
    /// <summary>
    /// Among the first four torque keys, only scaling skips the display type check.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddScaling = new ApplicationAddressInfoManager.AppAddrItem("213", "071");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc1 = new ApplicationAddressInfoManager.AppAddrItem("213", "072");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc2 = new ApplicationAddressInfoManager.AppAddrItem("213", "073");
    /// <summary>
    /// The two internal command keys close the torque group. Like scaling, they only have to
    /// resolve.
    /// </summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd1 = new ApplicationAddressInfoManager.AppAddrItem("213", "074");
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd2 = new ApplicationAddressInfoManager.AppAddrItem("213", "075");

    #endregion

    #region [Constructor] 

    /// <summary>コンストラクタ</summary>
    /// <param name="editorHost">パラメータ編集ホストの参照</param>
    public OperateVelocityPanel(IParameterEditHost editorHost) : base(editorHost)
    {
      // デザイナのサポートに必要なメソッド：編集禁止
      InitializeComponent();

      // 表示切替ボタンのイベントを配線
      dShowAllExpand.Click  += (s, a) => SetAllContainerExpandState(true);
      // The expand and collapse buttons act on every container at once. They are wired once, in
      // the constructor.
      dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);

      // オート・オフセット起動ボタンのイベントを配線
      dAnaVelCmd_OffsetAdjustButton.Click +=
        (s, a) => LauchOffsetAdjust(FrmSS04250.AdjustmentType.Common, Resources.FuncName_AdjustOffsetAnalogVelocity);
      // The two offset buttons differ only in adjustment type and title resource. Whether either
      // can be pressed is set on each refresh, not here.
      dTrqAddFunc_OffsetAdjustButton.Click +=
        (s, a) => LauchOffsetAdjust(FrmSS04250.AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorqueAdd);
    }

    #endregion

    #region FuncPanelBase オーバーライド 

    /// <summary>
    /// 表示項目を更新/表示を調整
    /// </summary>
    /// <returns>更新要求を登録したならば true 、
    /// パラメータが編集不可などの理由により何も更新を行わなかったならば false</returns>
    protected override bool OnRefreshEditor()
    {
      // 登録済みの更新要求をクリア
      ClearRefreshAction();

      // Without edit info nothing is registered and no group's visibility changes. Below, the four
      // group results are joined with '|' rather than '||', so every group still runs and sets its
      // own visibility after an earlier one returned true. The method returns true when at least
      // one group registered items.
      if (ParameterEditInfo == null)
        return false;

      // No.206 仕様変更(2011.02.15) from here -----
      // 接続先アドレスリストで「◇対応○未対応－対象外」が混在していた場合、レイアウト操作を最小限にするため。
      ExecRefreshActionOnRegist = true;
      // No.206 仕様変更(2011.02.15) to here -------

      // レイアウト変更時の負荷を軽減
      using(new SS00001.WinForms.LayoutSuspender(this))
      return  // 全対応アドレスリストで「○対応」になったグループの再描画が要求されたか
              refreshGroupAnalogVelocityCmd() |      // アナログ速度指令
              refreshGroupInternalVelocityCmd() |    // 内部速度指令
              refreshGroupVelocityCmdAccelDecel() |  // 速度指令加減速
              refreshGroupTorqueAdd();               // トルク指令加算
    }

    #endregion

    #region プライベートメソッド 

    #region アナログ速度指令

    /// <summary>
    /// グループ「アナログ速度指令」の表示を調整
    /// </summary>
    /// <returns>更新要求を登録したならば true 、
    /// パラメータが編集不可などの理由により何も更新を行わなかったならば false</returns>
    private bool refreshGroupAnalogVelocityCmd()
    {
      // アドレスリストを参照
      ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

      // 必要なアドレス情報を取得
      ApplicationAddressInfoManager.AppAddrInfo cmdScalingInfo =
        addrInfo.GetValue(AddrItem_CmdScaling);
      // This is the second of three lookups. Its result stays a local and is passed straight to
      // the matching numeric box registration below.
      ApplicationAddressInfoManager.AppAddrInfo cmdFilterInfo =
        addrInfo.GetValue(AddrItem_CmdFilter);
      // Each address is fetched before the null test, so a single missing address is enough to
      // hide the group.
      ApplicationAddressInfoManager.AppAddrInfo cmdDeadBandInfo =
        addrInfo.GetValue(AddrItem_CmdDeadBand);

      // 対象アドレスのいずれかが未対応であるか
      bool isNone = cmdScalingInfo == null ||
                    cmdFilterInfo == null ||
                    cmdDeadBandInfo == null;

      // グループの表示状態
      dAnalogVelocityCommandContainer.Visible = !isNone;

      // オート・オフセット調整の有効無効
      dAnaVelCmd_OffsetAdjustButton.Enabled = ParameterEditInfo.Axis != null &&
        ParameterEditInfo.Axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment &&
        ParameterEditInfo.Axis.IsSupportIntegrateCommonOffsetAdjust;

      // 項目を登録
      if (!isNone)
      {
        // Registration happens only when all three addresses resolved, so every call gets a
        // non-null address info.
        RegistNumericBoxRefreshAction(cmdScalingInfo,
          dAnaVelCmd_ScalingValue, dAnaVelCmd_ScalingCaption,
          dAnaVelCmd_ScalingUnit, dAnaVelCmd_ScalingRange);

        // Each registration pairs one address with four controls. Passing another row's controls
        // here would show this address's value under the wrong caption, unit and range.
        RegistNumericBoxRefreshAction(cmdFilterInfo,
          dAnaVelCmd_FilterValue, dAnaVelCmd_FilterCaption,
          dAnaVelCmd_FilterUnit, dAnaVelCmd_FilterRange);

        // The dead band row is the last registration of the analog group. Its controls are
        // declared apart from the other analog fields but belong to this container.
        RegistNumericBoxRefreshAction(cmdDeadBandInfo,
          dAnaVelCmd_DeadBandValue, dAnaVelCmd_DeadBandCaption,
          dAnaVelCmd_DeadBandUnit, dAnaVelCmd_DeadBandRange
        );
      }

      // The offset button's Enabled is set above whether or not the container is visible. A null
      // Axis always leaves it disabled.
      return !isNone;
    }

    #endregion

    #region 内部速度指令

    /// <summary>
    /// グループ「内部速度指令」の表示を調整
    /// </summary>
    /// <returns>更新要求を登録したならば true 、
    /// パラメータが編集不可などの理由により何も更新を行わなかったならば false</returns>
    private bool refreshGroupInternalVelocityCmd()
    {
      // アドレスリストを参照
      ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

      // 必要なアドレス情報を取得
      ApplicationAddressInfoManager.AppAddrInfo intSelect1Info =
        addrInfo.GetValue(AddrItem_IntSelect1);
      // The lookups follow the order of the keys above. Every one runs before isNone is evaluated,
      // even after an earlier one came back null.
      ApplicationAddressInfoManager.AppAddrInfo intSelect2Info =
        addrInfo.GetValue(AddrItem_IntSelect2);
      ApplicationAddressInfoManager.AppAddrInfo intSelect3Info =
        addrInfo.GetValue(AddrItem_IntSelect3);
      // The start input is fetched here and later bound to its own combo box, not to a numeric
      // box.
      ApplicationAddressInfoManager.AppAddrInfo intStartSigInfo =
        addrInfo.GetValue(AddrItem_IntStartSig);
      // This is the last lookup with a display type requirement in this group.
      ApplicationAddressInfoManager.AppAddrInfo intDirSelectInfo =
        addrInfo.GetValue(AddrItem_IntDirSelect);

      // The command values need only exist. Unlike the five inputs above, their display type is
      // not tested.
      ApplicationAddressInfoManager.AppAddrInfo intCmd1Info =
        addrInfo.GetValue(AddrItem_IntCmd1);
      // The preset command lookups run in key order, with the second command here.
      ApplicationAddressInfoManager.AppAddrInfo intCmd2Info =
        addrInfo.GetValue(AddrItem_IntCmd2);
      ApplicationAddressInfoManager.AppAddrInfo intCmd3Info =
        addrInfo.GetValue(AddrItem_IntCmd3);
      ApplicationAddressInfoManager.AppAddrInfo intCmd4Info =
        addrInfo.GetValue(AddrItem_IntCmd4);
      ApplicationAddressInfoManager.AppAddrInfo intCmd5Info =
        addrInfo.GetValue(AddrItem_IntCmd5);
      ApplicationAddressInfoManager.AppAddrInfo intCmd6Info =
        addrInfo.GetValue(AddrItem_IntCmd6);
      // In the test below, each DataType read comes after its own null check. The short-circuit ||
      // therefore never reads DataType from a missing address.
      ApplicationAddressInfoManager.AppAddrInfo intCmd7Info =
        addrInfo.GetValue(AddrItem_IntCmd7);

      // 対象アドレスのいずれかが未対応であるか
      bool isNone = intSelect1Info == null || intSelect1Info.DataType != ParamDispDataType_Decimal ||
                    intSelect2Info == null || intSelect2Info.DataType != ParamDispDataType_Decimal ||
                    intSelect3Info == null || intSelect3Info.DataType != ParamDispDataType_Decimal ||
                    intStartSigInfo == null || intStartSigInfo.DataType != ParamDispDataType_Decimal ||
                    intDirSelectInfo == null || intDirSelectInfo.DataType != ParamDispDataType_Decimal ||
                    intCmd1Info == null || intCmd2Info == null || intCmd3Info == null ||
                    intCmd4Info == null || intCmd5Info == null || intCmd6Info == null || intCmd7Info == null;

      // グループの表示状態
      dInternalVelocityCommandContainer.Visible = !isNone;

      // 項目を登録
      if (!isNone)
      {
        // 選択ビット
        RegistComboBoxRefreshAction(
          intSelect1Info,
          dIntVelCmd_SelectInput1Value, dIntVelCmd_SelectInput1Caption);
        // These inputs feed combo boxes. The isNone test already required the decimal display type
        // for each of them.
        RegistComboBoxRefreshAction(
          intSelect2Info,
          dIntVelCmd_SelectInput2Value, dIntVelCmd_SelectInput2Caption);
        // The third selection input goes into its own combo box. Each address is paired with
        // exactly one value control and one caption.
        RegistComboBoxRefreshAction(
          intSelect3Info,
          dIntVelCmd_SelectInput3Value, dIntVelCmd_SelectInput3Caption);
        // The start input has no unit or range labels, because combo box registrations take only a
        // value and a caption.
        RegistComboBoxRefreshAction(intStartSigInfo,
          dIntVelCmd_StartSignalInputValue, dIntVelCmd_StartSignalInputCaption);
        // The direction input is the last combo box of this group. After it come the seven numeric
        // rows.
        RegistComboBoxRefreshAction(intDirSelectInfo,
          dIntVelCmd_DirectionInputValue, dIntVelCmd_DirectionInputCaption);

        // 指令値
        RegistNumericBoxRefreshAction(
          intCmd1Info, dIntVelCmd_Cmd1Value, dIntVelCmd_Cmd1Caption,
          dIntVelCmd_Cmd1Unit, dIntVelCmd_Cmd1Range);
        // Preset command rows 2 to 7 follow the same pattern. Each index must match its own value,
        // caption, unit and range controls.
        RegistNumericBoxRefreshAction(
          intCmd2Info, dIntVelCmd_Cmd2Value, dIntVelCmd_Cmd2Caption,
          dIntVelCmd_Cmd2Unit, dIntVelCmd_Cmd2Range);
        RegistNumericBoxRefreshAction(
          intCmd3Info, dIntVelCmd_Cmd3Value, dIntVelCmd_Cmd3Caption,
          dIntVelCmd_Cmd3Unit, dIntVelCmd_Cmd3Range);
        RegistNumericBoxRefreshAction(
          intCmd4Info, dIntVelCmd_Cmd4Value, dIntVelCmd_Cmd4Caption,
          dIntVelCmd_Cmd4Unit, dIntVelCmd_Cmd4Range);
        RegistNumericBoxRefreshAction(
          intCmd5Info, dIntVelCmd_Cmd5Value, dIntVelCmd_Cmd5Caption,
          dIntVelCmd_Cmd5Unit, dIntVelCmd_Cmd5Range);
        RegistNumericBoxRefreshAction(
          intCmd6Info, dIntVelCmd_Cmd6Value, dIntVelCmd_Cmd6Caption,
          dIntVelCmd_Cmd6Unit, dIntVelCmd_Cmd6Range);
        // The seventh command row ends the internal group's registrations, making twelve in all:
        // five combo boxes and seven numeric boxes.
        RegistNumericBoxRefreshAction(
          intCmd7Info, dIntVelCmd_Cmd7Value, dIntVelCmd_Cmd7Caption,
          dIntVelCmd_Cmd7Unit, dIntVelCmd_Cmd7Range);
      }

      // False means the container was hidden and none of its twelve items were registered.
      return !isNone;
    }

    #endregion

    #region 速度指令加減速

    /// <summary>
    /// グループ「速度指令加減速」の表示を調整
    /// </summary>
    /// <returns>更新要求を登録したならば true 、
    /// パラメータが編集不可などの理由により何も更新を行わなかったならば false</returns>
    private bool refreshGroupVelocityCmdAccelDecel()
    {
      // アドレスリストを参照
      ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

      // 必要なアドレス情報を取得
      ApplicationAddressInfoManager.AppAddrInfo accelInfo =
        addrInfo.GetValue(AddrItem_AccelTConst);
      // Deceleration is looked up even when acceleration is missing. The group needs both.
      ApplicationAddressInfoManager.AppAddrInfo decelInfo =
        addrInfo.GetValue(AddrItem_DecelTConst);

      // 対象アドレスのいずれかが未対応であるか
      bool isNone = accelInfo == null || decelInfo == null;

      // グループの表示状態
      dVelocityAccelDecelContainer.Visible = !isNone;

      // 項目を登録
      if (!isNone)
      {
        // Both time constants use the same numeric box layout of value, caption, unit and range.
        RegistNumericBoxRefreshAction(accelInfo,
          dVelAccDec_AccelConstValue, dVelAccDec_AccelConstCaption,
          dVelAccDec_AccelConstUnit, dVelAccDec_AccelConstRange);

        // The deceleration row is registered only together with the acceleration row, never on its
        // own.
        RegistNumericBoxRefreshAction(decelInfo,
          dVelAccDec_DecelConstValue, dVelAccDec_DecelConstCaption,
          dVelAccDec_DecelConstUnit, dVelAccDec_DecelConstRange);
      }

      // False means the container was hidden and neither time constant was registered.
      return !isNone;
    }

    #endregion

    #region トルク指令加算

    /// <summary>
    /// グループ「トルク指令加算」の表示を調整
    /// </summary>
    /// <returns>更新要求を登録したならば true 、
    /// パラメータが編集不可などの理由により何も更新を行わなかったならば false</returns>
    private bool refreshGroupTorqueAdd()
    {
      // アドレスリストを参照
      ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

      // 必要なアドレス情報を取得
      ApplicationAddressInfoManager.AppAddrInfo selectInfo =
        addrInfo.GetValue(AddrItem_TorqueAddSelect);
      // Scaling is tested only for presence, while select, Func1 and Func2 must also have the
      // decimal display type.
      ApplicationAddressInfoManager.AppAddrInfo scalingInfo =
        addrInfo.GetValue(AddrItem_TorqueAddScaling);
      // Func1 is looked up here. Its DataType is read only after the null check in isNone.
      ApplicationAddressInfoManager.AppAddrInfo func1Info =
        addrInfo.GetValue(AddrItem_TorqueAddFunc1);
      ApplicationAddressInfoManager.AppAddrInfo func2Info =
        addrInfo.GetValue(AddrItem_TorqueAddFunc2);
      // The first internal torque command only has to resolve. Its display type is not tested.
      ApplicationAddressInfoManager.AppAddrInfo cmd1Info =
        addrInfo.GetValue(AddrItem_TorqueAddCmd1);
      // This is the final lookup of the torque group. All six results are tested together right
      // after.
      ApplicationAddressInfoManager.AppAddrInfo cmd2Info =
        addrInfo.GetValue(AddrItem_TorqueAddCmd2);

      // 対象アドレスのいずれかが未対応であるか
      bool isNone =
        selectInfo == null || selectInfo.DataType != ParamDispDataType_Decimal ||
        scalingInfo == null ||
        func1Info == null || func1Info.DataType != ParamDispDataType_Decimal ||
        func2Info == null || func2Info.DataType != ParamDispDataType_Decimal ||
        cmd1Info == null || cmd2Info == null;

      // グループの表示状態
      dTorqueAddFuncContainer.Visible = !isNone;

      // オート・オフセット調整の有効無効
      dTrqAddFunc_OffsetAdjustButton.Enabled = ParameterEditInfo.Axis != null &&
        ParameterEditInfo.Axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment &&
        ParameterEditInfo.Axis.IsSupportIntegrateTCompOffsetAdjust;

      // 項目を登録
      if (!isNone)
      {
        // The input select is bound to a radio box rather than a combo box. Its address therefore
        // had to pass the decimal display type test.
        RegistRadioBoxRefreshAction(selectInfo,
          dTrqAddFunc_InputSelectValue, dTrqAddFunc_InputSelectCaption);

        // The scaling row is registered after the radio box. Scaling passed only the null test, so
        // its display type may differ from the others.
        RegistNumericBoxRefreshAction(scalingInfo,
          dTrqAddFunc_ScalingValue, dTrqAddFunc_ScalingCaption,
          dTrqAddFunc_ScalingUnit, dTrqAddFunc_ScalingRange);

        // Func1 and Func2 feed combo boxes, like the selection inputs of the internal speed group.
        RegistComboBoxRefreshAction(func1Info,
          dTrqAddFunc_Func1Value, dTrqAddFunc_Func1Caption);
        // The Func2 combo box uses an address that passed the same decimal check as Func1.
        RegistComboBoxRefreshAction(func2Info,
          dTrqAddFunc_Func2Value, dTrqAddFunc_Func2Caption);

        // The two internal torque commands are numeric boxes and only needed to resolve.
        RegistNumericBoxRefreshAction(cmd1Info,
          dTrqAddFunc_Internal1Value, dTrqAddFunc_Internal1Caption,
          dTrqAddFunc_Internal1Unit, dTrqAddFunc_Internal1Range);

        // The second internal torque command is the last registration in the panel's refresh
        // sequence.
        RegistNumericBoxRefreshAction(cmd2Info,
          dTrqAddFunc_Internal2Value, dTrqAddFunc_Internal2Caption,
          dTrqAddFunc_Internal2Unit, dTrqAddFunc_Internal2Range);
      }

      // As in the analog group, the offset button state was set even if this container is hidden.
      // The same Axis conditions apply, but with the torque compensation flags.
      return !isNone;
    }

    #endregion

    #endregion

    #region コンポーネント デザイナで生成されたコード

    /// <summary>必要なデザイナ変数です。</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// This panel holds the explanation label and the panel with the expand and collapse buttons.
    /// The refresh logic does not hide it, unlike the four group containers.
    /// </summary>
    private Panel dInformationPanel;
    private Panel dShowControlPanel;
    /// <summary>
    /// The collapse button's Click handler is attached in the constructor, not in
    /// InitializeComponent, so the designer code never touches its behavior.
    /// </summary>
    private Button dShowAllCollapse;
    private Button dShowAllExpand;
    private Label dExplainLabel;
    /// <summary>
    /// Its Visible property is rewritten on every refresh by the analog group method, as happens
    /// for each of the four CompactableContainer fields.
    /// </summary>
    private CompactableContainer dAnalogVelocityCommandContainer;
    private FrameRegionPanel dAnalogVelocityCommandContent;
    private Label dAnaVelCmd_FilterRange;
    private Label dAnaVelCmd_FilterUnit;
    /// <summary>
    /// The designer gives every ExtDecimalHexaInput an Int data type, decimal display, a value of 1
    /// and the full 32-bit range. The registered refresh actions receive these controls together
    /// with the address info.
    /// </summary>
    private ExtDecimalHexaInput dAnaVelCmd_FilterValue;
    private LinkLabel dAnaVelCmd_FilterCaption;
    private Label dAnaVelCmd_ScalingRange;
    private Label dAnaVelCmd_ScalingUnit;
    private ExtDecimalHexaInput dAnaVelCmd_ScalingValue;
    private LinkLabel dAnaVelCmd_ScalingCaption;
    private GroupBox dAnaVelCmd_OffsetAdjustGroup;
    /// <summary>
    /// This is the analog offset button. Its Enabled state is recomputed from the axis flags on
    /// each refresh, and its click opens the common offset adjustment.
    /// </summary>
    private Button dAnaVelCmd_OffsetAdjustButton;
    private Label dAnaVelCmd_OffsetAdjustCaption;
    private Label dAnaVelCmd_Title;
    /// <summary>
    /// This is the internal group's container. It is hidden unless all twelve of its addresses
    /// resolve and the five inputs have the decimal display type.
    /// </summary>
    private CompactableContainer dInternalVelocityCommandContainer;
    private FrameRegionPanel dInternalVelocityCommandContent;
    /// <summary>
    /// The designer sets combo boxes like this one to DropDownList, so the user can only pick
    /// listed entries and cannot type a value.
    /// </summary>
    private ComboBox dIntVelCmd_SelectInput1Value;
    private LinkLabel dIntVelCmd_SelectInput1Caption;
    private Label dIntVelCmd_Title;
    private ComboBox dIntVelCmd_DirectionInputValue;
    private LinkLabel dIntVelCmd_DirectionInputCaption;
    private ComboBox dIntVelCmd_StartSignalInputValue;
    private LinkLabel dIntVelCmd_StartSignalInputCaption;
    private ComboBox dIntVelCmd_SelectInput3Value;
    private LinkLabel dIntVelCmd_SelectInput3Caption;
    private ComboBox dIntVelCmd_SelectInput2Value;
    private LinkLabel dIntVelCmd_SelectInput2Caption;
    private Label dIntVelCmd_Cmd1Range;
    private Label dIntVelCmd_Cmd1Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd1Value;
    private LinkLabel dIntVelCmd_Cmd1Caption;
    private Label dIntVelCmd_Cmd4Range;
    private Label dIntVelCmd_Cmd4Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd4Value;
    private LinkLabel dIntVelCmd_Cmd4Caption;
    private Label dIntVelCmd_Cmd3Range;
    private Label dIntVelCmd_Cmd3Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd3Value;
    private LinkLabel dIntVelCmd_Cmd3Caption;
    private Label dIntVelCmd_Cmd2Range;
    private Label dIntVelCmd_Cmd2Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd2Value;
    private LinkLabel dIntVelCmd_Cmd2Caption;
    private Label dIntVelCmd_Cmd7Range;
    private Label dIntVelCmd_Cmd7Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd7Value;
    private LinkLabel dIntVelCmd_Cmd7Caption;
    private Label dIntVelCmd_Cmd6Range;
    private Label dIntVelCmd_Cmd6Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd6Value;
    private LinkLabel dIntVelCmd_Cmd6Caption;
    private Label dIntVelCmd_Cmd5Range;
    private Label dIntVelCmd_Cmd5Unit;
    private ExtDecimalHexaInput dIntVelCmd_Cmd5Value;
    private LinkLabel dIntVelCmd_Cmd5Caption;
    /// <summary>
    /// This is the container of the acceleration and deceleration pair. It is hidden when either
    /// time constant is missing.
    /// </summary>
    private CompactableContainer dVelocityAccelDecelContainer;
    private FrameRegionPanel dVelocityAccelDecelContent;
    private Label dVelAccDec_DecelConstRange;
    private Label dVelAccDec_DecelConstUnit;
    private ExtDecimalHexaInput dVelAccDec_DecelConstValue;
    private LinkLabel dVelAccDec_DecelConstCaption;
    private Label dVelAccDec_AccelConstRange;
    private Label dVelAccDec_AccelConstUnit;
    private ExtDecimalHexaInput dVelAccDec_AccelConstValue;
    private LinkLabel dVelAccDec_AccelConstCaption;
    /// <summary>
    /// This is the torque group's container. Its visibility follows the six-address test in
    /// refreshGroupTorqueAdd.
    /// </summary>
    private CompactableContainer dTorqueAddFuncContainer;
    private FrameRegionPanel dTorqueAddFuncContent;
    private Label dTrqAddFunc_Internal2Range;
    private Label dTrqAddFunc_Internal2Unit;
    private ExtDecimalHexaInput dTrqAddFunc_Internal2Value;
    private LinkLabel dTrqAddFunc_Internal2Caption;
    private Label dTrqAddFunc_Internal1Range;
    private Label dTrqAddFunc_Internal1Unit;
    private ExtDecimalHexaInput dTrqAddFunc_Internal1Value;
    private LinkLabel dTrqAddFunc_Internal1Caption;
    private ComboBox dTrqAddFunc_Func2Value;
    private LinkLabel dTrqAddFunc_Func2Caption;
    private ComboBox dTrqAddFunc_Func1Value;
    private LinkLabel dTrqAddFunc_Func1Caption;
    private Label dTrqAddFunc_ScalingRange;
    private Label dTrqAddFunc_ScalingUnit;
    private ExtDecimalHexaInput dTrqAddFunc_ScalingValue;
    private LinkLabel dTrqAddFunc_ScalingCaption;
    private GroupBox dTrqAddFunc_OffsetAdjustGroup;
    /// <summary>
    /// This is the torque offset button. Its click uses the torque compensation adjustment type,
    /// and its Enabled state depends on the torque-specific axis flags.
    /// </summary>
    private Button dTrqAddFunc_OffsetAdjustButton;
    private Label dTrqAddFunc_OffsetAdjustCaption;
    private GroupBox dTrqAddFunc_InputSelectGroup;
    /// <summary>
    /// This radio box comes from the common edit controls. The designer leaves it with no selection
    /// (SelectedIndex -1) until the registered refresh action fills it.
    /// </summary>
    private Common.EditControls.TableItemRadioBox dTrqAddFunc_InputSelectValue;
    private LinkLabel dTrqAddFunc_InputSelectCaption;
    private Label dTrqAddFunc_Title;
    private Panel dMarginPanel;
    /// <summary>
    /// The dead band fields are declared last, but InitializeComponent adds them to the analog
    /// content panel next to the scaling and filter rows.
    /// </summary>
    private Label dAnaVelCmd_DeadBandRange;
    private Label dAnaVelCmd_DeadBandUnit;
    private ExtDecimalHexaInput dAnaVelCmd_DeadBandValue;
    private LinkLabel dAnaVelCmd_DeadBandCaption;

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      // components is created in InitializeComponent and disposed only on an explicit Dispose, not
      // from finalization.
      if (disposing && (components != null))
      {
        // This disposes whatever the designer put into components. The child controls themselves
        // are disposed through the base class Dispose that follows.
        components.Dispose();
      }
      // The base class is always disposed, even when components is null.
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateVelocityPanel));
      this.dAnalogVelocityCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dAnalogVelocityCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dAnaVelCmd_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
      this.dAnaVelCmd_OffsetAdjustButton = new System.Windows.Forms.Button();
      this.dAnaVelCmd_OffsetAdjustCaption = new System.Windows.Forms.Label();
      this.dAnaVelCmd_DeadBandRange = new System.Windows.Forms.Label();
      this.dAnaVelCmd_DeadBandUnit = new System.Windows.Forms.Label();
      this.dAnaVelCmd_DeadBandValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dAnaVelCmd_DeadBandCaption = new System.Windows.Forms.LinkLabel();
      this.dAnaVelCmd_FilterRange = new System.Windows.Forms.Label();
      this.dAnaVelCmd_FilterUnit = new System.Windows.Forms.Label();
      this.dAnaVelCmd_FilterValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dAnaVelCmd_FilterCaption = new System.Windows.Forms.LinkLabel();
      this.dAnaVelCmd_ScalingRange = new System.Windows.Forms.Label();
      this.dAnaVelCmd_ScalingUnit = new System.Windows.Forms.Label();
      this.dAnaVelCmd_ScalingValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dAnaVelCmd_ScalingCaption = new System.Windows.Forms.LinkLabel();
      this.dAnaVelCmd_Title = new System.Windows.Forms.Label();
      this.dInternalVelocityCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dInternalVelocityCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dIntVelCmd_Cmd7Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd7Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd7Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd7Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd6Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd6Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd6Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd6Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd5Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd5Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd5Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd5Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd4Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd4Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd4Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd4Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd3Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd3Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd3Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd3Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd2Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd2Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd2Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd2Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Cmd1Range = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd1Unit = new System.Windows.Forms.Label();
      this.dIntVelCmd_Cmd1Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dIntVelCmd_Cmd1Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_DirectionInputValue = new System.Windows.Forms.ComboBox();
      this.dIntVelCmd_DirectionInputCaption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_StartSignalInputValue = new System.Windows.Forms.ComboBox();
      this.dIntVelCmd_StartSignalInputCaption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_SelectInput3Value = new System.Windows.Forms.ComboBox();
      this.dIntVelCmd_SelectInput3Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_SelectInput2Value = new System.Windows.Forms.ComboBox();
      this.dIntVelCmd_SelectInput2Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_SelectInput1Value = new System.Windows.Forms.ComboBox();
      this.dIntVelCmd_SelectInput1Caption = new System.Windows.Forms.LinkLabel();
      this.dIntVelCmd_Title = new System.Windows.Forms.Label();
      this.dVelocityAccelDecelContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dVelocityAccelDecelContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dVelAccDec_DecelConstRange = new System.Windows.Forms.Label();
      this.dVelAccDec_DecelConstUnit = new System.Windows.Forms.Label();
      this.dVelAccDec_DecelConstValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dVelAccDec_DecelConstCaption = new System.Windows.Forms.LinkLabel();
      this.dVelAccDec_AccelConstRange = new System.Windows.Forms.Label();
      this.dVelAccDec_AccelConstUnit = new System.Windows.Forms.Label();
      this.dVelAccDec_AccelConstValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dVelAccDec_AccelConstCaption = new System.Windows.Forms.LinkLabel();
      this.dTorqueAddFuncContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
      this.dTorqueAddFuncContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
      this.dTrqAddFunc_Internal2Range = new System.Windows.Forms.Label();
      this.dTrqAddFunc_Internal2Unit = new System.Windows.Forms.Label();
      this.dTrqAddFunc_Internal2Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dTrqAddFunc_Internal2Caption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_Internal1Range = new System.Windows.Forms.Label();
      this.dTrqAddFunc_Internal1Unit = new System.Windows.Forms.Label();
      this.dTrqAddFunc_Internal1Value = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dTrqAddFunc_Internal1Caption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_ScalingRange = new System.Windows.Forms.Label();
      this.dTrqAddFunc_ScalingUnit = new System.Windows.Forms.Label();
      this.dTrqAddFunc_ScalingValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
      this.dTrqAddFunc_ScalingCaption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
      this.dTrqAddFunc_OffsetAdjustButton = new System.Windows.Forms.Button();
      this.dTrqAddFunc_OffsetAdjustCaption = new System.Windows.Forms.Label();
      this.dTrqAddFunc_InputSelectGroup = new System.Windows.Forms.GroupBox();
      this.dTrqAddFunc_InputSelectValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
      this.dTrqAddFunc_InputSelectCaption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_Func2Value = new System.Windows.Forms.ComboBox();
      this.dTrqAddFunc_Func2Caption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_Func1Value = new System.Windows.Forms.ComboBox();
      this.dTrqAddFunc_Func1Caption = new System.Windows.Forms.LinkLabel();
      this.dTrqAddFunc_Title = new System.Windows.Forms.Label();
      this.dInformationPanel = new System.Windows.Forms.Panel();
      this.dShowControlPanel = new System.Windows.Forms.Panel();
      this.dShowAllCollapse = new System.Windows.Forms.Button();
      this.dShowAllExpand = new System.Windows.Forms.Button();
      this.dExplainLabel = new System.Windows.Forms.Label();
      this.dMarginPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.dAnalogVelocityCommandContainer)).BeginInit();
      this.dAnalogVelocityCommandContainer.ContainerPanel.SuspendLayout();
      this.dAnalogVelocityCommandContainer.SuspendLayout();
      this.dAnalogVelocityCommandContent.SuspendLayout();
      this.dAnaVelCmd_OffsetAdjustGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dInternalVelocityCommandContainer)).BeginInit();
      this.dInternalVelocityCommandContainer.ContainerPanel.SuspendLayout();
      this.dInternalVelocityCommandContainer.SuspendLayout();
      this.dInternalVelocityCommandContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dVelocityAccelDecelContainer)).BeginInit();
      this.dVelocityAccelDecelContainer.ContainerPanel.SuspendLayout();
      this.dVelocityAccelDecelContainer.SuspendLayout();
      this.dVelocityAccelDecelContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).BeginInit();
      this.dTorqueAddFuncContainer.ContainerPanel.SuspendLayout();
      this.dTorqueAddFuncContainer.SuspendLayout();
      this.dTorqueAddFuncContent.SuspendLayout();
      this.dTrqAddFunc_OffsetAdjustGroup.SuspendLayout();
      this.dTrqAddFunc_InputSelectGroup.SuspendLayout();
      this.dInformationPanel.SuspendLayout();
      this.dShowControlPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dAnalogVelocityCommandContainer
      // 
      this.dAnalogVelocityCommandContainer.AccessibleDescription = null;
      this.dAnalogVelocityCommandContainer.AccessibleName = null;
      resources.ApplyResources(this.dAnalogVelocityCommandContainer, "dAnalogVelocityCommandContainer");
      this.dAnalogVelocityCommandContainer.BackgroundImage = null;
      // 
      // dAnalogVelocityCommandContainer.ContainerPanel
      // 
      this.dAnalogVelocityCommandContainer.ContainerPanel.AccessibleDescription = null;
      this.dAnalogVelocityCommandContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dAnalogVelocityCommandContainer.ContainerPanel, "dAnalogVelocityCommandContainer.ContainerPanel");
      this.dAnalogVelocityCommandContainer.ContainerPanel.BackgroundImage = null;
      this.dAnalogVelocityCommandContainer.ContainerPanel.Controls.Add(this.dAnalogVelocityCommandContent);
      this.dAnalogVelocityCommandContainer.ContainerPanel.Font = null;
      this.dAnalogVelocityCommandContainer.Font = null;
      this.dAnalogVelocityCommandContainer.FullHeight = 233;
      this.dAnalogVelocityCommandContainer.FullSize = new System.Drawing.Size(600, 233);
      this.dAnalogVelocityCommandContainer.FullWidth = 600;
      this.dAnalogVelocityCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dAnalogVelocityCommandContainer.HeaderBackGradient = true;
      this.dAnalogVelocityCommandContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dAnalogVelocityCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
      this.dAnalogVelocityCommandContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
      this.dAnalogVelocityCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dAnalogVelocityCommandContainer.Name = "dAnalogVelocityCommandContainer";
      // 
      // dAnalogVelocityCommandContent
      // 
      this.dAnalogVelocityCommandContent.AccessibleDescription = null;
      this.dAnalogVelocityCommandContent.AccessibleName = null;
      resources.ApplyResources(this.dAnalogVelocityCommandContent, "dAnalogVelocityCommandContent");
      this.dAnalogVelocityCommandContent.BackgroundImage = null;
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_OffsetAdjustGroup);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_DeadBandRange);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_DeadBandUnit);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_DeadBandValue);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_DeadBandCaption);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_FilterRange);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_FilterUnit);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_FilterValue);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_FilterCaption);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_ScalingRange);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_ScalingUnit);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_ScalingValue);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_ScalingCaption);
      this.dAnalogVelocityCommandContent.Controls.Add(this.dAnaVelCmd_Title);
      this.dAnalogVelocityCommandContent.Font = null;
      this.dAnalogVelocityCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dAnalogVelocityCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dAnalogVelocityCommandContent.FrameWidth = 4;
      this.dAnalogVelocityCommandContent.Name = "dAnalogVelocityCommandContent";
      this.dAnalogVelocityCommandContent.TitleText = null;
      // 
      // dAnaVelCmd_OffsetAdjustGroup
      // 
      this.dAnaVelCmd_OffsetAdjustGroup.AccessibleDescription = null;
      this.dAnaVelCmd_OffsetAdjustGroup.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustGroup, "dAnaVelCmd_OffsetAdjustGroup");
      this.dAnaVelCmd_OffsetAdjustGroup.BackgroundImage = null;
      this.dAnaVelCmd_OffsetAdjustGroup.Controls.Add(this.dAnaVelCmd_OffsetAdjustButton);
      this.dAnaVelCmd_OffsetAdjustGroup.Controls.Add(this.dAnaVelCmd_OffsetAdjustCaption);
      this.dAnaVelCmd_OffsetAdjustGroup.Font = null;
      this.dAnaVelCmd_OffsetAdjustGroup.Name = "dAnaVelCmd_OffsetAdjustGroup";
      this.dAnaVelCmd_OffsetAdjustGroup.TabStop = false;
      // 
      // dAnaVelCmd_OffsetAdjustButton
      // 
      this.dAnaVelCmd_OffsetAdjustButton.AccessibleDescription = null;
      this.dAnaVelCmd_OffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustButton, "dAnaVelCmd_OffsetAdjustButton");
      this.dAnaVelCmd_OffsetAdjustButton.BackgroundImage = null;
      this.dAnaVelCmd_OffsetAdjustButton.Font = null;
      this.dAnaVelCmd_OffsetAdjustButton.Name = "dAnaVelCmd_OffsetAdjustButton";
      this.dAnaVelCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
      // 
      // dAnaVelCmd_OffsetAdjustCaption
      // 
      this.dAnaVelCmd_OffsetAdjustCaption.AccessibleDescription = null;
      this.dAnaVelCmd_OffsetAdjustCaption.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustCaption, "dAnaVelCmd_OffsetAdjustCaption");
      this.dAnaVelCmd_OffsetAdjustCaption.AutoEllipsis = true;
      this.dAnaVelCmd_OffsetAdjustCaption.Font = null;
      this.dAnaVelCmd_OffsetAdjustCaption.Name = "dAnaVelCmd_OffsetAdjustCaption";
      // 
      // dAnaVelCmd_DeadBandRange
      // 
      this.dAnaVelCmd_DeadBandRange.AccessibleDescription = null;
      this.dAnaVelCmd_DeadBandRange.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_DeadBandRange, "dAnaVelCmd_DeadBandRange");
      this.dAnaVelCmd_DeadBandRange.AutoEllipsis = true;
      this.dAnaVelCmd_DeadBandRange.Font = null;
      this.dAnaVelCmd_DeadBandRange.Name = "dAnaVelCmd_DeadBandRange";
      // 
      // dAnaVelCmd_DeadBandUnit
      // 
      this.dAnaVelCmd_DeadBandUnit.AccessibleDescription = null;
      this.dAnaVelCmd_DeadBandUnit.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_DeadBandUnit, "dAnaVelCmd_DeadBandUnit");
      this.dAnaVelCmd_DeadBandUnit.AutoEllipsis = true;
      this.dAnaVelCmd_DeadBandUnit.Font = null;
      this.dAnaVelCmd_DeadBandUnit.Name = "dAnaVelCmd_DeadBandUnit";
      // 
      // dAnaVelCmd_DeadBandValue
      // 
      this.dAnaVelCmd_DeadBandValue.AccessibleDescription = null;
      this.dAnaVelCmd_DeadBandValue.AccessibleName = null;
      this.dAnaVelCmd_DeadBandValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dAnaVelCmd_DeadBandValue, "dAnaVelCmd_DeadBandValue");
      this.dAnaVelCmd_DeadBandValue.BackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_DeadBandValue.BackgroundImage = null;
      this.dAnaVelCmd_DeadBandValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dAnaVelCmd_DeadBandValue.DecimalPlaces = 0;
      this.dAnaVelCmd_DeadBandValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dAnaVelCmd_DeadBandValue.Font = null;
      this.dAnaVelCmd_DeadBandValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dAnaVelCmd_DeadBandValue.HexaZeroPadding = true;
      this.dAnaVelCmd_DeadBandValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dAnaVelCmd_DeadBandValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_DeadBandValue.IsError = false;
      this.dAnaVelCmd_DeadBandValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dAnaVelCmd_DeadBandValue.MaxValueHex = "7FFFFFFF";
      this.dAnaVelCmd_DeadBandValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dAnaVelCmd_DeadBandValue.MinValueHex = "80000000";
      this.dAnaVelCmd_DeadBandValue.Name = "dAnaVelCmd_DeadBandValue";
      this.dAnaVelCmd_DeadBandValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_DeadBandValue.ReadOnly = false;
      this.dAnaVelCmd_DeadBandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_DeadBandValue.TextX = "00000001";
      this.dAnaVelCmd_DeadBandValue.ThousandsSeparator = false;
      this.dAnaVelCmd_DeadBandValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dAnaVelCmd_DeadBandCaption
      // 
      this.dAnaVelCmd_DeadBandCaption.AccessibleDescription = null;
      this.dAnaVelCmd_DeadBandCaption.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_DeadBandCaption, "dAnaVelCmd_DeadBandCaption");
      this.dAnaVelCmd_DeadBandCaption.AutoEllipsis = true;
      this.dAnaVelCmd_DeadBandCaption.Font = null;
      this.dAnaVelCmd_DeadBandCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dAnaVelCmd_DeadBandCaption.Name = "dAnaVelCmd_DeadBandCaption";
      this.dAnaVelCmd_DeadBandCaption.TabStop = true;
      // 
      // dAnaVelCmd_FilterRange
      // 
      this.dAnaVelCmd_FilterRange.AccessibleDescription = null;
      this.dAnaVelCmd_FilterRange.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_FilterRange, "dAnaVelCmd_FilterRange");
      this.dAnaVelCmd_FilterRange.AutoEllipsis = true;
      this.dAnaVelCmd_FilterRange.Font = null;
      this.dAnaVelCmd_FilterRange.Name = "dAnaVelCmd_FilterRange";
      // 
      // dAnaVelCmd_FilterUnit
      // 
      this.dAnaVelCmd_FilterUnit.AccessibleDescription = null;
      this.dAnaVelCmd_FilterUnit.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_FilterUnit, "dAnaVelCmd_FilterUnit");
      this.dAnaVelCmd_FilterUnit.AutoEllipsis = true;
      this.dAnaVelCmd_FilterUnit.Font = null;
      this.dAnaVelCmd_FilterUnit.Name = "dAnaVelCmd_FilterUnit";
      // 
      // dAnaVelCmd_FilterValue
      // 
      this.dAnaVelCmd_FilterValue.AccessibleDescription = null;
      this.dAnaVelCmd_FilterValue.AccessibleName = null;
      this.dAnaVelCmd_FilterValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dAnaVelCmd_FilterValue, "dAnaVelCmd_FilterValue");
      this.dAnaVelCmd_FilterValue.BackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_FilterValue.BackgroundImage = null;
      this.dAnaVelCmd_FilterValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dAnaVelCmd_FilterValue.DecimalPlaces = 0;
      this.dAnaVelCmd_FilterValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dAnaVelCmd_FilterValue.Font = null;
      this.dAnaVelCmd_FilterValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dAnaVelCmd_FilterValue.HexaZeroPadding = true;
      this.dAnaVelCmd_FilterValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dAnaVelCmd_FilterValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_FilterValue.IsError = false;
      this.dAnaVelCmd_FilterValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dAnaVelCmd_FilterValue.MaxValueHex = "7FFFFFFF";
      this.dAnaVelCmd_FilterValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dAnaVelCmd_FilterValue.MinValueHex = "80000000";
      this.dAnaVelCmd_FilterValue.Name = "dAnaVelCmd_FilterValue";
      this.dAnaVelCmd_FilterValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_FilterValue.ReadOnly = false;
      this.dAnaVelCmd_FilterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_FilterValue.TextX = "00000001";
      this.dAnaVelCmd_FilterValue.ThousandsSeparator = false;
      this.dAnaVelCmd_FilterValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dAnaVelCmd_FilterCaption
      // 
      this.dAnaVelCmd_FilterCaption.AccessibleDescription = null;
      this.dAnaVelCmd_FilterCaption.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_FilterCaption, "dAnaVelCmd_FilterCaption");
      this.dAnaVelCmd_FilterCaption.AutoEllipsis = true;
      this.dAnaVelCmd_FilterCaption.Font = null;
      this.dAnaVelCmd_FilterCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dAnaVelCmd_FilterCaption.Name = "dAnaVelCmd_FilterCaption";
      this.dAnaVelCmd_FilterCaption.TabStop = true;
      // 
      // dAnaVelCmd_ScalingRange
      // 
      this.dAnaVelCmd_ScalingRange.AccessibleDescription = null;
      this.dAnaVelCmd_ScalingRange.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_ScalingRange, "dAnaVelCmd_ScalingRange");
      this.dAnaVelCmd_ScalingRange.AutoEllipsis = true;
      this.dAnaVelCmd_ScalingRange.Font = null;
      this.dAnaVelCmd_ScalingRange.Name = "dAnaVelCmd_ScalingRange";
      // 
      // dAnaVelCmd_ScalingUnit
      // 
      this.dAnaVelCmd_ScalingUnit.AccessibleDescription = null;
      this.dAnaVelCmd_ScalingUnit.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_ScalingUnit, "dAnaVelCmd_ScalingUnit");
      this.dAnaVelCmd_ScalingUnit.AutoEllipsis = true;
      this.dAnaVelCmd_ScalingUnit.Font = null;
      this.dAnaVelCmd_ScalingUnit.Name = "dAnaVelCmd_ScalingUnit";
      // 
      // dAnaVelCmd_ScalingValue
      // 
      this.dAnaVelCmd_ScalingValue.AccessibleDescription = null;
      this.dAnaVelCmd_ScalingValue.AccessibleName = null;
      this.dAnaVelCmd_ScalingValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dAnaVelCmd_ScalingValue, "dAnaVelCmd_ScalingValue");
      this.dAnaVelCmd_ScalingValue.BackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_ScalingValue.BackgroundImage = null;
      this.dAnaVelCmd_ScalingValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dAnaVelCmd_ScalingValue.DecimalPlaces = 0;
      this.dAnaVelCmd_ScalingValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dAnaVelCmd_ScalingValue.Font = null;
      this.dAnaVelCmd_ScalingValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dAnaVelCmd_ScalingValue.HexaZeroPadding = true;
      this.dAnaVelCmd_ScalingValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dAnaVelCmd_ScalingValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dAnaVelCmd_ScalingValue.IsError = false;
      this.dAnaVelCmd_ScalingValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dAnaVelCmd_ScalingValue.MaxValueHex = "7FFFFFFF";
      this.dAnaVelCmd_ScalingValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dAnaVelCmd_ScalingValue.MinValueHex = "80000000";
      this.dAnaVelCmd_ScalingValue.Name = "dAnaVelCmd_ScalingValue";
      this.dAnaVelCmd_ScalingValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_ScalingValue.ReadOnly = false;
      this.dAnaVelCmd_ScalingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dAnaVelCmd_ScalingValue.TextX = "00000001";
      this.dAnaVelCmd_ScalingValue.ThousandsSeparator = false;
      this.dAnaVelCmd_ScalingValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dAnaVelCmd_ScalingCaption
      // 
      this.dAnaVelCmd_ScalingCaption.AccessibleDescription = null;
      this.dAnaVelCmd_ScalingCaption.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_ScalingCaption, "dAnaVelCmd_ScalingCaption");
      this.dAnaVelCmd_ScalingCaption.AutoEllipsis = true;
      this.dAnaVelCmd_ScalingCaption.Font = null;
      this.dAnaVelCmd_ScalingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dAnaVelCmd_ScalingCaption.Name = "dAnaVelCmd_ScalingCaption";
      this.dAnaVelCmd_ScalingCaption.TabStop = true;
      // 
      // dAnaVelCmd_Title
      // 
      this.dAnaVelCmd_Title.AccessibleDescription = null;
      this.dAnaVelCmd_Title.AccessibleName = null;
      resources.ApplyResources(this.dAnaVelCmd_Title, "dAnaVelCmd_Title");
      this.dAnaVelCmd_Title.AutoEllipsis = true;
      this.dAnaVelCmd_Title.Name = "dAnaVelCmd_Title";
      // 
      // dInternalVelocityCommandContainer
      // 
      this.dInternalVelocityCommandContainer.AccessibleDescription = null;
      this.dInternalVelocityCommandContainer.AccessibleName = null;
      resources.ApplyResources(this.dInternalVelocityCommandContainer, "dInternalVelocityCommandContainer");
      this.dInternalVelocityCommandContainer.BackgroundImage = null;
      // 
      // dInternalVelocityCommandContainer.ContainerPanel
      // 
      this.dInternalVelocityCommandContainer.ContainerPanel.AccessibleDescription = null;
      this.dInternalVelocityCommandContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dInternalVelocityCommandContainer.ContainerPanel, "dInternalVelocityCommandContainer.ContainerPanel");
      this.dInternalVelocityCommandContainer.ContainerPanel.BackgroundImage = null;
      this.dInternalVelocityCommandContainer.ContainerPanel.Controls.Add(this.dInternalVelocityCommandContent);
      this.dInternalVelocityCommandContainer.ContainerPanel.Font = null;
      this.dInternalVelocityCommandContainer.Font = null;
      this.dInternalVelocityCommandContainer.FullHeight = 387;
      this.dInternalVelocityCommandContainer.FullSize = new System.Drawing.Size(600, 387);
      this.dInternalVelocityCommandContainer.FullWidth = 600;
      this.dInternalVelocityCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dInternalVelocityCommandContainer.HeaderBackGradient = true;
      this.dInternalVelocityCommandContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dInternalVelocityCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
      this.dInternalVelocityCommandContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
      this.dInternalVelocityCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dInternalVelocityCommandContainer.Name = "dInternalVelocityCommandContainer";
      // 
      // dInternalVelocityCommandContent
      // 
      this.dInternalVelocityCommandContent.AccessibleDescription = null;
      this.dInternalVelocityCommandContent.AccessibleName = null;
      resources.ApplyResources(this.dInternalVelocityCommandContent, "dInternalVelocityCommandContent");
      this.dInternalVelocityCommandContent.BackgroundImage = null;
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd7Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd7Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd7Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd7Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd6Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd6Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd6Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd6Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd5Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd5Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd5Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd5Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd4Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd4Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd4Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd4Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd3Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd3Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd3Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd3Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd2Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd2Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd2Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd2Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd1Range);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd1Unit);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd1Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Cmd1Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_DirectionInputValue);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_DirectionInputCaption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_StartSignalInputValue);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_StartSignalInputCaption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput3Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput3Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput2Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput2Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput1Value);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_SelectInput1Caption);
      this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Title);
      this.dInternalVelocityCommandContent.Font = null;
      this.dInternalVelocityCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dInternalVelocityCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dInternalVelocityCommandContent.FrameWidth = 4;
      this.dInternalVelocityCommandContent.Name = "dInternalVelocityCommandContent";
      this.dInternalVelocityCommandContent.TitleText = null;
      // 
      // dIntVelCmd_Cmd7Range
      // 
      this.dIntVelCmd_Cmd7Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd7Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd7Range, "dIntVelCmd_Cmd7Range");
      this.dIntVelCmd_Cmd7Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd7Range.Font = null;
      this.dIntVelCmd_Cmd7Range.Name = "dIntVelCmd_Cmd7Range";
      // 
      // dIntVelCmd_Cmd7Unit
      // 
      this.dIntVelCmd_Cmd7Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd7Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd7Unit, "dIntVelCmd_Cmd7Unit");
      this.dIntVelCmd_Cmd7Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd7Unit.Font = null;
      this.dIntVelCmd_Cmd7Unit.Name = "dIntVelCmd_Cmd7Unit";
      // 
      // dIntVelCmd_Cmd7Value
      // 
      this.dIntVelCmd_Cmd7Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd7Value.AccessibleName = null;
      this.dIntVelCmd_Cmd7Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd7Value, "dIntVelCmd_Cmd7Value");
      this.dIntVelCmd_Cmd7Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd7Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd7Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd7Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd7Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd7Value.Font = null;
      this.dIntVelCmd_Cmd7Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd7Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd7Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd7Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd7Value.IsError = false;
      this.dIntVelCmd_Cmd7Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd7Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd7Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd7Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd7Value.Name = "dIntVelCmd_Cmd7Value";
      this.dIntVelCmd_Cmd7Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd7Value.ReadOnly = false;
      this.dIntVelCmd_Cmd7Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd7Value.TextX = "00000001";
      this.dIntVelCmd_Cmd7Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd7Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd7Caption
      // 
      this.dIntVelCmd_Cmd7Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd7Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd7Caption, "dIntVelCmd_Cmd7Caption");
      this.dIntVelCmd_Cmd7Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd7Caption.Font = null;
      this.dIntVelCmd_Cmd7Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd7Caption.Name = "dIntVelCmd_Cmd7Caption";
      this.dIntVelCmd_Cmd7Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd6Range
      // 
      this.dIntVelCmd_Cmd6Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd6Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd6Range, "dIntVelCmd_Cmd6Range");
      this.dIntVelCmd_Cmd6Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd6Range.Font = null;
      this.dIntVelCmd_Cmd6Range.Name = "dIntVelCmd_Cmd6Range";
      // 
      // dIntVelCmd_Cmd6Unit
      // 
      this.dIntVelCmd_Cmd6Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd6Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd6Unit, "dIntVelCmd_Cmd6Unit");
      this.dIntVelCmd_Cmd6Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd6Unit.Font = null;
      this.dIntVelCmd_Cmd6Unit.Name = "dIntVelCmd_Cmd6Unit";
      // 
      // dIntVelCmd_Cmd6Value
      // 
      this.dIntVelCmd_Cmd6Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd6Value.AccessibleName = null;
      this.dIntVelCmd_Cmd6Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd6Value, "dIntVelCmd_Cmd6Value");
      this.dIntVelCmd_Cmd6Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd6Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd6Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd6Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd6Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd6Value.Font = null;
      this.dIntVelCmd_Cmd6Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd6Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd6Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd6Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd6Value.IsError = false;
      this.dIntVelCmd_Cmd6Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd6Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd6Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd6Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd6Value.Name = "dIntVelCmd_Cmd6Value";
      this.dIntVelCmd_Cmd6Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd6Value.ReadOnly = false;
      this.dIntVelCmd_Cmd6Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd6Value.TextX = "00000001";
      this.dIntVelCmd_Cmd6Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd6Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd6Caption
      // 
      this.dIntVelCmd_Cmd6Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd6Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd6Caption, "dIntVelCmd_Cmd6Caption");
      this.dIntVelCmd_Cmd6Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd6Caption.Font = null;
      this.dIntVelCmd_Cmd6Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd6Caption.Name = "dIntVelCmd_Cmd6Caption";
      this.dIntVelCmd_Cmd6Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd5Range
      // 
      this.dIntVelCmd_Cmd5Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd5Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd5Range, "dIntVelCmd_Cmd5Range");
      this.dIntVelCmd_Cmd5Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd5Range.Font = null;
      this.dIntVelCmd_Cmd5Range.Name = "dIntVelCmd_Cmd5Range";
      // 
      // dIntVelCmd_Cmd5Unit
      // 
      this.dIntVelCmd_Cmd5Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd5Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd5Unit, "dIntVelCmd_Cmd5Unit");
      this.dIntVelCmd_Cmd5Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd5Unit.Font = null;
      this.dIntVelCmd_Cmd5Unit.Name = "dIntVelCmd_Cmd5Unit";
      // 
      // dIntVelCmd_Cmd5Value
      // 
      this.dIntVelCmd_Cmd5Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd5Value.AccessibleName = null;
      this.dIntVelCmd_Cmd5Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd5Value, "dIntVelCmd_Cmd5Value");
      this.dIntVelCmd_Cmd5Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd5Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd5Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd5Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd5Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd5Value.Font = null;
      this.dIntVelCmd_Cmd5Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd5Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd5Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd5Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd5Value.IsError = false;
      this.dIntVelCmd_Cmd5Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd5Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd5Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd5Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd5Value.Name = "dIntVelCmd_Cmd5Value";
      this.dIntVelCmd_Cmd5Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd5Value.ReadOnly = false;
      this.dIntVelCmd_Cmd5Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd5Value.TextX = "00000001";
      this.dIntVelCmd_Cmd5Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd5Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd5Caption
      // 
      this.dIntVelCmd_Cmd5Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd5Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd5Caption, "dIntVelCmd_Cmd5Caption");
      this.dIntVelCmd_Cmd5Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd5Caption.Font = null;
      this.dIntVelCmd_Cmd5Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd5Caption.Name = "dIntVelCmd_Cmd5Caption";
      this.dIntVelCmd_Cmd5Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd4Range
      // 
      this.dIntVelCmd_Cmd4Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd4Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd4Range, "dIntVelCmd_Cmd4Range");
      this.dIntVelCmd_Cmd4Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd4Range.Font = null;
      this.dIntVelCmd_Cmd4Range.Name = "dIntVelCmd_Cmd4Range";
      // 
      // dIntVelCmd_Cmd4Unit
      // 
      this.dIntVelCmd_Cmd4Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd4Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd4Unit, "dIntVelCmd_Cmd4Unit");
      this.dIntVelCmd_Cmd4Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd4Unit.Font = null;
      this.dIntVelCmd_Cmd4Unit.Name = "dIntVelCmd_Cmd4Unit";
      // 
      // dIntVelCmd_Cmd4Value
      // 
      this.dIntVelCmd_Cmd4Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd4Value.AccessibleName = null;
      this.dIntVelCmd_Cmd4Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd4Value, "dIntVelCmd_Cmd4Value");
      this.dIntVelCmd_Cmd4Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd4Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd4Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd4Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd4Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd4Value.Font = null;
      this.dIntVelCmd_Cmd4Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd4Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd4Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd4Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd4Value.IsError = false;
      this.dIntVelCmd_Cmd4Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd4Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd4Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd4Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd4Value.Name = "dIntVelCmd_Cmd4Value";
      this.dIntVelCmd_Cmd4Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd4Value.ReadOnly = false;
      this.dIntVelCmd_Cmd4Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd4Value.TextX = "00000001";
      this.dIntVelCmd_Cmd4Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd4Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd4Caption
      // 
      this.dIntVelCmd_Cmd4Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd4Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd4Caption, "dIntVelCmd_Cmd4Caption");
      this.dIntVelCmd_Cmd4Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd4Caption.Font = null;
      this.dIntVelCmd_Cmd4Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd4Caption.Name = "dIntVelCmd_Cmd4Caption";
      this.dIntVelCmd_Cmd4Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd3Range
      // 
      this.dIntVelCmd_Cmd3Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd3Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd3Range, "dIntVelCmd_Cmd3Range");
      this.dIntVelCmd_Cmd3Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd3Range.Font = null;
      this.dIntVelCmd_Cmd3Range.Name = "dIntVelCmd_Cmd3Range";
      // 
      // dIntVelCmd_Cmd3Unit
      // 
      this.dIntVelCmd_Cmd3Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd3Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd3Unit, "dIntVelCmd_Cmd3Unit");
      this.dIntVelCmd_Cmd3Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd3Unit.Font = null;
      this.dIntVelCmd_Cmd3Unit.Name = "dIntVelCmd_Cmd3Unit";
      // 
      // dIntVelCmd_Cmd3Value
      // 
      this.dIntVelCmd_Cmd3Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd3Value.AccessibleName = null;
      this.dIntVelCmd_Cmd3Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd3Value, "dIntVelCmd_Cmd3Value");
      this.dIntVelCmd_Cmd3Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd3Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd3Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd3Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd3Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd3Value.Font = null;
      this.dIntVelCmd_Cmd3Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd3Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd3Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd3Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd3Value.IsError = false;
      this.dIntVelCmd_Cmd3Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd3Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd3Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd3Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd3Value.Name = "dIntVelCmd_Cmd3Value";
      this.dIntVelCmd_Cmd3Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd3Value.ReadOnly = false;
      this.dIntVelCmd_Cmd3Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd3Value.TextX = "00000001";
      this.dIntVelCmd_Cmd3Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd3Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd3Caption
      // 
      this.dIntVelCmd_Cmd3Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd3Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd3Caption, "dIntVelCmd_Cmd3Caption");
      this.dIntVelCmd_Cmd3Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd3Caption.Font = null;
      this.dIntVelCmd_Cmd3Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd3Caption.Name = "dIntVelCmd_Cmd3Caption";
      this.dIntVelCmd_Cmd3Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd2Range
      // 
      this.dIntVelCmd_Cmd2Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd2Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd2Range, "dIntVelCmd_Cmd2Range");
      this.dIntVelCmd_Cmd2Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd2Range.Font = null;
      this.dIntVelCmd_Cmd2Range.Name = "dIntVelCmd_Cmd2Range";
      // 
      // dIntVelCmd_Cmd2Unit
      // 
      this.dIntVelCmd_Cmd2Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd2Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd2Unit, "dIntVelCmd_Cmd2Unit");
      this.dIntVelCmd_Cmd2Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd2Unit.Font = null;
      this.dIntVelCmd_Cmd2Unit.Name = "dIntVelCmd_Cmd2Unit";
      // 
      // dIntVelCmd_Cmd2Value
      // 
      this.dIntVelCmd_Cmd2Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd2Value.AccessibleName = null;
      this.dIntVelCmd_Cmd2Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd2Value, "dIntVelCmd_Cmd2Value");
      this.dIntVelCmd_Cmd2Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd2Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd2Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd2Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd2Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd2Value.Font = null;
      this.dIntVelCmd_Cmd2Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd2Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd2Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd2Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd2Value.IsError = false;
      this.dIntVelCmd_Cmd2Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd2Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd2Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd2Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd2Value.Name = "dIntVelCmd_Cmd2Value";
      this.dIntVelCmd_Cmd2Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd2Value.ReadOnly = false;
      this.dIntVelCmd_Cmd2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd2Value.TextX = "00000001";
      this.dIntVelCmd_Cmd2Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd2Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd2Caption
      // 
      this.dIntVelCmd_Cmd2Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd2Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd2Caption, "dIntVelCmd_Cmd2Caption");
      this.dIntVelCmd_Cmd2Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd2Caption.Font = null;
      this.dIntVelCmd_Cmd2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd2Caption.Name = "dIntVelCmd_Cmd2Caption";
      this.dIntVelCmd_Cmd2Caption.TabStop = true;
      // 
      // dIntVelCmd_Cmd1Range
      // 
      this.dIntVelCmd_Cmd1Range.AccessibleDescription = null;
      this.dIntVelCmd_Cmd1Range.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd1Range, "dIntVelCmd_Cmd1Range");
      this.dIntVelCmd_Cmd1Range.AutoEllipsis = true;
      this.dIntVelCmd_Cmd1Range.Font = null;
      this.dIntVelCmd_Cmd1Range.Name = "dIntVelCmd_Cmd1Range";
      // 
      // dIntVelCmd_Cmd1Unit
      // 
      this.dIntVelCmd_Cmd1Unit.AccessibleDescription = null;
      this.dIntVelCmd_Cmd1Unit.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd1Unit, "dIntVelCmd_Cmd1Unit");
      this.dIntVelCmd_Cmd1Unit.AutoEllipsis = true;
      this.dIntVelCmd_Cmd1Unit.Font = null;
      this.dIntVelCmd_Cmd1Unit.Name = "dIntVelCmd_Cmd1Unit";
      // 
      // dIntVelCmd_Cmd1Value
      // 
      this.dIntVelCmd_Cmd1Value.AccessibleDescription = null;
      this.dIntVelCmd_Cmd1Value.AccessibleName = null;
      this.dIntVelCmd_Cmd1Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dIntVelCmd_Cmd1Value, "dIntVelCmd_Cmd1Value");
      this.dIntVelCmd_Cmd1Value.BackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd1Value.BackgroundImage = null;
      this.dIntVelCmd_Cmd1Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dIntVelCmd_Cmd1Value.DecimalPlaces = 0;
      this.dIntVelCmd_Cmd1Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dIntVelCmd_Cmd1Value.Font = null;
      this.dIntVelCmd_Cmd1Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dIntVelCmd_Cmd1Value.HexaZeroPadding = true;
      this.dIntVelCmd_Cmd1Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dIntVelCmd_Cmd1Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dIntVelCmd_Cmd1Value.IsError = false;
      this.dIntVelCmd_Cmd1Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dIntVelCmd_Cmd1Value.MaxValueHex = "7FFFFFFF";
      this.dIntVelCmd_Cmd1Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dIntVelCmd_Cmd1Value.MinValueHex = "80000000";
      this.dIntVelCmd_Cmd1Value.Name = "dIntVelCmd_Cmd1Value";
      this.dIntVelCmd_Cmd1Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd1Value.ReadOnly = false;
      this.dIntVelCmd_Cmd1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dIntVelCmd_Cmd1Value.TextX = "00000001";
      this.dIntVelCmd_Cmd1Value.ThousandsSeparator = false;
      this.dIntVelCmd_Cmd1Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dIntVelCmd_Cmd1Caption
      // 
      this.dIntVelCmd_Cmd1Caption.AccessibleDescription = null;
      this.dIntVelCmd_Cmd1Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Cmd1Caption, "dIntVelCmd_Cmd1Caption");
      this.dIntVelCmd_Cmd1Caption.AutoEllipsis = true;
      this.dIntVelCmd_Cmd1Caption.Font = null;
      this.dIntVelCmd_Cmd1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_Cmd1Caption.Name = "dIntVelCmd_Cmd1Caption";
      this.dIntVelCmd_Cmd1Caption.TabStop = true;
      // 
      // dIntVelCmd_DirectionInputValue
      // 
      this.dIntVelCmd_DirectionInputValue.AccessibleDescription = null;
      this.dIntVelCmd_DirectionInputValue.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_DirectionInputValue, "dIntVelCmd_DirectionInputValue");
      this.dIntVelCmd_DirectionInputValue.BackgroundImage = null;
      this.dIntVelCmd_DirectionInputValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dIntVelCmd_DirectionInputValue.Font = null;
      this.dIntVelCmd_DirectionInputValue.FormattingEnabled = true;
      this.dIntVelCmd_DirectionInputValue.Name = "dIntVelCmd_DirectionInputValue";
      // 
      // dIntVelCmd_DirectionInputCaption
      // 
      this.dIntVelCmd_DirectionInputCaption.AccessibleDescription = null;
      this.dIntVelCmd_DirectionInputCaption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_DirectionInputCaption, "dIntVelCmd_DirectionInputCaption");
      this.dIntVelCmd_DirectionInputCaption.AutoEllipsis = true;
      this.dIntVelCmd_DirectionInputCaption.Font = null;
      this.dIntVelCmd_DirectionInputCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_DirectionInputCaption.Name = "dIntVelCmd_DirectionInputCaption";
      this.dIntVelCmd_DirectionInputCaption.TabStop = true;
      // 
      // dIntVelCmd_StartSignalInputValue
      // 
      this.dIntVelCmd_StartSignalInputValue.AccessibleDescription = null;
      this.dIntVelCmd_StartSignalInputValue.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_StartSignalInputValue, "dIntVelCmd_StartSignalInputValue");
      this.dIntVelCmd_StartSignalInputValue.BackgroundImage = null;
      this.dIntVelCmd_StartSignalInputValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dIntVelCmd_StartSignalInputValue.Font = null;
      this.dIntVelCmd_StartSignalInputValue.FormattingEnabled = true;
      this.dIntVelCmd_StartSignalInputValue.Name = "dIntVelCmd_StartSignalInputValue";
      // 
      // dIntVelCmd_StartSignalInputCaption
      // 
      this.dIntVelCmd_StartSignalInputCaption.AccessibleDescription = null;
      this.dIntVelCmd_StartSignalInputCaption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_StartSignalInputCaption, "dIntVelCmd_StartSignalInputCaption");
      this.dIntVelCmd_StartSignalInputCaption.AutoEllipsis = true;
      this.dIntVelCmd_StartSignalInputCaption.Font = null;
      this.dIntVelCmd_StartSignalInputCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_StartSignalInputCaption.Name = "dIntVelCmd_StartSignalInputCaption";
      this.dIntVelCmd_StartSignalInputCaption.TabStop = true;
      // 
      // dIntVelCmd_SelectInput3Value
      // 
      this.dIntVelCmd_SelectInput3Value.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput3Value.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput3Value, "dIntVelCmd_SelectInput3Value");
      this.dIntVelCmd_SelectInput3Value.BackgroundImage = null;
      this.dIntVelCmd_SelectInput3Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dIntVelCmd_SelectInput3Value.Font = null;
      this.dIntVelCmd_SelectInput3Value.FormattingEnabled = true;
      this.dIntVelCmd_SelectInput3Value.Name = "dIntVelCmd_SelectInput3Value";
      // 
      // dIntVelCmd_SelectInput3Caption
      // 
      this.dIntVelCmd_SelectInput3Caption.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput3Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput3Caption, "dIntVelCmd_SelectInput3Caption");
      this.dIntVelCmd_SelectInput3Caption.AutoEllipsis = true;
      this.dIntVelCmd_SelectInput3Caption.Font = null;
      this.dIntVelCmd_SelectInput3Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_SelectInput3Caption.Name = "dIntVelCmd_SelectInput3Caption";
      this.dIntVelCmd_SelectInput3Caption.TabStop = true;
      // 
      // dIntVelCmd_SelectInput2Value
      // 
      this.dIntVelCmd_SelectInput2Value.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput2Value.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput2Value, "dIntVelCmd_SelectInput2Value");
      this.dIntVelCmd_SelectInput2Value.BackgroundImage = null;
      this.dIntVelCmd_SelectInput2Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dIntVelCmd_SelectInput2Value.Font = null;
      this.dIntVelCmd_SelectInput2Value.FormattingEnabled = true;
      this.dIntVelCmd_SelectInput2Value.Name = "dIntVelCmd_SelectInput2Value";
      // 
      // dIntVelCmd_SelectInput2Caption
      // 
      this.dIntVelCmd_SelectInput2Caption.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput2Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput2Caption, "dIntVelCmd_SelectInput2Caption");
      this.dIntVelCmd_SelectInput2Caption.AutoEllipsis = true;
      this.dIntVelCmd_SelectInput2Caption.Font = null;
      this.dIntVelCmd_SelectInput2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_SelectInput2Caption.Name = "dIntVelCmd_SelectInput2Caption";
      this.dIntVelCmd_SelectInput2Caption.TabStop = true;
      // 
      // dIntVelCmd_SelectInput1Value
      // 
      this.dIntVelCmd_SelectInput1Value.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput1Value.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput1Value, "dIntVelCmd_SelectInput1Value");
      this.dIntVelCmd_SelectInput1Value.BackgroundImage = null;
      this.dIntVelCmd_SelectInput1Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dIntVelCmd_SelectInput1Value.Font = null;
      this.dIntVelCmd_SelectInput1Value.FormattingEnabled = true;
      this.dIntVelCmd_SelectInput1Value.Name = "dIntVelCmd_SelectInput1Value";
      // 
      // dIntVelCmd_SelectInput1Caption
      // 
      this.dIntVelCmd_SelectInput1Caption.AccessibleDescription = null;
      this.dIntVelCmd_SelectInput1Caption.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_SelectInput1Caption, "dIntVelCmd_SelectInput1Caption");
      this.dIntVelCmd_SelectInput1Caption.AutoEllipsis = true;
      this.dIntVelCmd_SelectInput1Caption.Font = null;
      this.dIntVelCmd_SelectInput1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dIntVelCmd_SelectInput1Caption.Name = "dIntVelCmd_SelectInput1Caption";
      this.dIntVelCmd_SelectInput1Caption.TabStop = true;
      // 
      // dIntVelCmd_Title
      // 
      this.dIntVelCmd_Title.AccessibleDescription = null;
      this.dIntVelCmd_Title.AccessibleName = null;
      resources.ApplyResources(this.dIntVelCmd_Title, "dIntVelCmd_Title");
      this.dIntVelCmd_Title.AutoEllipsis = true;
      this.dIntVelCmd_Title.Name = "dIntVelCmd_Title";
      // 
      // dVelocityAccelDecelContainer
      // 
      this.dVelocityAccelDecelContainer.AccessibleDescription = null;
      this.dVelocityAccelDecelContainer.AccessibleName = null;
      resources.ApplyResources(this.dVelocityAccelDecelContainer, "dVelocityAccelDecelContainer");
      this.dVelocityAccelDecelContainer.BackgroundImage = null;
      // 
      // dVelocityAccelDecelContainer.ContainerPanel
      // 
      this.dVelocityAccelDecelContainer.ContainerPanel.AccessibleDescription = null;
      this.dVelocityAccelDecelContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dVelocityAccelDecelContainer.ContainerPanel, "dVelocityAccelDecelContainer.ContainerPanel");
      this.dVelocityAccelDecelContainer.ContainerPanel.BackgroundImage = null;
      this.dVelocityAccelDecelContainer.ContainerPanel.Controls.Add(this.dVelocityAccelDecelContent);
      this.dVelocityAccelDecelContainer.ContainerPanel.Font = null;
      this.dVelocityAccelDecelContainer.Font = null;
      this.dVelocityAccelDecelContainer.FullHeight = 102;
      this.dVelocityAccelDecelContainer.FullSize = new System.Drawing.Size(600, 102);
      this.dVelocityAccelDecelContainer.FullWidth = 600;
      this.dVelocityAccelDecelContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dVelocityAccelDecelContainer.HeaderBackGradient = true;
      this.dVelocityAccelDecelContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dVelocityAccelDecelContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
      this.dVelocityAccelDecelContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
      this.dVelocityAccelDecelContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dVelocityAccelDecelContainer.Name = "dVelocityAccelDecelContainer";
      // 
      // dVelocityAccelDecelContent
      // 
      this.dVelocityAccelDecelContent.AccessibleDescription = null;
      this.dVelocityAccelDecelContent.AccessibleName = null;
      resources.ApplyResources(this.dVelocityAccelDecelContent, "dVelocityAccelDecelContent");
      this.dVelocityAccelDecelContent.BackgroundImage = null;
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_DecelConstRange);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_DecelConstUnit);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_DecelConstValue);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_DecelConstCaption);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_AccelConstRange);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_AccelConstUnit);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_AccelConstValue);
      this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_AccelConstCaption);
      this.dVelocityAccelDecelContent.Font = null;
      this.dVelocityAccelDecelContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dVelocityAccelDecelContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dVelocityAccelDecelContent.FrameWidth = 4;
      this.dVelocityAccelDecelContent.Name = "dVelocityAccelDecelContent";
      // 
      // dVelAccDec_DecelConstRange
      // 
      this.dVelAccDec_DecelConstRange.AccessibleDescription = null;
      this.dVelAccDec_DecelConstRange.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_DecelConstRange, "dVelAccDec_DecelConstRange");
      this.dVelAccDec_DecelConstRange.AutoEllipsis = true;
      this.dVelAccDec_DecelConstRange.Font = null;
      this.dVelAccDec_DecelConstRange.Name = "dVelAccDec_DecelConstRange";
      // 
      // dVelAccDec_DecelConstUnit
      // 
      this.dVelAccDec_DecelConstUnit.AccessibleDescription = null;
      this.dVelAccDec_DecelConstUnit.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_DecelConstUnit, "dVelAccDec_DecelConstUnit");
      this.dVelAccDec_DecelConstUnit.AutoEllipsis = true;
      this.dVelAccDec_DecelConstUnit.Font = null;
      this.dVelAccDec_DecelConstUnit.Name = "dVelAccDec_DecelConstUnit";
      // 
      // dVelAccDec_DecelConstValue
      // 
      this.dVelAccDec_DecelConstValue.AccessibleDescription = null;
      this.dVelAccDec_DecelConstValue.AccessibleName = null;
      this.dVelAccDec_DecelConstValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dVelAccDec_DecelConstValue, "dVelAccDec_DecelConstValue");
      this.dVelAccDec_DecelConstValue.BackColor = System.Drawing.SystemColors.Window;
      this.dVelAccDec_DecelConstValue.BackgroundImage = null;
      this.dVelAccDec_DecelConstValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dVelAccDec_DecelConstValue.DecimalPlaces = 0;
      this.dVelAccDec_DecelConstValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dVelAccDec_DecelConstValue.Font = null;
      this.dVelAccDec_DecelConstValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dVelAccDec_DecelConstValue.HexaZeroPadding = true;
      this.dVelAccDec_DecelConstValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dVelAccDec_DecelConstValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dVelAccDec_DecelConstValue.IsError = false;
      this.dVelAccDec_DecelConstValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dVelAccDec_DecelConstValue.MaxValueHex = "7FFFFFFF";
      this.dVelAccDec_DecelConstValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dVelAccDec_DecelConstValue.MinValueHex = "80000000";
      this.dVelAccDec_DecelConstValue.Name = "dVelAccDec_DecelConstValue";
      this.dVelAccDec_DecelConstValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dVelAccDec_DecelConstValue.ReadOnly = false;
      this.dVelAccDec_DecelConstValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dVelAccDec_DecelConstValue.TextX = "00000001";
      this.dVelAccDec_DecelConstValue.ThousandsSeparator = false;
      this.dVelAccDec_DecelConstValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dVelAccDec_DecelConstCaption
      // 
      this.dVelAccDec_DecelConstCaption.AccessibleDescription = null;
      this.dVelAccDec_DecelConstCaption.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_DecelConstCaption, "dVelAccDec_DecelConstCaption");
      this.dVelAccDec_DecelConstCaption.AutoEllipsis = true;
      this.dVelAccDec_DecelConstCaption.Font = null;
      this.dVelAccDec_DecelConstCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dVelAccDec_DecelConstCaption.Name = "dVelAccDec_DecelConstCaption";
      this.dVelAccDec_DecelConstCaption.TabStop = true;
      // 
      // dVelAccDec_AccelConstRange
      // 
      this.dVelAccDec_AccelConstRange.AccessibleDescription = null;
      this.dVelAccDec_AccelConstRange.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_AccelConstRange, "dVelAccDec_AccelConstRange");
      this.dVelAccDec_AccelConstRange.AutoEllipsis = true;
      this.dVelAccDec_AccelConstRange.Font = null;
      this.dVelAccDec_AccelConstRange.Name = "dVelAccDec_AccelConstRange";
      // 
      // dVelAccDec_AccelConstUnit
      // 
      this.dVelAccDec_AccelConstUnit.AccessibleDescription = null;
      this.dVelAccDec_AccelConstUnit.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_AccelConstUnit, "dVelAccDec_AccelConstUnit");
      this.dVelAccDec_AccelConstUnit.AutoEllipsis = true;
      this.dVelAccDec_AccelConstUnit.Font = null;
      this.dVelAccDec_AccelConstUnit.Name = "dVelAccDec_AccelConstUnit";
      // 
      // dVelAccDec_AccelConstValue
      // 
      this.dVelAccDec_AccelConstValue.AccessibleDescription = null;
      this.dVelAccDec_AccelConstValue.AccessibleName = null;
      this.dVelAccDec_AccelConstValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dVelAccDec_AccelConstValue, "dVelAccDec_AccelConstValue");
      this.dVelAccDec_AccelConstValue.BackColor = System.Drawing.SystemColors.Window;
      this.dVelAccDec_AccelConstValue.BackgroundImage = null;
      this.dVelAccDec_AccelConstValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dVelAccDec_AccelConstValue.DecimalPlaces = 0;
      this.dVelAccDec_AccelConstValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dVelAccDec_AccelConstValue.Font = null;
      this.dVelAccDec_AccelConstValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dVelAccDec_AccelConstValue.HexaZeroPadding = true;
      this.dVelAccDec_AccelConstValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dVelAccDec_AccelConstValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dVelAccDec_AccelConstValue.IsError = false;
      this.dVelAccDec_AccelConstValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dVelAccDec_AccelConstValue.MaxValueHex = "7FFFFFFF";
      this.dVelAccDec_AccelConstValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dVelAccDec_AccelConstValue.MinValueHex = "80000000";
      this.dVelAccDec_AccelConstValue.Name = "dVelAccDec_AccelConstValue";
      this.dVelAccDec_AccelConstValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dVelAccDec_AccelConstValue.ReadOnly = false;
      this.dVelAccDec_AccelConstValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dVelAccDec_AccelConstValue.TextX = "00000001";
      this.dVelAccDec_AccelConstValue.ThousandsSeparator = false;
      this.dVelAccDec_AccelConstValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dVelAccDec_AccelConstCaption
      // 
      this.dVelAccDec_AccelConstCaption.AccessibleDescription = null;
      this.dVelAccDec_AccelConstCaption.AccessibleName = null;
      resources.ApplyResources(this.dVelAccDec_AccelConstCaption, "dVelAccDec_AccelConstCaption");
      this.dVelAccDec_AccelConstCaption.AutoEllipsis = true;
      this.dVelAccDec_AccelConstCaption.Font = null;
      this.dVelAccDec_AccelConstCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dVelAccDec_AccelConstCaption.Name = "dVelAccDec_AccelConstCaption";
      this.dVelAccDec_AccelConstCaption.TabStop = true;
      // 
      // dTorqueAddFuncContainer
      // 
      this.dTorqueAddFuncContainer.AccessibleDescription = null;
      this.dTorqueAddFuncContainer.AccessibleName = null;
      resources.ApplyResources(this.dTorqueAddFuncContainer, "dTorqueAddFuncContainer");
      this.dTorqueAddFuncContainer.BackgroundImage = null;
      // 
      // dTorqueAddFuncContainer.ContainerPanel
      // 
      this.dTorqueAddFuncContainer.ContainerPanel.AccessibleDescription = null;
      this.dTorqueAddFuncContainer.ContainerPanel.AccessibleName = null;
      resources.ApplyResources(this.dTorqueAddFuncContainer.ContainerPanel, "dTorqueAddFuncContainer.ContainerPanel");
      this.dTorqueAddFuncContainer.ContainerPanel.BackgroundImage = null;
      this.dTorqueAddFuncContainer.ContainerPanel.Controls.Add(this.dTorqueAddFuncContent);
      this.dTorqueAddFuncContainer.ContainerPanel.Font = null;
      this.dTorqueAddFuncContainer.Font = null;
      this.dTorqueAddFuncContainer.FullHeight = 320;
      this.dTorqueAddFuncContainer.FullSize = new System.Drawing.Size(600, 320);
      this.dTorqueAddFuncContainer.FullWidth = 600;
      this.dTorqueAddFuncContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
      this.dTorqueAddFuncContainer.HeaderBackGradient = true;
      this.dTorqueAddFuncContainer.HeaderForeColor = System.Drawing.Color.White;
      this.dTorqueAddFuncContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
      this.dTorqueAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
      this.dTorqueAddFuncContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
      this.dTorqueAddFuncContainer.Name = "dTorqueAddFuncContainer";
      // 
      // dTorqueAddFuncContent
      // 
      this.dTorqueAddFuncContent.AccessibleDescription = null;
      this.dTorqueAddFuncContent.AccessibleName = null;
      resources.ApplyResources(this.dTorqueAddFuncContent, "dTorqueAddFuncContent");
      this.dTorqueAddFuncContent.BackgroundImage = null;
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Range);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Unit);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Value);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Caption);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Range);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Unit);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Value);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Caption);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingRange);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingUnit);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingValue);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingCaption);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_OffsetAdjustGroup);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_InputSelectGroup);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func2Value);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func2Caption);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func1Value);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func1Caption);
      this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Title);
      this.dTorqueAddFuncContent.Font = null;
      this.dTorqueAddFuncContent.FrameColor = System.Drawing.Color.CornflowerBlue;
      this.dTorqueAddFuncContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
      this.dTorqueAddFuncContent.FrameWidth = 4;
      this.dTorqueAddFuncContent.Name = "dTorqueAddFuncContent";
      this.dTorqueAddFuncContent.TitleText = null;
      // 
      // dTrqAddFunc_Internal2Range
      // 
      this.dTrqAddFunc_Internal2Range.AccessibleDescription = null;
      this.dTrqAddFunc_Internal2Range.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal2Range, "dTrqAddFunc_Internal2Range");
      this.dTrqAddFunc_Internal2Range.AutoEllipsis = true;
      this.dTrqAddFunc_Internal2Range.Font = null;
      this.dTrqAddFunc_Internal2Range.Name = "dTrqAddFunc_Internal2Range";
      // 
      // dTrqAddFunc_Internal2Unit
      // 
      this.dTrqAddFunc_Internal2Unit.AccessibleDescription = null;
      this.dTrqAddFunc_Internal2Unit.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal2Unit, "dTrqAddFunc_Internal2Unit");
      this.dTrqAddFunc_Internal2Unit.AutoEllipsis = true;
      this.dTrqAddFunc_Internal2Unit.Font = null;
      this.dTrqAddFunc_Internal2Unit.Name = "dTrqAddFunc_Internal2Unit";
      // 
      // dTrqAddFunc_Internal2Value
      // 
      this.dTrqAddFunc_Internal2Value.AccessibleDescription = null;
      this.dTrqAddFunc_Internal2Value.AccessibleName = null;
      this.dTrqAddFunc_Internal2Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dTrqAddFunc_Internal2Value, "dTrqAddFunc_Internal2Value");
      this.dTrqAddFunc_Internal2Value.BackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_Internal2Value.BackgroundImage = null;
      this.dTrqAddFunc_Internal2Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dTrqAddFunc_Internal2Value.DecimalPlaces = 0;
      this.dTrqAddFunc_Internal2Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dTrqAddFunc_Internal2Value.Font = null;
      this.dTrqAddFunc_Internal2Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dTrqAddFunc_Internal2Value.HexaZeroPadding = true;
      this.dTrqAddFunc_Internal2Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dTrqAddFunc_Internal2Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_Internal2Value.IsError = false;
      this.dTrqAddFunc_Internal2Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dTrqAddFunc_Internal2Value.MaxValueHex = "7FFFFFFF";
      this.dTrqAddFunc_Internal2Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dTrqAddFunc_Internal2Value.MinValueHex = "80000000";
      this.dTrqAddFunc_Internal2Value.Name = "dTrqAddFunc_Internal2Value";
      this.dTrqAddFunc_Internal2Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_Internal2Value.ReadOnly = false;
      this.dTrqAddFunc_Internal2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_Internal2Value.TextX = "00000001";
      this.dTrqAddFunc_Internal2Value.ThousandsSeparator = false;
      this.dTrqAddFunc_Internal2Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dTrqAddFunc_Internal2Caption
      // 
      this.dTrqAddFunc_Internal2Caption.AccessibleDescription = null;
      this.dTrqAddFunc_Internal2Caption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal2Caption, "dTrqAddFunc_Internal2Caption");
      this.dTrqAddFunc_Internal2Caption.AutoEllipsis = true;
      this.dTrqAddFunc_Internal2Caption.Font = null;
      this.dTrqAddFunc_Internal2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_Internal2Caption.Name = "dTrqAddFunc_Internal2Caption";
      this.dTrqAddFunc_Internal2Caption.TabStop = true;
      // 
      // dTrqAddFunc_Internal1Range
      // 
      this.dTrqAddFunc_Internal1Range.AccessibleDescription = null;
      this.dTrqAddFunc_Internal1Range.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal1Range, "dTrqAddFunc_Internal1Range");
      this.dTrqAddFunc_Internal1Range.AutoEllipsis = true;
      this.dTrqAddFunc_Internal1Range.Font = null;
      this.dTrqAddFunc_Internal1Range.Name = "dTrqAddFunc_Internal1Range";
      // 
      // dTrqAddFunc_Internal1Unit
      // 
      this.dTrqAddFunc_Internal1Unit.AccessibleDescription = null;
      this.dTrqAddFunc_Internal1Unit.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal1Unit, "dTrqAddFunc_Internal1Unit");
      this.dTrqAddFunc_Internal1Unit.AutoEllipsis = true;
      this.dTrqAddFunc_Internal1Unit.Font = null;
      this.dTrqAddFunc_Internal1Unit.Name = "dTrqAddFunc_Internal1Unit";
      // 
      // dTrqAddFunc_Internal1Value
      // 
      this.dTrqAddFunc_Internal1Value.AccessibleDescription = null;
      this.dTrqAddFunc_Internal1Value.AccessibleName = null;
      this.dTrqAddFunc_Internal1Value.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dTrqAddFunc_Internal1Value, "dTrqAddFunc_Internal1Value");
      this.dTrqAddFunc_Internal1Value.BackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_Internal1Value.BackgroundImage = null;
      this.dTrqAddFunc_Internal1Value.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dTrqAddFunc_Internal1Value.DecimalPlaces = 0;
      this.dTrqAddFunc_Internal1Value.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dTrqAddFunc_Internal1Value.Font = null;
      this.dTrqAddFunc_Internal1Value.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dTrqAddFunc_Internal1Value.HexaZeroPadding = true;
      this.dTrqAddFunc_Internal1Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dTrqAddFunc_Internal1Value.InputBackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_Internal1Value.IsError = false;
      this.dTrqAddFunc_Internal1Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dTrqAddFunc_Internal1Value.MaxValueHex = "7FFFFFFF";
      this.dTrqAddFunc_Internal1Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dTrqAddFunc_Internal1Value.MinValueHex = "80000000";
      this.dTrqAddFunc_Internal1Value.Name = "dTrqAddFunc_Internal1Value";
      this.dTrqAddFunc_Internal1Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_Internal1Value.ReadOnly = false;
      this.dTrqAddFunc_Internal1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_Internal1Value.TextX = "00000001";
      this.dTrqAddFunc_Internal1Value.ThousandsSeparator = false;
      this.dTrqAddFunc_Internal1Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dTrqAddFunc_Internal1Caption
      // 
      this.dTrqAddFunc_Internal1Caption.AccessibleDescription = null;
      this.dTrqAddFunc_Internal1Caption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Internal1Caption, "dTrqAddFunc_Internal1Caption");
      this.dTrqAddFunc_Internal1Caption.AutoEllipsis = true;
      this.dTrqAddFunc_Internal1Caption.Font = null;
      this.dTrqAddFunc_Internal1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_Internal1Caption.Name = "dTrqAddFunc_Internal1Caption";
      this.dTrqAddFunc_Internal1Caption.TabStop = true;
      // 
      // dTrqAddFunc_ScalingRange
      // 
      this.dTrqAddFunc_ScalingRange.AccessibleDescription = null;
      this.dTrqAddFunc_ScalingRange.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_ScalingRange, "dTrqAddFunc_ScalingRange");
      this.dTrqAddFunc_ScalingRange.AutoEllipsis = true;
      this.dTrqAddFunc_ScalingRange.Font = null;
      this.dTrqAddFunc_ScalingRange.Name = "dTrqAddFunc_ScalingRange";
      // 
      // dTrqAddFunc_ScalingUnit
      // 
      this.dTrqAddFunc_ScalingUnit.AccessibleDescription = null;
      this.dTrqAddFunc_ScalingUnit.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_ScalingUnit, "dTrqAddFunc_ScalingUnit");
      this.dTrqAddFunc_ScalingUnit.AutoEllipsis = true;
      this.dTrqAddFunc_ScalingUnit.Font = null;
      this.dTrqAddFunc_ScalingUnit.Name = "dTrqAddFunc_ScalingUnit";
      // 
      // dTrqAddFunc_ScalingValue
      // 
      this.dTrqAddFunc_ScalingValue.AccessibleDescription = null;
      this.dTrqAddFunc_ScalingValue.AccessibleName = null;
      this.dTrqAddFunc_ScalingValue.AllowsReadOnlyUpDown = false;
      resources.ApplyResources(this.dTrqAddFunc_ScalingValue, "dTrqAddFunc_ScalingValue");
      this.dTrqAddFunc_ScalingValue.BackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_ScalingValue.BackgroundImage = null;
      this.dTrqAddFunc_ScalingValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
      this.dTrqAddFunc_ScalingValue.DecimalPlaces = 0;
      this.dTrqAddFunc_ScalingValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
      this.dTrqAddFunc_ScalingValue.Font = null;
      this.dTrqAddFunc_ScalingValue.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dTrqAddFunc_ScalingValue.HexaZeroPadding = true;
      this.dTrqAddFunc_ScalingValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
      this.dTrqAddFunc_ScalingValue.InputBackColor = System.Drawing.SystemColors.Window;
      this.dTrqAddFunc_ScalingValue.IsError = false;
      this.dTrqAddFunc_ScalingValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
      this.dTrqAddFunc_ScalingValue.MaxValueHex = "7FFFFFFF";
      this.dTrqAddFunc_ScalingValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
      this.dTrqAddFunc_ScalingValue.MinValueHex = "80000000";
      this.dTrqAddFunc_ScalingValue.Name = "dTrqAddFunc_ScalingValue";
      this.dTrqAddFunc_ScalingValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_ScalingValue.ReadOnly = false;
      this.dTrqAddFunc_ScalingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.dTrqAddFunc_ScalingValue.TextX = "00000001";
      this.dTrqAddFunc_ScalingValue.ThousandsSeparator = false;
      this.dTrqAddFunc_ScalingValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // dTrqAddFunc_ScalingCaption
      // 
      this.dTrqAddFunc_ScalingCaption.AccessibleDescription = null;
      this.dTrqAddFunc_ScalingCaption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_ScalingCaption, "dTrqAddFunc_ScalingCaption");
      this.dTrqAddFunc_ScalingCaption.AutoEllipsis = true;
      this.dTrqAddFunc_ScalingCaption.Font = null;
      this.dTrqAddFunc_ScalingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_ScalingCaption.Name = "dTrqAddFunc_ScalingCaption";
      this.dTrqAddFunc_ScalingCaption.TabStop = true;
      // 
      // dTrqAddFunc_OffsetAdjustGroup
      // 
      this.dTrqAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
      this.dTrqAddFunc_OffsetAdjustGroup.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustGroup, "dTrqAddFunc_OffsetAdjustGroup");
      this.dTrqAddFunc_OffsetAdjustGroup.BackgroundImage = null;
      this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add(this.dTrqAddFunc_OffsetAdjustButton);
      this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add(this.dTrqAddFunc_OffsetAdjustCaption);
      this.dTrqAddFunc_OffsetAdjustGroup.Font = null;
      this.dTrqAddFunc_OffsetAdjustGroup.Name = "dTrqAddFunc_OffsetAdjustGroup";
      this.dTrqAddFunc_OffsetAdjustGroup.TabStop = false;
      // 
      // dTrqAddFunc_OffsetAdjustButton
      // 
      this.dTrqAddFunc_OffsetAdjustButton.AccessibleDescription = null;
      this.dTrqAddFunc_OffsetAdjustButton.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustButton, "dTrqAddFunc_OffsetAdjustButton");
      this.dTrqAddFunc_OffsetAdjustButton.BackgroundImage = null;
      this.dTrqAddFunc_OffsetAdjustButton.Font = null;
      this.dTrqAddFunc_OffsetAdjustButton.Name = "dTrqAddFunc_OffsetAdjustButton";
      this.dTrqAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
      // 
      // dTrqAddFunc_OffsetAdjustCaption
      // 
      this.dTrqAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
      this.dTrqAddFunc_OffsetAdjustCaption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustCaption, "dTrqAddFunc_OffsetAdjustCaption");
      this.dTrqAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
      this.dTrqAddFunc_OffsetAdjustCaption.Font = null;
      this.dTrqAddFunc_OffsetAdjustCaption.Name = "dTrqAddFunc_OffsetAdjustCaption";
      // 
      // dTrqAddFunc_InputSelectGroup
      // 
      this.dTrqAddFunc_InputSelectGroup.AccessibleDescription = null;
      this.dTrqAddFunc_InputSelectGroup.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_InputSelectGroup, "dTrqAddFunc_InputSelectGroup");
      this.dTrqAddFunc_InputSelectGroup.BackgroundImage = null;
      this.dTrqAddFunc_InputSelectGroup.Controls.Add(this.dTrqAddFunc_InputSelectValue);
      this.dTrqAddFunc_InputSelectGroup.Controls.Add(this.dTrqAddFunc_InputSelectCaption);
      this.dTrqAddFunc_InputSelectGroup.Font = null;
      this.dTrqAddFunc_InputSelectGroup.Name = "dTrqAddFunc_InputSelectGroup";
      this.dTrqAddFunc_InputSelectGroup.TabStop = false;
      // 
      // dTrqAddFunc_InputSelectValue
      // 
      this.dTrqAddFunc_InputSelectValue.AccessibleDescription = null;
      this.dTrqAddFunc_InputSelectValue.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_InputSelectValue, "dTrqAddFunc_InputSelectValue");
      this.dTrqAddFunc_InputSelectValue.BackgroundImage = null;
      this.dTrqAddFunc_InputSelectValue.Font = null;
      this.dTrqAddFunc_InputSelectValue.ItemHeight = 19;
      this.dTrqAddFunc_InputSelectValue.Name = "dTrqAddFunc_InputSelectValue";
      this.dTrqAddFunc_InputSelectValue.SelectedIndex = -1;
      this.dTrqAddFunc_InputSelectValue.SelectedItem = null;
      this.dTrqAddFunc_InputSelectValue.SemiAutoSize = true;
      // 
      // dTrqAddFunc_InputSelectCaption
      // 
      this.dTrqAddFunc_InputSelectCaption.AccessibleDescription = null;
      this.dTrqAddFunc_InputSelectCaption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_InputSelectCaption, "dTrqAddFunc_InputSelectCaption");
      this.dTrqAddFunc_InputSelectCaption.AutoEllipsis = true;
      this.dTrqAddFunc_InputSelectCaption.Font = null;
      this.dTrqAddFunc_InputSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_InputSelectCaption.Name = "dTrqAddFunc_InputSelectCaption";
      this.dTrqAddFunc_InputSelectCaption.TabStop = true;
      // 
      // dTrqAddFunc_Func2Value
      // 
      this.dTrqAddFunc_Func2Value.AccessibleDescription = null;
      this.dTrqAddFunc_Func2Value.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Func2Value, "dTrqAddFunc_Func2Value");
      this.dTrqAddFunc_Func2Value.BackgroundImage = null;
      this.dTrqAddFunc_Func2Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dTrqAddFunc_Func2Value.Font = null;
      this.dTrqAddFunc_Func2Value.FormattingEnabled = true;
      this.dTrqAddFunc_Func2Value.Name = "dTrqAddFunc_Func2Value";
      // 
      // dTrqAddFunc_Func2Caption
      // 
      this.dTrqAddFunc_Func2Caption.AccessibleDescription = null;
      this.dTrqAddFunc_Func2Caption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Func2Caption, "dTrqAddFunc_Func2Caption");
      this.dTrqAddFunc_Func2Caption.AutoEllipsis = true;
      this.dTrqAddFunc_Func2Caption.Font = null;
      this.dTrqAddFunc_Func2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_Func2Caption.Name = "dTrqAddFunc_Func2Caption";
      this.dTrqAddFunc_Func2Caption.TabStop = true;
      // 
      // dTrqAddFunc_Func1Value
      // 
      this.dTrqAddFunc_Func1Value.AccessibleDescription = null;
      this.dTrqAddFunc_Func1Value.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Func1Value, "dTrqAddFunc_Func1Value");
      this.dTrqAddFunc_Func1Value.BackgroundImage = null;
      this.dTrqAddFunc_Func1Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dTrqAddFunc_Func1Value.Font = null;
      this.dTrqAddFunc_Func1Value.FormattingEnabled = true;
      this.dTrqAddFunc_Func1Value.Name = "dTrqAddFunc_Func1Value";
      // 
      // dTrqAddFunc_Func1Caption
      // 
      this.dTrqAddFunc_Func1Caption.AccessibleDescription = null;
      this.dTrqAddFunc_Func1Caption.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Func1Caption, "dTrqAddFunc_Func1Caption");
      this.dTrqAddFunc_Func1Caption.AutoEllipsis = true;
      this.dTrqAddFunc_Func1Caption.Font = null;
      this.dTrqAddFunc_Func1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.dTrqAddFunc_Func1Caption.Name = "dTrqAddFunc_Func1Caption";
      this.dTrqAddFunc_Func1Caption.TabStop = true;
      // 
      // dTrqAddFunc_Title
      // 
      this.dTrqAddFunc_Title.AccessibleDescription = null;
      this.dTrqAddFunc_Title.AccessibleName = null;
      resources.ApplyResources(this.dTrqAddFunc_Title, "dTrqAddFunc_Title");
      this.dTrqAddFunc_Title.AutoEllipsis = true;
      this.dTrqAddFunc_Title.Name = "dTrqAddFunc_Title";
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
      this.dShowAllCollapse.BackgroundImage = FuncEditImages.Icon_AllCollapse;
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
      this.dShowAllExpand.BackgroundImage = FuncEditImages.Icon_AllExpand;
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
      // OperateVelocityPanel
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dMarginPanel);
      this.Controls.Add(this.dTorqueAddFuncContainer);
      this.Controls.Add(this.dVelocityAccelDecelContainer);
      this.Controls.Add(this.dInternalVelocityCommandContainer);
      this.Controls.Add(this.dAnalogVelocityCommandContainer);
      this.Controls.Add(this.dInformationPanel);
      this.Font = null;
      this.MinimumSize = new System.Drawing.Size(600, 0);
      this.Name = "OperateVelocityPanel";
      this.dAnalogVelocityCommandContainer.ContainerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dAnalogVelocityCommandContainer)).EndInit();
      this.dAnalogVelocityCommandContainer.ResumeLayout(false);
      this.dAnalogVelocityCommandContent.ResumeLayout(false);
      this.dAnaVelCmd_OffsetAdjustGroup.ResumeLayout(false);
      this.dInternalVelocityCommandContainer.ContainerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dInternalVelocityCommandContainer)).EndInit();
      this.dInternalVelocityCommandContainer.ResumeLayout(false);
      this.dInternalVelocityCommandContent.ResumeLayout(false);
      this.dVelocityAccelDecelContainer.ContainerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dVelocityAccelDecelContainer)).EndInit();
      this.dVelocityAccelDecelContainer.ResumeLayout(false);
      this.dVelocityAccelDecelContent.ResumeLayout(false);
      this.dTorqueAddFuncContainer.ContainerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).EndInit();
      this.dTorqueAddFuncContainer.ResumeLayout(false);
      this.dTorqueAddFuncContent.ResumeLayout(false);
      this.dTrqAddFunc_OffsetAdjustGroup.ResumeLayout(false);
      this.dTrqAddFunc_InputSelectGroup.ResumeLayout(false);
      this.dInformationPanel.ResumeLayout(false);
      this.dShowControlPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
