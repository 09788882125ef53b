/*
 * Builds and refreshes a settings panel with two collapsible groups of parameter editors, one for
 * control method items and one for command items, each editor tied to one address item. On
 * refresh, OnRefreshEditor clears the registered refresh actions, and then each group method
 * checks whether its group should show. For every item, setCommonFuncEditParameter looks up the
 * address info, checks its data type, initialises the editor, registers its refresh action and
 * sets its widths. A row panel shows when any of its editors shows, and each container is 42 high
 * plus its shown rows. A link click reads the address info back from the editor's Tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS00020;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    #region "クラス宣言:OperateCommon1PanelG1EtherCAT"
    /// <summary>
    /// 機能設定->操作->共通設定1(G1互換:EtherCAT)画面
    /// </summary>
    [ToolboxItem(false)] // マウスドラッグでフォーム配置させないにする
    internal class OperateCommon1PanelG1EtherCAT : FuncPanelBase
    {
        /// <summary>コンテナが折りたたまれているときの高さ(フレームの太さ分含めた高さ)</summary>
        private const int BaseContainerHeight = 42;

        #region フィールド
        /// <summary>デザイナ管理オブジェクト</summary>
        private System.ComponentModel.IContainer components = null;
                
        /// <summary>
        /// Holds the explain label and the panel with the expand and collapse buttons.
        /// </summary>
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        /// <summary>
        /// Collapsible container for the control method rows. Its designer FullHeight is 236, but
        /// refreshGroupControlMethod sets its Height to 42 plus the shown rows each time the editor
        /// refreshes.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dControlMethodContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControlMethodContent;
        private System.Windows.Forms.GroupBox dCtrlMthod_LoopEncoderSelectGroup;
        private System.Windows.Forms.GroupBox dCtrlMthod_ControlModeGroup;
        private System.Windows.Forms.GroupBox dCtrlMthod_OperateModeGroup;
        /// <summary>
        /// Collapsible container for the command rows. Its designer FullHeight is 340, and
        /// refreshGroupCommand resizes it the same way as the control method container.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dCommandContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dCommandContent;
        private System.Windows.Forms.GroupBox dCmd_SequenceTorqueLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_TorqueLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_VelocityLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_InputPoleGroup;
        /// <summary>
        /// Added to this panel with no child controls.
        /// </summary>
        private System.Windows.Forms.Panel dMarginPanel;
        /// <summary>
        /// Each editor sits in a GroupBox inside a row Panel. The editor's own Visible is set per
        /// item, while the row Panel's Visible decides whether that row's Height counts toward the
        /// container.
        /// </summary>
        private CtrlParameterFuncEdit dCtrlMthod_OpMode_Mode;
        private CtrlParameterFuncEdit dCtrlMthod_ControlMode;
        /// <summary>
        /// Row panels whose Height values are summed into their container's height when shown.
        /// </summary>
        private Panel dCtrlMthod_OperateModePanel;
        private Panel dCtrlMthod_ControlModePanel;
        private CtrlParameterFuncEdit dCtrlMthod_ControlCycle;
        private Panel dCtrlMthod_LoopEncoderSelectPanel;
        private CtrlParameterFuncEdit dCtrlMthod_LoopEncoderSelect;
        private Panel dCmd_VelocityLimitPanel;
        private Panel dCmd_InputPolePanel;
        private Panel dCmd_SequenceTorqueLimitPanel;
        private Panel dCmd_TorqueLimitPanel;
        private CtrlParameterFuncEdit dCmd_InputPole;
        private CtrlParameterFuncEdit dCmd_VelocityLimit;
        /// <summary>
        /// These four torque-limit editors share dCmd_TorqueLimitPanel, so that one row stays shown
        /// while any of them is shown.
        /// </summary>
        private CtrlParameterFuncEdit dCmd_TrqLimit_EnableCond;
        private CtrlParameterFuncEdit dCmd_TrqLimit_InputSelect;
        private CtrlParameterFuncEdit dCmd_TrqLimit_InternalPositive;
        private CtrlParameterFuncEdit dCmd_TrqLimit_InternalNegative;
        private CtrlParameterFuncEdit dCmd_SequenceTorqueLimit;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editorHost">パラメータ編集画面の親ウィンドウが持つIParameterEditHostへの参照</param>
        public OperateCommon1PanelG1EtherCAT(IParameterEditHost editorHost)
            : base(editorHost)
        {
            // The buttons only exist after InitializeComponent has run, so the handlers below must
            // be attached after this call.
            this.InitializeComponent();

            // The expand and collapse buttons act on every container of this panel in a single
            // call.
            this.dShowAllExpand.Click += (s, a) => { this.SetAllContainerExpandState(true); };
            // Each button passes a fixed flag, so clicking the same button twice sets the same
            // state again rather than toggling it.
            this.dShowAllCollapse.Click += (s, a) => { this.SetAllContainerExpandState(false); };
        }
        #endregion

        #region パラメータ間リンク用イベントハンドラ
        /// <summary>
        /// The sender is the link label inside a CtrlParameterFuncEdit. Its Tag was set to the
        /// address info in initEditControl, which is two parents up.
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // リンクラベルを使っている制御を取得
            Control linkCtrl = (Control)sender;

            // ※管理用アドレス情報が保存されているものを取得
            ApplicationAddressInfoManager.AppAddrInfo appAddrInfo = linkCtrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;

            // If the control tree or Tag is not as expected, the cast gives null and the click is
            // ignored.
            if (appAddrInfo != null)
            {
                // パラメータ情報を取得
                DSParameter.TBL_ParameterInfoRow paramInfoRow = this.GetParamInfo(appAddrInfo);
                // 画面表示
                this.ShowParameterInfo(paramInfoRow);
            }
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 画面表示更新要求通知を受けた場合の処理をオーバーライドします。
        /// </summary>
        /// <returns>画面に表示されている設定値を更新したかどうか</returns>
        protected override bool OnRefreshEditor()
        {
            // 登録されている似値制御更新アクションのクリア
            this.ClearRefreshAction();

            // With no edit info, nothing is cleared beyond the actions and nothing is drawn, and
            // the caller is told no value changed.
            if (this.ParameterEditInfo == null)
            {
                // Returning here skips setting ExecRefreshActionOnRegist, so it keeps whatever
                // value it had before.
                return false;
            }

            // 似値制御更新アクションを登録時に実行する
            this.ExecRefreshActionOnRegist = true;

            // This stays false only when both group methods report their group as hidden.
            bool changed = false;

            // Layout is held until both groups have set their visibility and heights, so the panel
            // is laid out once instead of once for each change.
            using (LayoutSuspender ls = new LayoutSuspender(this))
            {
                #region 制御方法
                {
                    // The |= operator does not short-circuit, so the command group is refreshed
                    // even when this group already reported true.
                    changed |= this.refreshGroupControlMethod();
                }
                #endregion

                #region 指令デバイス
                {
                    // Layout resumes when the using block disposes the suspender, which also
                    // happens if a group refresh throws.
                    changed |= this.refreshGroupCommand();
                }
                #endregion

            }
            // The result is true when at least one group is visible.
            return changed;
        }
        #endregion

        #region private 補助メソッド
        /// <summary>
        /// 制御方法グループの各パラメータの情報を更新する
        /// </summary>
        private bool refreshGroupControlMethod()
        {
            // コンテナ高さのリセット
            int newContainerHeight = BaseContainerHeight;

            // グループの表示チェック
            bool grpVisible = this.CheckVisibleGroupAnyControl(VisibleGroupControlCondition);

            // 非表示設定
            this.dControlMethodContainer.Visible = grpVisible;

            // When the group is hidden, its rows and editors keep their earlier Visible values.
            // The height is still set to 42, because newContainerHeight was never increased.
            if (grpVisible)
            {
                // A row panel is shown when any one of its controls is shown. It adds its full
                // Height even if only some of its controls are visible.
                bool showPanelPara = false;
                // show carries each editor's result, and showPanelPara collects the results for
                // the row currently being built. Both are reset before every row.
                bool show = false;

                // 「運転モード」
                showPanelPara = false;
                // Only the decimal data type is accepted for this item. An item of any other type
                // leaves the row hidden.
                show = setCommonFuncEditParameter(AddrItem_OperateMode, this.dCtrlMthod_OpMode_Mode, ParamDispDataType_Decimal);
                if (show) { showPanelPara = true; }
                this.dCtrlMthod_OperateModePanel.Visible = showPanelPara;
                // For example, if this row panel's Height were 50 and it is the only row shown,
                // the container ends at 42 + 50 = 92.
                if (showPanelPara) { newContainerHeight += this.dCtrlMthod_OperateModePanel.Height; }

                // 「制御モード」＋「制御周期」
                showPanelPara = false;
                show = setCommonFuncEditParameter(AddrItem_ControlMode, this.dCtrlMthod_ControlMode, ParamDispDataType_Decimal);
                if (show) { showPanelPara = true; }
                // The result for the control cycle is OR-ed with the control mode result, so this
                // row appears if either item exists.
                show = setCommonFuncEditParameter(AddrItem_ControlCycle, this.dCtrlMthod_ControlCycle, ParamDispDataType_Decimal);
                // Both calls always run, even when the first already returned true, because each
                // call also sets its own editor's Visible and registers its refresh action.
                if (show) { showPanelPara = true; }
                this.dCtrlMthod_ControlModePanel.Visible = showPanelPara;
                // This row counts its full Height even if only one of its two editors is shown.
                if (showPanelPara) { newContainerHeight += this.dCtrlMthod_ControlModePanel.Height; }

                // 「ループエンコーダ選択」
                showPanelPara = false;
                show = setCommonFuncEditParameter(AddrItem_LoopEncoderSelect, this.dCtrlMthod_LoopEncoderSelect, ParamDispDataType_Decimal);
                if (show) { showPanelPara = true; }
                this.dCtrlMthod_LoopEncoderSelectPanel.Visible = showPanelPara;
                // The rows are summed in the order operate mode, control mode, loop encoder, but
                // the order does not change the total.
                if (showPanelPara) { newContainerHeight += this.dCtrlMthod_LoopEncoderSelectPanel.Height; }
            }

            // コンテナサイズ更新
            this.dControlMethodContainer.Height = newContainerHeight;

            // This reports the group check, not whether any row is shown. A group that passes the
            // check while every item fails its data type test stays visible at 42 high.
            return grpVisible;
        }
        /// <summary>
        /// 指令デバイスグループの各パラメータの情報を更新する
        /// </summary>
        private bool refreshGroupCommand()
        {
            // コンテナ高さのリセット
            int newContainerHeight = BaseContainerHeight;

            // グループの表示チェック
            bool grpVisible = this.CheckVisibleGroupAnyControl(VisibleGroupCommandCondition);

            // 非表示設定
            this.dCommandContainer.Visible = grpVisible;

            if (grpVisible)
            {
                bool showPanelPara = false;
                bool show = false;

                // 「指令極性」
                showPanelPara = false;
                // Like the other on/off items, the input pole must be of the decimal display type
                // to be shown.
                show = setCommonFuncEditParameter(AddrItem_CmdInputPole, this.dCmd_InputPole, ParamDispDataType_Decimal);
                if (show) { showPanelPara = true; }
                this.dCmd_InputPolePanel.Visible = showPanelPara;
                // Hiding the row panel removes its Height from the command container total.
                if (showPanelPara) { newContainerHeight += this.dCmd_InputPolePanel.Height; }

                // 「速度指令制限値」
                showPanelPara = false;
                // A null type filter lets the velocity limit show whatever its data type. This
                // matches its null entry in VisibleGroupCommandCondition.
                show = setCommonFuncEditParameter(AddrItem_VelocityLimit, this.dCmd_VelocityLimit, null);
                if (show) { showPanelPara = true; }
                this.dCmd_VelocityLimitPanel.Visible = showPanelPara;
                // A hidden velocity row is left out of the container height.
                if (showPanelPara) { newContainerHeight += this.dCmd_VelocityLimitPanel.Height; }

                // 「トルク制限有効条件」＋「トルク制限入力選択」＋「正転側トルク制限値」＋「逆転側トルク制限値」
                showPanelPara = false;
                // The four torque-limit items share one row panel. The two on/off items need the
                // decimal type, while the two limit values accept any type.
                show = setCommonFuncEditParameter(AddrItem_TorqueLimitEnable, this.dCmd_TrqLimit_EnableCond, ParamDispDataType_Decimal);
                if (show) { showPanelPara = true; }
                show = setCommonFuncEditParameter(AddrItem_TorqueLimitInpSel, this.dCmd_TrqLimit_InputSelect, ParamDispDataType_Decimal);
                // All four torque calls run regardless of earlier results, so every editor gets
                // its own visibility and refresh action.
                if (show) { showPanelPara = true; }
                show = setCommonFuncEditParameter(AddrItem_TorqueLimitIntPos, this.dCmd_TrqLimit_InternalPositive, null);
                if (show) { showPanelPara = true; }
                show = setCommonFuncEditParameter(AddrItem_TorqueLimitIntNeg, this.dCmd_TrqLimit_InternalNegative, null);
                if (show) { showPanelPara = true; }
                this.dCmd_TorqueLimitPanel.Visible = showPanelPara;
                // For example, if only the positive limit exists, that single editor makes the
                // whole four-item row show, and the row's full Height is added.
                if (showPanelPara) { newContainerHeight += this.dCmd_TorqueLimitPanel.Height; }

                // 「シーケンストルク制限値」
                showPanelPara = false;
                // With a null filter, the sequence torque limit is shown whatever data type the
                // address info reports.
                show = setCommonFuncEditParameter(AddrItem_SeqTorqueLimit, this.dCmd_SequenceTorqueLimit, null);
                if (show) { showPanelPara = true; }
                this.dCmd_SequenceTorqueLimitPanel.Visible = showPanelPara;
                // The last row adds its Height after the others, and the sum becomes the command
                // container's new Height.
                if (showPanelPara) { newContainerHeight += this.dCmd_SequenceTorqueLimitPanel.Height; }
            }

            // コンテナの高さ更新
            this.dCommandContainer.Height = newContainerHeight;

            // As with the control method group, the return value comes from the group check alone.
            return grpVisible;
        }

        /// <summary>
        /// 共通CtrlParameterFuncEditパラメータを設定する
        /// </summary>
        private bool setCommonFuncEditParameter(ApplicationAddressInfoManager.AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            // AddressInfo is read without a null check. OnRefreshEditor returns early when
            // ParameterEditInfo is null, so call this only from the refresh path after that guard.
            ApplicationAddressInfoManager addrInfoManager = this.ParameterEditInfo.AddressInfo;
            // A null result means the drive has no entry for this item. That result is handled
            // below by hiding the editor.
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = addrInfoManager.GetValue(addrInfoItem);

            // Stays false, which hides the editor, unless the item exists and passes the data type
            // filter.
            bool visible = false;

            // When the drive has no entry for this address, the control is hidden and no refresh
            // action is registered, so the item takes no part in later updates.
            if (addrInfo != null)
            {
                // A null or empty checkDataType accepts any data type. Otherwise the item is shown
                // only when its DataType matches exactly, so a decimal-only slot stays hidden if
                // the drive reports the item as another type.
                if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType)
                {
                    // The address info must go into Tag here because commonFuncEditLinkClicked
                    // reads it back from the control to find which parameter was clicked.
                    this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                    // This runs after ExecRefreshActionOnRegist is set to true in OnRefreshEditor,
                    // so registering here also fills the control's value at once.
                    this.RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
                    // This runs after initialisation so these widths replace the ones set by the
                    // designer. For example, the designer's 230 name width becomes 240.
                    this.setWidthForCommon1Panel(settingCtrl);
                    // Set only after the editor is fully initialised and registered, so a shown
                    // editor always has a refresh action for this pass.
                    visible = true;
                }
            }

            // 設定項目の表示/非表示を設定する
            settingCtrl.Visible = visible;

            // The return value tells the caller whether to count this control toward its row panel
            // being shown.
            return visible;
        }

        /// <summary>
        /// 機能設定：共通設定１画面用のサイズを設定する
        /// </summary>
        private void setWidthForCommon1Panel(CtrlParameterFuncEdit settingCtrl)
        {
            // String and Number get the same widths. Table has no unit column, so its value field
            // takes up the unit's width and more.
            switch (settingCtrl.VisibleParameter)
            {
                // Table keeps the designer's 330 value width and 0 unit width, and only the name
                // width changes from 230 to 240.
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 330;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 0;
                    break;
                // For example, a Number editor built by the designer with widths 120, 85 and 230
                // ends with 160, 80 and 240.
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
                // Any kind not listed above falls into this branch and gets the same widths as
                // Number.
                case CtrlParameterFuncEdit.ParameterKind.String:
                default:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// 制御パラメータ編集用ユーザコントロール（FuncEdit）の初期設定：リンクイベント処理設定＋入力範囲情報（MIN/MAX/Default）を設定する
        /// </summary>
        /// <param name="addrInfo"></param>
        /// <param name="editCtrl"></param>
        /// <param name="viewOnly"></param>
        /// <param name="linkClickHandler"></param>
        private void initEditControl(ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            // 基本初期化処理
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // アドレス情報をTagプロパティに設定（リンクイベント処理で参照するため）
            editCtrl.Tag = addrInfo;
            // The caption shown in warnings replaces the "[NotShow]" placeholder name set in the
            // designer.
            if (addSymbol)
            {
                // 警告時に使用するため、パラメータ名称を代入する
                editCtrl.ParameterName = this.GetParameterCaption(this.GetParamInfo(addrInfo));
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                // components is never assigned in InitializeComponent, so it stays null and this
                // check skips disposing it.
                components.Dispose();
            }
            // base.Dispose runs whether disposing is true or false, so the base class always gets
            // to release its own resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon1PanelG1EtherCAT));
            this.dControlMethodContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dControlMethodContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCtrlMthod_LoopEncoderSelectPanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_LoopEncoderSelectGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_LoopEncoderSelect = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_ControlModePanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_ControlModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_ControlCycle = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_ControlMode = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_OperateModePanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_OperateModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_OpMode_Mode = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCmd_SequenceTorqueLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_SequenceTorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_SequenceTorqueLimit = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TorqueLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_TorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_TrqLimit_InternalNegative = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_InternalPositive = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_InputSelect = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_EnableCond = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_VelocityLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_VelocityLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_VelocityLimit = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_InputPolePanel = new System.Windows.Forms.Panel();
            this.dCmd_InputPoleGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_InputPole = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dControlMethodContainer)).BeginInit();
            this.dControlMethodContainer.ContainerPanel.SuspendLayout();
            this.dControlMethodContainer.SuspendLayout();
            this.dControlMethodContent.SuspendLayout();
            this.dCtrlMthod_LoopEncoderSelectPanel.SuspendLayout();
            this.dCtrlMthod_LoopEncoderSelectGroup.SuspendLayout();
            this.dCtrlMthod_ControlModePanel.SuspendLayout();
            this.dCtrlMthod_ControlModeGroup.SuspendLayout();
            this.dCtrlMthod_OperateModePanel.SuspendLayout();
            this.dCtrlMthod_OperateModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).BeginInit();
            this.dCommandContainer.ContainerPanel.SuspendLayout();
            this.dCommandContainer.SuspendLayout();
            this.dCommandContent.SuspendLayout();
            this.dCmd_SequenceTorqueLimitPanel.SuspendLayout();
            this.dCmd_SequenceTorqueLimitGroup.SuspendLayout();
            this.dCmd_TorqueLimitPanel.SuspendLayout();
            this.dCmd_TorqueLimitGroup.SuspendLayout();
            this.dCmd_VelocityLimitPanel.SuspendLayout();
            this.dCmd_VelocityLimitGroup.SuspendLayout();
            this.dCmd_InputPolePanel.SuspendLayout();
            this.dCmd_InputPoleGroup.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dControlMethodContainer
            // 
            this.dControlMethodContainer.AccessibleDescription = null;
            this.dControlMethodContainer.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContainer, "dControlMethodContainer");
            this.dControlMethodContainer.BackgroundImage = null;
            // 
            // dControlMethodContainer.ContainerPanel
            // 
            this.dControlMethodContainer.ContainerPanel.AccessibleDescription = null;
            this.dControlMethodContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContainer.ContainerPanel, "dControlMethodContainer.ContainerPanel");
            this.dControlMethodContainer.ContainerPanel.BackgroundImage = null;
            this.dControlMethodContainer.ContainerPanel.Controls.Add(this.dControlMethodContent);
            this.dControlMethodContainer.ContainerPanel.Font = null;
            this.dControlMethodContainer.Font = null;
            this.dControlMethodContainer.FullHeight = 236;
            this.dControlMethodContainer.FullSize = new System.Drawing.Size(600, 236);
            this.dControlMethodContainer.FullWidth = 600;
            this.dControlMethodContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dControlMethodContainer.HeaderBackGradient = true;
            this.dControlMethodContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dControlMethodContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dControlMethodContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dControlMethodContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dControlMethodContainer.Name = "dControlMethodContainer";
            // 
            // dControlMethodContent
            // 
            this.dControlMethodContent.AccessibleDescription = null;
            this.dControlMethodContent.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContent, "dControlMethodContent");
            this.dControlMethodContent.BackgroundImage = null;
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_LoopEncoderSelectPanel);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_ControlModePanel);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_OperateModePanel);
            this.dControlMethodContent.Font = null;
            this.dControlMethodContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dControlMethodContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(FrameRegionPanel.FrameStyleType.Solid));
            this.dControlMethodContent.FrameWidth = 4;
            this.dControlMethodContent.Name = "dControlMethodContent";
            this.dControlMethodContent.TitleText = null;
            // 
            // dCtrlMthod_LoopEncoderSelectPanel
            // 
            this.dCtrlMthod_LoopEncoderSelectPanel.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectPanel, "dCtrlMthod_LoopEncoderSelectPanel");
            this.dCtrlMthod_LoopEncoderSelectPanel.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.Controls.Add(this.dCtrlMthod_LoopEncoderSelectGroup);
            this.dCtrlMthod_LoopEncoderSelectPanel.Font = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.Name = "dCtrlMthod_LoopEncoderSelectPanel";
            // 
            // dCtrlMthod_LoopEncoderSelectGroup
            // 
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectGroup, "dCtrlMthod_LoopEncoderSelectGroup");
            this.dCtrlMthod_LoopEncoderSelectGroup.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Controls.Add(this.dCtrlMthod_LoopEncoderSelect);
            this.dCtrlMthod_LoopEncoderSelectGroup.Font = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Name = "dCtrlMthod_LoopEncoderSelectGroup";
            this.dCtrlMthod_LoopEncoderSelectGroup.TabStop = false;
            // 
            // dCtrlMthod_LoopEncoderSelect
            // 
            this.dCtrlMthod_LoopEncoderSelect.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelect.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelect, "dCtrlMthod_LoopEncoderSelect");
            this.dCtrlMthod_LoopEncoderSelect.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelect.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCtrlMthod_LoopEncoderSelect.DecimalPlaces = 0;
            this.dCtrlMthod_LoopEncoderSelect.Font = null;
            this.dCtrlMthod_LoopEncoderSelect.IsHexData = true;
            this.dCtrlMthod_LoopEncoderSelect.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_LoopEncoderSelect.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_LoopEncoderSelect.LinkEnabled = true;
            this.dCtrlMthod_LoopEncoderSelect.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_LoopEncoderSelect.Name = "dCtrlMthod_LoopEncoderSelect";
            this.dCtrlMthod_LoopEncoderSelect.ParameterName = "[NotShow] Loop Encodeor Select";
            this.dCtrlMthod_LoopEncoderSelect.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_LoopEncoderSelect.RangeText = "";
            this.dCtrlMthod_LoopEncoderSelect.ReadOnly = false;
            this.dCtrlMthod_LoopEncoderSelect.Unit = "";
            this.dCtrlMthod_LoopEncoderSelect.Value = null;
            this.dCtrlMthod_LoopEncoderSelect.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCtrlMthod_LoopEncoderSelect.WidthParameterName = 230;
            this.dCtrlMthod_LoopEncoderSelect.WidthUnit = 0;
            this.dCtrlMthod_LoopEncoderSelect.WidthValue = 330;
            // 
            // dCtrlMthod_ControlModePanel
            // 
            this.dCtrlMthod_ControlModePanel.AccessibleDescription = null;
            this.dCtrlMthod_ControlModePanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModePanel, "dCtrlMthod_ControlModePanel");
            this.dCtrlMthod_ControlModePanel.BackgroundImage = null;
            this.dCtrlMthod_ControlModePanel.Controls.Add(this.dCtrlMthod_ControlModeGroup);
            this.dCtrlMthod_ControlModePanel.Font = null;
            this.dCtrlMthod_ControlModePanel.Name = "dCtrlMthod_ControlModePanel";
            // 
            // dCtrlMthod_ControlModeGroup
            // 
            this.dCtrlMthod_ControlModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_ControlModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModeGroup, "dCtrlMthod_ControlModeGroup");
            this.dCtrlMthod_ControlModeGroup.BackgroundImage = null;
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlCycle);
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlMode);
            this.dCtrlMthod_ControlModeGroup.Font = null;
            this.dCtrlMthod_ControlModeGroup.Name = "dCtrlMthod_ControlModeGroup";
            this.dCtrlMthod_ControlModeGroup.TabStop = false;
            // 
            // dCtrlMthod_ControlCycle
            // 
            this.dCtrlMthod_ControlCycle.AccessibleDescription = null;
            this.dCtrlMthod_ControlCycle.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlCycle, "dCtrlMthod_ControlCycle");
            this.dCtrlMthod_ControlCycle.BackgroundImage = null;
            this.dCtrlMthod_ControlCycle.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCtrlMthod_ControlCycle.DecimalPlaces = 0;
            this.dCtrlMthod_ControlCycle.Font = null;
            this.dCtrlMthod_ControlCycle.IsHexData = true;
            this.dCtrlMthod_ControlCycle.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlCycle.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlCycle.LinkEnabled = true;
            this.dCtrlMthod_ControlCycle.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_ControlCycle.Name = "dCtrlMthod_ControlCycle";
            this.dCtrlMthod_ControlCycle.ParameterName = "[NotShow] Control Cycle";
            this.dCtrlMthod_ControlCycle.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_ControlCycle.RangeText = "";
            this.dCtrlMthod_ControlCycle.ReadOnly = false;
            this.dCtrlMthod_ControlCycle.Unit = "";
            this.dCtrlMthod_ControlCycle.Value = null;
            this.dCtrlMthod_ControlCycle.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCtrlMthod_ControlCycle.WidthParameterName = 230;
            this.dCtrlMthod_ControlCycle.WidthUnit = 0;
            this.dCtrlMthod_ControlCycle.WidthValue = 330;
            // 
            // dCtrlMthod_ControlMode
            // 
            this.dCtrlMthod_ControlMode.AccessibleDescription = null;
            this.dCtrlMthod_ControlMode.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlMode, "dCtrlMthod_ControlMode");
            this.dCtrlMthod_ControlMode.BackgroundImage = null;
            this.dCtrlMthod_ControlMode.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCtrlMthod_ControlMode.DecimalPlaces = 0;
            this.dCtrlMthod_ControlMode.Font = null;
            this.dCtrlMthod_ControlMode.IsHexData = true;
            this.dCtrlMthod_ControlMode.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlMode.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlMode.LinkEnabled = true;
            this.dCtrlMthod_ControlMode.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_ControlMode.Name = "dCtrlMthod_ControlMode";
            this.dCtrlMthod_ControlMode.ParameterName = "[NotShow] Control Mode";
            this.dCtrlMthod_ControlMode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_ControlMode.RangeText = "";
            this.dCtrlMthod_ControlMode.ReadOnly = false;
            this.dCtrlMthod_ControlMode.Unit = "";
            this.dCtrlMthod_ControlMode.Value = null;
            this.dCtrlMthod_ControlMode.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCtrlMthod_ControlMode.WidthParameterName = 230;
            this.dCtrlMthod_ControlMode.WidthUnit = 0;
            this.dCtrlMthod_ControlMode.WidthValue = 330;
            // 
            // dCtrlMthod_OperateModePanel
            // 
            this.dCtrlMthod_OperateModePanel.AccessibleDescription = null;
            this.dCtrlMthod_OperateModePanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OperateModePanel, "dCtrlMthod_OperateModePanel");
            this.dCtrlMthod_OperateModePanel.BackgroundImage = null;
            this.dCtrlMthod_OperateModePanel.Controls.Add(this.dCtrlMthod_OperateModeGroup);
            this.dCtrlMthod_OperateModePanel.Font = null;
            this.dCtrlMthod_OperateModePanel.Name = "dCtrlMthod_OperateModePanel";
            // 
            // dCtrlMthod_OperateModeGroup
            // 
            this.dCtrlMthod_OperateModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_OperateModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OperateModeGroup, "dCtrlMthod_OperateModeGroup");
            this.dCtrlMthod_OperateModeGroup.BackgroundImage = null;
            this.dCtrlMthod_OperateModeGroup.Controls.Add(this.dCtrlMthod_OpMode_Mode);
            this.dCtrlMthod_OperateModeGroup.Font = null;
            this.dCtrlMthod_OperateModeGroup.Name = "dCtrlMthod_OperateModeGroup";
            this.dCtrlMthod_OperateModeGroup.TabStop = false;
            // 
            // dCtrlMthod_OpMode_Mode
            // 
            this.dCtrlMthod_OpMode_Mode.AccessibleDescription = null;
            this.dCtrlMthod_OpMode_Mode.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OpMode_Mode, "dCtrlMthod_OpMode_Mode");
            this.dCtrlMthod_OpMode_Mode.BackgroundImage = null;
            this.dCtrlMthod_OpMode_Mode.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCtrlMthod_OpMode_Mode.DecimalPlaces = 0;
            this.dCtrlMthod_OpMode_Mode.Font = null;
            this.dCtrlMthod_OpMode_Mode.IsHexData = true;
            this.dCtrlMthod_OpMode_Mode.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_OpMode_Mode.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_OpMode_Mode.LinkEnabled = true;
            this.dCtrlMthod_OpMode_Mode.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_OpMode_Mode.Name = "dCtrlMthod_OpMode_Mode";
            this.dCtrlMthod_OpMode_Mode.ParameterName = "[NotShow] Operation Mode";
            this.dCtrlMthod_OpMode_Mode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_OpMode_Mode.RangeText = "";
            this.dCtrlMthod_OpMode_Mode.ReadOnly = false;
            this.dCtrlMthod_OpMode_Mode.Unit = "";
            this.dCtrlMthod_OpMode_Mode.Value = null;
            this.dCtrlMthod_OpMode_Mode.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCtrlMthod_OpMode_Mode.WidthParameterName = 230;
            this.dCtrlMthod_OpMode_Mode.WidthUnit = 0;
            this.dCtrlMthod_OpMode_Mode.WidthValue = 330;
            // 
            // dCommandContainer
            // 
            this.dCommandContainer.AccessibleDescription = null;
            this.dCommandContainer.AccessibleName = null;
            resources.ApplyResources(this.dCommandContainer, "dCommandContainer");
            this.dCommandContainer.BackgroundImage = null;
            // 
            // dCommandContainer.ContainerPanel
            // 
            this.dCommandContainer.ContainerPanel.AccessibleDescription = null;
            this.dCommandContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dCommandContainer.ContainerPanel, "dCommandContainer.ContainerPanel");
            this.dCommandContainer.ContainerPanel.BackgroundImage = null;
            this.dCommandContainer.ContainerPanel.Controls.Add(this.dCommandContent);
            this.dCommandContainer.ContainerPanel.Font = null;
            this.dCommandContainer.Font = null;
            this.dCommandContainer.FullHeight = 340;
            this.dCommandContainer.FullSize = new System.Drawing.Size(600, 340);
            this.dCommandContainer.FullWidth = 600;
            this.dCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCommandContainer.HeaderBackGradient = true;
            this.dCommandContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dCommandContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dCommandContainer.Name = "dCommandContainer";
            // 
            // dCommandContent
            // 
            this.dCommandContent.AccessibleDescription = null;
            this.dCommandContent.AccessibleName = null;
            resources.ApplyResources(this.dCommandContent, "dCommandContent");
            this.dCommandContent.BackgroundImage = null;
            this.dCommandContent.Controls.Add(this.dCmd_SequenceTorqueLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_TorqueLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_VelocityLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_InputPolePanel);
            this.dCommandContent.Font = null;
            this.dCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dCommandContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(FrameRegionPanel.FrameStyleType.Solid));
            this.dCommandContent.FrameWidth = 4;
            this.dCommandContent.Name = "dCommandContent";
            this.dCommandContent.TitleText = null;
            // 
            // dCmd_SequenceTorqueLimitPanel
            // 
            this.dCmd_SequenceTorqueLimitPanel.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitPanel, "dCmd_SequenceTorqueLimitPanel");
            this.dCmd_SequenceTorqueLimitPanel.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitPanel.Controls.Add(this.dCmd_SequenceTorqueLimitGroup);
            this.dCmd_SequenceTorqueLimitPanel.Font = null;
            this.dCmd_SequenceTorqueLimitPanel.Name = "dCmd_SequenceTorqueLimitPanel";
            // 
            // dCmd_SequenceTorqueLimitGroup
            // 
            this.dCmd_SequenceTorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitGroup, "dCmd_SequenceTorqueLimitGroup");
            this.dCmd_SequenceTorqueLimitGroup.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimit);
            this.dCmd_SequenceTorqueLimitGroup.Font = null;
            this.dCmd_SequenceTorqueLimitGroup.Name = "dCmd_SequenceTorqueLimitGroup";
            this.dCmd_SequenceTorqueLimitGroup.TabStop = false;
            // 
            // dCmd_SequenceTorqueLimit
            // 
            this.dCmd_SequenceTorqueLimit.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimit, "dCmd_SequenceTorqueLimit");
            this.dCmd_SequenceTorqueLimit.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimit.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_SequenceTorqueLimit.DecimalPlaces = 0;
            this.dCmd_SequenceTorqueLimit.Font = null;
            this.dCmd_SequenceTorqueLimit.IsHexData = false;
            this.dCmd_SequenceTorqueLimit.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimit.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimit.LinkEnabled = true;
            this.dCmd_SequenceTorqueLimit.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_SequenceTorqueLimit.Name = "dCmd_SequenceTorqueLimit";
            this.dCmd_SequenceTorqueLimit.ParameterName = "[NotShow] Sequence Torque Limit";
            this.dCmd_SequenceTorqueLimit.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_SequenceTorqueLimit.RangeText = "(Min - Max)";
            this.dCmd_SequenceTorqueLimit.ReadOnly = false;
            this.dCmd_SequenceTorqueLimit.Unit = "[Pulse]";
            this.dCmd_SequenceTorqueLimit.Value = null;
            this.dCmd_SequenceTorqueLimit.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number));
            this.dCmd_SequenceTorqueLimit.WidthParameterName = 230;
            this.dCmd_SequenceTorqueLimit.WidthUnit = 85;
            this.dCmd_SequenceTorqueLimit.WidthValue = 120;
            // 
            // dCmd_TorqueLimitPanel
            // 
            this.dCmd_TorqueLimitPanel.AccessibleDescription = null;
            this.dCmd_TorqueLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TorqueLimitPanel, "dCmd_TorqueLimitPanel");
            this.dCmd_TorqueLimitPanel.BackgroundImage = null;
            this.dCmd_TorqueLimitPanel.Controls.Add(this.dCmd_TorqueLimitGroup);
            this.dCmd_TorqueLimitPanel.Font = null;
            this.dCmd_TorqueLimitPanel.Name = "dCmd_TorqueLimitPanel";
            // 
            // dCmd_TorqueLimitGroup
            // 
            this.dCmd_TorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_TorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TorqueLimitGroup, "dCmd_TorqueLimitGroup");
            this.dCmd_TorqueLimitGroup.BackgroundImage = null;
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegative);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositive);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InputSelect);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_EnableCond);
            this.dCmd_TorqueLimitGroup.Font = null;
            this.dCmd_TorqueLimitGroup.Name = "dCmd_TorqueLimitGroup";
            this.dCmd_TorqueLimitGroup.TabStop = false;
            // 
            // dCmd_TrqLimit_InternalNegative
            // 
            this.dCmd_TrqLimit_InternalNegative.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegative.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegative, "dCmd_TrqLimit_InternalNegative");
            this.dCmd_TrqLimit_InternalNegative.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalNegative.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_TrqLimit_InternalNegative.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalNegative.Font = null;
            this.dCmd_TrqLimit_InternalNegative.IsHexData = false;
            this.dCmd_TrqLimit_InternalNegative.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegative.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegative.LinkEnabled = true;
            this.dCmd_TrqLimit_InternalNegative.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InternalNegative.Name = "dCmd_TrqLimit_InternalNegative";
            this.dCmd_TrqLimit_InternalNegative.ParameterName = "[NotShow] Internal Negative Torque Limit";
            this.dCmd_TrqLimit_InternalNegative.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InternalNegative.RangeText = "(Min - Max)";
            this.dCmd_TrqLimit_InternalNegative.ReadOnly = false;
            this.dCmd_TrqLimit_InternalNegative.Unit = "[Pulse]";
            this.dCmd_TrqLimit_InternalNegative.Value = null;
            this.dCmd_TrqLimit_InternalNegative.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number));
            this.dCmd_TrqLimit_InternalNegative.WidthParameterName = 230;
            this.dCmd_TrqLimit_InternalNegative.WidthUnit = 85;
            this.dCmd_TrqLimit_InternalNegative.WidthValue = 120;
            // 
            // dCmd_TrqLimit_InternalPositive
            // 
            this.dCmd_TrqLimit_InternalPositive.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositive.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositive, "dCmd_TrqLimit_InternalPositive");
            this.dCmd_TrqLimit_InternalPositive.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalPositive.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_TrqLimit_InternalPositive.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalPositive.Font = null;
            this.dCmd_TrqLimit_InternalPositive.IsHexData = false;
            this.dCmd_TrqLimit_InternalPositive.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositive.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositive.LinkEnabled = true;
            this.dCmd_TrqLimit_InternalPositive.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InternalPositive.Name = "dCmd_TrqLimit_InternalPositive";
            this.dCmd_TrqLimit_InternalPositive.ParameterName = "[NotShow] Internal Positive Torque Limit";
            this.dCmd_TrqLimit_InternalPositive.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InternalPositive.RangeText = "(Min - Max)";
            this.dCmd_TrqLimit_InternalPositive.ReadOnly = false;
            this.dCmd_TrqLimit_InternalPositive.Unit = "[Pulse]";
            this.dCmd_TrqLimit_InternalPositive.Value = null;
            this.dCmd_TrqLimit_InternalPositive.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number));
            this.dCmd_TrqLimit_InternalPositive.WidthParameterName = 230;
            this.dCmd_TrqLimit_InternalPositive.WidthUnit = 85;
            this.dCmd_TrqLimit_InternalPositive.WidthValue = 120;
            // 
            // dCmd_TrqLimit_InputSelect
            // 
            this.dCmd_TrqLimit_InputSelect.AccessibleDescription = null;
            this.dCmd_TrqLimit_InputSelect.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InputSelect, "dCmd_TrqLimit_InputSelect");
            this.dCmd_TrqLimit_InputSelect.BackgroundImage = null;
            this.dCmd_TrqLimit_InputSelect.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_TrqLimit_InputSelect.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InputSelect.Font = null;
            this.dCmd_TrqLimit_InputSelect.IsHexData = true;
            this.dCmd_TrqLimit_InputSelect.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InputSelect.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InputSelect.LinkEnabled = true;
            this.dCmd_TrqLimit_InputSelect.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InputSelect.Name = "dCmd_TrqLimit_InputSelect";
            this.dCmd_TrqLimit_InputSelect.ParameterName = "[NotShow] Torque Limit  Input Select";
            this.dCmd_TrqLimit_InputSelect.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InputSelect.RangeText = "";
            this.dCmd_TrqLimit_InputSelect.ReadOnly = false;
            this.dCmd_TrqLimit_InputSelect.Unit = "";
            this.dCmd_TrqLimit_InputSelect.Value = null;
            this.dCmd_TrqLimit_InputSelect.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCmd_TrqLimit_InputSelect.WidthParameterName = 230;
            this.dCmd_TrqLimit_InputSelect.WidthUnit = 0;
            this.dCmd_TrqLimit_InputSelect.WidthValue = 330;
            // 
            // dCmd_TrqLimit_EnableCond
            // 
            this.dCmd_TrqLimit_EnableCond.AccessibleDescription = null;
            this.dCmd_TrqLimit_EnableCond.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_EnableCond, "dCmd_TrqLimit_EnableCond");
            this.dCmd_TrqLimit_EnableCond.BackgroundImage = null;
            this.dCmd_TrqLimit_EnableCond.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_TrqLimit_EnableCond.DecimalPlaces = 0;
            this.dCmd_TrqLimit_EnableCond.Font = null;
            this.dCmd_TrqLimit_EnableCond.IsHexData = true;
            this.dCmd_TrqLimit_EnableCond.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_EnableCond.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_EnableCond.LinkEnabled = true;
            this.dCmd_TrqLimit_EnableCond.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_EnableCond.Name = "dCmd_TrqLimit_EnableCond";
            this.dCmd_TrqLimit_EnableCond.ParameterName = "[NotShow] Torque Limit Enable Condition";
            this.dCmd_TrqLimit_EnableCond.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_EnableCond.RangeText = "";
            this.dCmd_TrqLimit_EnableCond.ReadOnly = false;
            this.dCmd_TrqLimit_EnableCond.Unit = "";
            this.dCmd_TrqLimit_EnableCond.Value = null;
            this.dCmd_TrqLimit_EnableCond.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCmd_TrqLimit_EnableCond.WidthParameterName = 230;
            this.dCmd_TrqLimit_EnableCond.WidthUnit = 0;
            this.dCmd_TrqLimit_EnableCond.WidthValue = 330;
            // 
            // dCmd_VelocityLimitPanel
            // 
            this.dCmd_VelocityLimitPanel.AccessibleDescription = null;
            this.dCmd_VelocityLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitPanel, "dCmd_VelocityLimitPanel");
            this.dCmd_VelocityLimitPanel.BackgroundImage = null;
            this.dCmd_VelocityLimitPanel.Controls.Add(this.dCmd_VelocityLimitGroup);
            this.dCmd_VelocityLimitPanel.Font = null;
            this.dCmd_VelocityLimitPanel.Name = "dCmd_VelocityLimitPanel";
            // 
            // dCmd_VelocityLimitGroup
            // 
            this.dCmd_VelocityLimitGroup.AccessibleDescription = null;
            this.dCmd_VelocityLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitGroup, "dCmd_VelocityLimitGroup");
            this.dCmd_VelocityLimitGroup.BackgroundImage = null;
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimit);
            this.dCmd_VelocityLimitGroup.Font = null;
            this.dCmd_VelocityLimitGroup.Name = "dCmd_VelocityLimitGroup";
            this.dCmd_VelocityLimitGroup.TabStop = false;
            // 
            // dCmd_VelocityLimit
            // 
            this.dCmd_VelocityLimit.AccessibleDescription = null;
            this.dCmd_VelocityLimit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimit, "dCmd_VelocityLimit");
            this.dCmd_VelocityLimit.BackgroundImage = null;
            this.dCmd_VelocityLimit.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_VelocityLimit.DecimalPlaces = 0;
            this.dCmd_VelocityLimit.Font = null;
            this.dCmd_VelocityLimit.IsHexData = false;
            this.dCmd_VelocityLimit.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_VelocityLimit.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_VelocityLimit.LinkEnabled = true;
            this.dCmd_VelocityLimit.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_VelocityLimit.Name = "dCmd_VelocityLimit";
            this.dCmd_VelocityLimit.ParameterName = "[NotShow] Volocity Command Limit";
            this.dCmd_VelocityLimit.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_VelocityLimit.RangeText = "(Min - Max)";
            this.dCmd_VelocityLimit.ReadOnly = false;
            this.dCmd_VelocityLimit.Unit = "[Pulse]";
            this.dCmd_VelocityLimit.Value = null;
            this.dCmd_VelocityLimit.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number));
            this.dCmd_VelocityLimit.WidthParameterName = 230;
            this.dCmd_VelocityLimit.WidthUnit = 85;
            this.dCmd_VelocityLimit.WidthValue = 120;
            // 
            // dCmd_InputPolePanel
            // 
            this.dCmd_InputPolePanel.AccessibleDescription = null;
            this.dCmd_InputPolePanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPolePanel, "dCmd_InputPolePanel");
            this.dCmd_InputPolePanel.BackgroundImage = null;
            this.dCmd_InputPolePanel.Controls.Add(this.dCmd_InputPoleGroup);
            this.dCmd_InputPolePanel.Font = null;
            this.dCmd_InputPolePanel.Name = "dCmd_InputPolePanel";
            // 
            // dCmd_InputPoleGroup
            // 
            this.dCmd_InputPoleGroup.AccessibleDescription = null;
            this.dCmd_InputPoleGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPoleGroup, "dCmd_InputPoleGroup");
            this.dCmd_InputPoleGroup.BackgroundImage = null;
            this.dCmd_InputPoleGroup.Controls.Add(this.dCmd_InputPole);
            this.dCmd_InputPoleGroup.Font = null;
            this.dCmd_InputPoleGroup.Name = "dCmd_InputPoleGroup";
            this.dCmd_InputPoleGroup.TabStop = false;
            // 
            // dCmd_InputPole
            // 
            this.dCmd_InputPole.AccessibleDescription = null;
            this.dCmd_InputPole.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPole, "dCmd_InputPole");
            this.dCmd_InputPole.BackgroundImage = null;
            this.dCmd_InputPole.DataTypeCode = ((CalvaVik.SetupSystem.SS00020.DataType)(default(CalvaVik.SetupSystem.SS00020.DataType)));
            this.dCmd_InputPole.DecimalPlaces = 0;
            this.dCmd_InputPole.Font = null;
            this.dCmd_InputPole.IsHexData = true;
            this.dCmd_InputPole.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_InputPole.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_InputPole.LinkEnabled = true;
            this.dCmd_InputPole.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_InputPole.Name = "dCmd_InputPole";
            this.dCmd_InputPole.ParameterName = "[NotShow] Command Input Pole";
            this.dCmd_InputPole.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_InputPole.RangeText = "";
            this.dCmd_InputPole.ReadOnly = false;
            this.dCmd_InputPole.Unit = "";
            this.dCmd_InputPole.Value = null;
            this.dCmd_InputPole.VisibleParameter = ((CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind)(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table));
            this.dCmd_InputPole.WidthParameterName = 230;
            this.dCmd_InputPole.WidthUnit = 0;
            this.dCmd_InputPole.WidthValue = 330;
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
            // OperateCommon1PanelG1EtherCAT
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dCommandContainer);
            this.Controls.Add(this.dControlMethodContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateCommon1PanelG1EtherCAT";
            this.dControlMethodContainer.ContainerPanel.ResumeLayout(false);
            this.dControlMethodContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dControlMethodContainer)).EndInit();
            this.dControlMethodContainer.ResumeLayout(false);
            this.dControlMethodContent.ResumeLayout(false);
            this.dControlMethodContent.PerformLayout();
            this.dCtrlMthod_LoopEncoderSelectPanel.ResumeLayout(false);
            this.dCtrlMthod_LoopEncoderSelectPanel.PerformLayout();
            this.dCtrlMthod_LoopEncoderSelectGroup.ResumeLayout(false);
            this.dCtrlMthod_LoopEncoderSelectGroup.PerformLayout();
            this.dCtrlMthod_ControlModePanel.ResumeLayout(false);
            this.dCtrlMthod_ControlModePanel.PerformLayout();
            this.dCtrlMthod_ControlModeGroup.ResumeLayout(false);
            this.dCtrlMthod_ControlModeGroup.PerformLayout();
            this.dCtrlMthod_OperateModePanel.ResumeLayout(false);
            this.dCtrlMthod_OperateModePanel.PerformLayout();
            this.dCtrlMthod_OperateModeGroup.ResumeLayout(false);
            this.dCtrlMthod_OperateModeGroup.PerformLayout();
            this.dCommandContainer.ContainerPanel.ResumeLayout(false);
            this.dCommandContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).EndInit();
            this.dCommandContainer.ResumeLayout(false);
            this.dCommandContent.ResumeLayout(false);
            this.dCommandContent.PerformLayout();
            this.dCmd_SequenceTorqueLimitPanel.ResumeLayout(false);
            this.dCmd_SequenceTorqueLimitPanel.PerformLayout();
            this.dCmd_SequenceTorqueLimitGroup.ResumeLayout(false);
            this.dCmd_SequenceTorqueLimitGroup.PerformLayout();
            this.dCmd_TorqueLimitPanel.ResumeLayout(false);
            this.dCmd_TorqueLimitPanel.PerformLayout();
            this.dCmd_TorqueLimitGroup.ResumeLayout(false);
            this.dCmd_TorqueLimitGroup.PerformLayout();
            this.dCmd_VelocityLimitPanel.ResumeLayout(false);
            this.dCmd_VelocityLimitPanel.PerformLayout();
            this.dCmd_VelocityLimitGroup.ResumeLayout(false);
            this.dCmd_VelocityLimitGroup.PerformLayout();
            this.dCmd_InputPolePanel.ResumeLayout(false);
            this.dCmd_InputPolePanel.PerformLayout();
            this.dCmd_InputPoleGroup.ResumeLayout(false);
            this.dCmd_InputPoleGroup.PerformLayout();
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 似値制御パラメータの表示条件

        #region (機能設定->操作->共通設定１画面)先頭パネル[制御方法]の表示条件

        // 「運転モード」
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_OperateMode =
                new ApplicationAddressInfoManager.AppAddrItem("230", "000");
        // 「制御モード(運転指令)」
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ControlMode =
                new ApplicationAddressInfoManager.AppAddrItem("230", "001");
        // 「制御周期」
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ControlCycle =
                new ApplicationAddressInfoManager.AppAddrItem("230", "002");
        // 「ループエンコーダ選択」
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_LoopEncoderSelect =
                new ApplicationAddressInfoManager.AppAddrItem("230", "003");

        /// <summary>
        /// [制御方法]パネルの表示条件
        /// </summary>
        static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleGroupControlCondition
            =
            new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>
                {
                    // ここは空文字にしたらバグる（デフォで非表示になる）
                    {AddrItem_OperateMode, "10"},
                    {AddrItem_ControlMode, "10"},
                    {AddrItem_ControlCycle, "10"},
                    {AddrItem_LoopEncoderSelect, "10"}
                };

        #endregion

        #region (機能設定->操作->共通設定１画面)2パネル目[指令デバイス]の表示条件

        /// <summary>
        /// 「指令極性」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdInputPole =
                new ApplicationAddressInfoManager.AppAddrItem("230", "010");
        /// <summary>
        /// 「速度指令制限値」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityLimit =
                new ApplicationAddressInfoManager.AppAddrItem("230", "011");
        /// <summary>
        /// 「トルク制限有効条件」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitEnable =
                new ApplicationAddressInfoManager.AppAddrItem("230", "012");
        /// <summary>
        /// 「トルク制限入力選択」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitInpSel =
                new ApplicationAddressInfoManager.AppAddrItem("230", "013");
        /// <summary>
        /// 「正転側トルク制限値」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitIntPos =
                new ApplicationAddressInfoManager.AppAddrItem("230", "014");
        /// <summary>
        /// 「逆転側トルク制限値」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitIntNeg =
                new ApplicationAddressInfoManager.AppAddrItem("230", "015");
        /// <summary>
        /// 「シーケンストルク制限値」
        /// </summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SeqTorqueLimit =
                new ApplicationAddressInfoManager.AppAddrItem("230", "016");

        /// <summary>
        /// [指令デバイス]パネルの表示条件
        /// </summary>
        static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleGroupCommandCondition
            =
            new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>
                {
                    // ここは空文字にしたらバグる（デフォで非表示になる）
                    {AddrItem_CmdInputPole, "10"},
                    {AddrItem_VelocityLimit, null},
                    {AddrItem_TorqueLimitEnable, "10"},
                    {AddrItem_TorqueLimitInpSel, "10"},
                    {AddrItem_TorqueLimitIntPos, null},
                    {AddrItem_TorqueLimitIntNeg, null},
                    {AddrItem_SeqTorqueLimit, null}
                };

        #endregion

        #endregion
    }
    #endregion
}
