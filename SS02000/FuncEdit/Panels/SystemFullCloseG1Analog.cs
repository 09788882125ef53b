/*
 * Builds and refreshes a WinForms panel for full-closed-loop encoder settings. On each refresh,
 * OnRefreshEditor clears the registered refresh actions and asks refreshGroupFullClose whether the
 * setting group should show. That decision comes from the shared condition table plus the enable
 * parameter, read in checkVisibleFullClose. When the group shows, each parameter's edit control is
 * bound to its address info and given a refresh action. Extra actions set the encoder-connection
 * label and show or hide the serial/pulse sub-panel from the type code. The control sets must be
 * built in the constructor, after InitializeComponent, before any refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS02000.Properties;
using ParameterKind = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;


namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// フルクローズ機能編集パネルクラス
    /// </summary>
    [ToolboxItem(false)]
    internal class SystemFullCloseG1Analog : FuncPanelBase
    {
        #region エンコダタイプ(下１桁が機種設定2-1で対応するエンコーダタイプ)

        /// <summary>エンコダコネクタ X3を使用</summary>
        private const string EncoderConnect_X3 = "00";
        /// <summary>エンコダコネクタ X4を使用</summary>
        private const string EncoderConnect_X4 = "01";

        #endregion
        /// <summary>
        /// Each control set wraps the matching designer edit control and is passed to its common
        /// refresh action.
        /// </summary>
        private ControlSet ctrlSet_Select_TypeCode;                 // [  0] 外部エンコーダ形式選択
        /// <summary>
        /// The sets are created once in initControlSet and reused on every refresh, where
        /// RefreshAction_CommonFuncEdit pairs each set with the address info looked up for it.
        /// </summary>
        private ControlSet ctrlSet_Select_Resolution;               // [  1] 外部エンコーダ分解能選択
        private ControlSet ctrlSet_SerEnc_Resolution;               // [  2] シリアルエンコーダ全回転数
        private ControlSet ctrlSet_PlsEnc_Polarity;                 // [  3] 絶対値エンコーダパルス極性選択
        private ControlSet ctrlSet_SerEnc_Polarity;                 // [  4] 位置偏差係数



        #region フルクローズ設定に関するパラメータ情報 (Address InfoのItem名)
        /// <summary>フルクローズを表示する条件となるパラメータ群(AND条件) Key:AddressInfoのItem名, Value:Item値</summary>

        private static readonly AppAddrItem AddrItem_EncoderConnect
                = new AppAddrItem("220", "012");    // エンコーダ接続形態(下１桁)

        /// <summary>
        /// The enable item sits in the condition table with a null value and is also read again in
        /// checkVisibleFullClose, where its parsed value decides the final visibility.
        /// </summary>
        private static readonly AppAddrItem AddrItem_Enable
                = new AppAddrItem("222", "000");    // フルクローズ 選択

        /// <summary>
        /// The type-code item drives two refresh actions: the common one for its edit control, and
        /// one that shows or hides the serial/pulse sub-panel.
        /// </summary>
        private static readonly AppAddrItem AddrItem_ExternalEncTypeCode
                = new AppAddrItem("222", "001");    // 外部エンコーダ形式

        private static readonly AppAddrItem AddrItem_ExternalEncResolution
                = new AppAddrItem("222", "002");    // 外部エンコーダ分解能

        /// <summary>
        /// This item and the next two feed edit controls that live inside dFCEncSet_SerPlsEncPanel,
        /// so they are only seen when the type-code check shows that sub-panel.
        /// </summary>
        private static readonly AppAddrItem AddrItem_SerEncResoAll
                = new AppAddrItem("222", "011");    // シリアルエンコーダ 全回転分解能

        private static readonly AppAddrItem AddrItem_SerEncSpeed
                = new AppAddrItem("222", "012");    // 位置偏差係数

        private static readonly AppAddrItem AddrItem_PulsePoleSel
                = new AppAddrItem("222", "021");    // パルスエンコーダ 極性選択

        /// <summary>
        /// All entries must match for the group to show; a null value is passed through to
        /// CheckVisibleGroupAllControl, while the "10" entries are passed with that fixed value.
        /// </summary>
        private static readonly Dictionary<AppAddrItem, string> VisibleFullCloseCondition = new Dictionary<AppAddrItem, string>()
            {
                { AddrItem_EncoderConnect, "10" },              // 機種設定 220-012 (エンコーダ接続形態)
                { AddrItem_Enable, null },                      // パラメータ 222-000 (フルクローズ選択)
                { AddrItem_ExternalEncTypeCode, null },               // パラメータ 222-001 (外部エンコーダ形式)
                { AddrItem_ExternalEncResolution, null },             // パラメータ 222-002 (外部エンコーダ分解能)
                { AddrItem_SerEncResoAll, "10" },               // パラメータ 222-011 (シリアルエンコーダ全回転数)
                { AddrItem_SerEncSpeed, "10" },                 // パラメータ 222-012 (位置偏差係数)
                { AddrItem_PulsePoleSel, "10" },                // パラメータ 222-021 (絶対値エンコーダ入力パルス極性)
            };

        #endregion

        #region フルクローズ連携を行うガイド軸に関するパラメータ情報定数


        /// <summary>全閉ループ無効</summary>
        private const decimal FullCloseDisable = 0;

        #endregion

        /// <summary>
        /// フルクローズ機能編集パネルのコンストラクタ
        /// </summary>
        /// <param name="editorHost">パラメータ編集ホスト</param>
        public SystemFullCloseG1Analog(IParameterEditHost editorHost)
            : base(editorHost)
        {
            // The designer controls must exist before initControlSet wraps them.
            InitializeComponent();
            // The control sets are built only here, while the edit controls are re-initialised
            // with address info on every refresh.
            initControlSet();
        }

        /// <summary>
        /// 編集リンクがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント生成引数</param>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the link label inside one of the edit controls, so Parent.Parent below
            // reaches that edit control.
            Control sndr = (Control)sender;
            // The link label sits two levels below the edit control, whose Tag holds the address
            // info set in initEditControl.
            AppAddrInfo addrInfo = sndr.Parent.Parent.Tag as AppAddrInfo;
            // A sender outside a control initialised by initEditControl has no address info, and
            // the click is ignored.
            if (addrInfo != null)
            {
                // The address info stored in the edit control's Tag is resolved to its parameter
                // info before being shown.
                var paramInfo = GetParamInfo(addrInfo);
                ShowParameterInfo(paramInfo);
            }
        }

        /// <summary>
        ///  パネルの表示を更新する。
        /// </summary>
        /// <returns>フルクローズ設定グループを表示する場合、true。それ以外の場合はfalse。</returns>
        protected override bool OnRefreshEditor()
        {
            // Actions from the previous refresh are cleared first; without this each refresh would
            // add another copy of every Update handler.
            ClearRefreshAction();

            // Without edit info there is nothing to read, so the panel reports that the group is
            // hidden.
            if (ParameterEditInfo == null)
            {
                // This path returns before ExecRefreshActionOnRegist is set, leaving only the
                // cleared action list behind.
                return false;
            }

            // Set before any action is registered so that registration runs each action
            // immediately and the controls show current values.
            ExecRefreshActionOnRegist = true;

            // Starts false so that the result is true only when refreshGroupFullClose reports the
            // group as shown.
            bool ret = false;

            // Layout is suspended while many controls change visibility and content, so the panel
            // is laid out once at the end.
            using (new LayoutSuspender(this))
            {
                // フルクローズグループの表示更新
                ret |= refreshGroupFullClose();

            } // using (new LayoutSuspender(this))

            // リターンコードを返す。
            return ret;
        }
        #region 表示制御
        /// <summary>
        /// コントロールセットを初期化する
        /// </summary>
        private void initControlSet()
        {
            // コントロールセットの新規作成
            this.ctrlSet_Select_TypeCode = new ControlSet(this.dFCEncSet_Select_TypeCode);
            this.ctrlSet_Select_Resolution = new ControlSet(this.dFCEncSet_Select_Resolution);
            this.ctrlSet_SerEnc_Resolution = new ControlSet(this.dFCEncSet_SerEnc_Resolution);
            this.ctrlSet_PlsEnc_Polarity = new ControlSet(this.dFCEncSet_PlsEnc_Polarity);
            this.ctrlSet_SerEnc_Polarity = new ControlSet(this.dFCEncSet_SerEnc_Polarity);
        }
        #region 表示更新メソッド

        /// <summary>
        /// フルクローズ設定グループ表示更新処理を行う
        /// </summary>
        /// <returns>フルクローズ設定グループを表示する場合、true。それ以外の場合はfalse。</returns>
        private bool refreshGroupFullClose()
        {
            // Visibility is decided again on every refresh. When it is false, no actions are
            // registered, so the hidden controls are not updated.
            bool isFullClose = checkVisibleFullClose();

            // 表示項目は折りたたみ可能なグループで囲う
            this.dFullCloseEncoderSettingContainer.Visible = isFullClose;

            if (isFullClose)
            {
                // Each block below follows the same order: look up the address info, initialise
                // the edit control with it, then register its refresh action, so the control has
                // its Tag and link handler before the first update.
                var infoMgr = this.ParameterEditInfo.AddressInfo;

                // One variable is reused for each lookup below, which is why the type-code lambda
                // keeps its own copy.
                AppAddrInfo tmpAddrInfo = null;

                // エンコーダ接続形態
                tmpAddrInfo = infoMgr.GetValue(AddrItem_EncoderConnect);
                // No edit control is initialised for the connection item; its value only feeds the
                // caption label below.
                var actionExtEncoderConnect = DefaultRefreshActionInfo(tmpAddrInfo, null);
                actionExtEncoderConnect.Update += (o) =>
                {
                    // The displayed value is taken from the action's attached parameter info each
                    // time the action runs, not from a value captured at registration.
                    string value = this.ValueSelector_EditValue(o.AttachData.ParamInfo);
                    // The label text is deliberately swapped: a stored value equal to
                    // EncoderConnect_X3 shows the X4 caption, and any other value, including a
                    // null or unexpected one, shows the X3 caption.
                    dFullCloseEncoderConnectValue.Text = value == EncoderConnect_X3
                                ? Resources.FuncEdit_FullClose_X4
                                : Resources.FuncEdit_FullClose_X3; // 表示は逆
                };
                // With ExecRefreshActionOnRegist set, this registration sets the label text
                // immediately.
                this.RegistRefreshAction(actionExtEncoderConnect);

                // 外部エンコーダ形式
                tmpAddrInfo = infoMgr.GetValue(AddrItem_ExternalEncTypeCode);
                // Passing viewOnly false keeps the control editable, and addSymbol false keeps the
                // designer ParameterName.
                this.initEditControl(tmpAddrInfo, dFCEncSet_Select_TypeCode, false, commonFuncEditLinkClicked, false);
                // This common action refreshes the edit control's value; the visibility action for
                // the same address is registered separately below.
                this.RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_Select_TypeCode));

                // 外部エンコーダ形式
                var actionExtEncTypeCode = DefaultRefreshActionInfo(tmpAddrInfo, null);
                // A lambda captures the variable rather than its current value, so reading
                // tmpAddrInfo inside the lambda would give whichever address info was assigned
                // last.
                var typeCodeAddrInfo = tmpAddrInfo;
                // This second action reuses the same address info as the type-code edit control
                // above, so the sub-panel visibility follows every refresh of that parameter.
                actionExtEncTypeCode.Update += (o) =>
                {
                    // A value that cannot be parsed as a number hides the sub-panel instead of
                    // letting the exception escape the refresh action.
                    try
                    {
                        // The parameter info comes from the action's own attached data, which
                        // DefaultRefreshActionInfo built from the type-code address info.
                        var paramInfo = actionExtEncTypeCode.AttachData.ParamInfo;
                        // The edit value is the one being edited, so the sub-panel follows unsaved
                        // changes as each refresh runs.
                        var editValue = this.ValueSelector_EditValue(paramInfo);
                        // The type-code address info is copied before tmpAddrInfo is reassigned
                        // further down, so the parse always runs against the type-code one.
                        decimal value = AxisUtils.ParseNumericDataTypeValue(editValue, typeCodeAddrInfo);
                        // The serial/pulse sub-panel shows only for type codes outside 0 to 2; for
                        // example 0, 1 or 2 hide it and 3 or -1 show it, so the multi-turn count,
                        // polarity and deviation coefficient controls stay hidden for those codes.
                        dFCEncSet_SerPlsEncPanel.Visible = value < 0 || value > 2;
                    }
                    catch
                    {
                        // An unparsable type code hides the sub-panel, so its three controls are
                        // not shown.
                        dFCEncSet_SerPlsEncPanel.Visible = false;
                    }
                };
                // This is registered after the type-code control's own action, so on registration
                // the control value is refreshed first and then the sub-panel visibility.
                this.RegistRefreshAction(actionExtEncTypeCode);

                // 外部エンコーダ分解能
                tmpAddrInfo = infoMgr.GetValue(AddrItem_ExternalEncResolution);
                // Resolution follows the same order: initialise with address info, then register
                // the common refresh.
                this.initEditControl(tmpAddrInfo, dFCEncSet_Select_Resolution, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_Select_Resolution));

                // シリアルエンコーダの場合
                // シリアルエンコーダ全回転数
                tmpAddrInfo = infoMgr.GetValue(AddrItem_SerEncResoAll);
                // This control sits inside the serial/pulse sub-panel, so its value is refreshed
                // even while the type code keeps that panel hidden.
                this.initEditControl(tmpAddrInfo, dFCEncSet_SerEnc_Resolution, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_SerEnc_Resolution));

                // パルスエンコーダの場合
                // パルスエンコーダ極性
                tmpAddrInfo = infoMgr.GetValue(AddrItem_PulsePoleSel);
                // Also inside the sub-panel, refreshed regardless of the sub-panel's visibility.
                this.initEditControl(tmpAddrInfo, dFCEncSet_PlsEnc_Polarity, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_PlsEnc_Polarity));

                // シリアルエンコーダの場合パルスエンコーダの場合
                // 位置偏差係数
                tmpAddrInfo = infoMgr.GetValue(AddrItem_SerEncSpeed);
                // The position-deviation-coefficient item is bound to dFCEncSet_SerEnc_Polarity
                // and its ctrlSet_SerEnc_Polarity set.
                this.initEditControl(tmpAddrInfo, dFCEncSet_SerEnc_Polarity, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_SerEnc_Polarity));

            }  // if (isFullClose)

            // OnRefreshEditor combines this value into its return value.
            return isFullClose;
        }

        /// <summary>
        /// 「全閉ループ設定有無」による表示条件を判定する。
        /// </summary>
        /// <returns>全閉ループ設定する場合はtrue。</returns>
        private bool checkVisibleFullClose()
        {
            // The model-setting conditions are checked first; only when they pass is the enable
            // parameter read, so a missing table row is never looked up for a hidden group.
            bool isFullClose = CheckVisibleGroupAllControl(VisibleFullCloseCondition);
            // 切り替え条件により表示しない
            if (!isFullClose)
            {
                // Returning here skips reading the parameter table entirely.
                return false;
            }

            // フルクローズ設定有無
            var infoMgr = this.ParameterEditInfo.AddressInfo;
            // The same address-info lookup used by refreshGroupFullClose, here for the enable
            // item.
            var addrInfo = infoMgr.GetValue(AddrItem_Enable);
            var table = this.ParameterEditInfo.ParameterTable.DSParameter;
            // The row is selected by the address from the address info; the null check below
            // covers an address with no row in the table.
            var paramInfo = table.SelectRow(addrInfo.Address);
            // A missing row for the enable parameter hides the group rather than failing.
            if (paramInfo == null)
            {
                // No row means no value to test, so the group stays hidden.
                isFullClose = false;
            }
            else
            {
                // The edit value, not a stored one, is tested, so toggling the enable parameter in
                // the editor changes visibility on the next refresh.
                string editValue = this.ValueSelector_EditValue(paramInfo);
                // A value that cannot be parsed is treated the same as disabled, so the group
                // stays hidden.
                try
                {
                    // Parsing uses the enable item's address info; for example an edit value of
                    // "0" gives 0 and hides the group, while "1" gives 1 and shows it.
                    decimal value = AxisUtils.ParseNumericDataTypeValue(editValue, addrInfo);
                    // Any non-zero value counts as enabled, not just one specific code.
                    isFullClose = (value != FullCloseDisable);
                }
                catch
                {
                    // Any parse failure leaves the group hidden instead of escaping
                    // OnRefreshEditor.
                    isFullClose = false;
                }
            }

            // リターンコードを返す。
            return isFullClose;
        }

        #endregion

        /// <summary>
        /// 汎用機能編集基本コントロールを初期化する
        /// </summary>
        /// <param name="addrInfo">アドレス情報</param>
        /// <param name="editCtrl">編集コントロール</param>
        /// <param name="viewOnly">表示のみの場合true</param>
        /// <param name="linkClickHandler">リンククリック時のハンドラ</param>
        /// <param name="addSymbol">パラメータ名を設定する場合true</param>
        private void initEditControl(
                AppAddrInfo addrInfo
                , CtrlParameterFuncEdit editCtrl
                , bool viewOnly
                , LinkLabelLinkClickedEventHandler linkClickHandler
                , bool addSymbol)
        {
            // The common initialiser receives the link handler, which leads clicks to
            // commonFuncEditLinkClicked.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // The Tag is what the link click handler reads back to find the parameter for this
            // control.
            editCtrl.Tag = addrInfo;
            // All calls in this class pass false, so the designer-set ParameterName text is kept.
            if (addSymbol)
            {
                // Only reached with addSymbol true, in which case the caption replaces the
                // designer text with the parameter's own caption.
                editCtrl.ParameterName = this.GetParameterCaption(GetParamInfo(addrInfo));
            }
        }

        #endregion

        #region コンポーネント

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created; it starts as
            // null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases its own resources after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFullCloseG1Analog));
            this.dFullCloseEncoderSettingContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dFullCloseEncoderSettingContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dFCEncSet_SerPlsEncPanel = new System.Windows.Forms.Panel();
            this.dFCEncSet_SerEnc_Polarity = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dFCEncSet_PlsEnc_Polarity = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dFCEncSet_SerEnc_Resolution = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dFCEncSet_ExternalEncPanel = new System.Windows.Forms.Panel();
            this.dFCEncSet_Select_Resolution = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dFCEncSet_Select_TypeCode = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dDesignAmplifier = new System.Windows.Forms.PictureBox();
            this.dDesignLineEncoderBus = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignEncoder = new System.Windows.Forms.PictureBox();
            this.dFullCloseEncoderConnectCaption = new System.Windows.Forms.Label();
            this.dFullCloseEncoderConnectValue = new System.Windows.Forms.Label();
            this.dFullCloseEncoderSettingPanel = new System.Windows.Forms.Panel();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dFullCloseEncoderSettingContainer)).BeginInit();
            this.dFullCloseEncoderSettingContainer.ContainerPanel.SuspendLayout();
            this.dFullCloseEncoderSettingContainer.SuspendLayout();
            this.dFullCloseEncoderSettingContent.SuspendLayout();
            this.dFCEncSet_SerPlsEncPanel.SuspendLayout();
            this.dFCEncSet_ExternalEncPanel.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineEncoderBus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignEncoder)).BeginInit();
            this.dFullCloseEncoderSettingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dFullCloseEncoderSettingContainer
            // 
            this.dFullCloseEncoderSettingContainer.AccessibleDescription = null;
            this.dFullCloseEncoderSettingContainer.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderSettingContainer, "dFullCloseEncoderSettingContainer");
            this.dFullCloseEncoderSettingContainer.BackgroundImage = null;
            // 
            // dFullCloseEncoderSettingContainer.ContainerPanel
            // 
            this.dFullCloseEncoderSettingContainer.ContainerPanel.AccessibleDescription = null;
            this.dFullCloseEncoderSettingContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderSettingContainer.ContainerPanel, "dFullCloseEncoderSettingContainer.ContainerPanel");
            this.dFullCloseEncoderSettingContainer.ContainerPanel.BackgroundImage = null;
            this.dFullCloseEncoderSettingContainer.ContainerPanel.Controls.Add(this.dFullCloseEncoderSettingContent);
            this.dFullCloseEncoderSettingContainer.ContainerPanel.Font = null;
            this.dFullCloseEncoderSettingContainer.Font = null;
            this.dFullCloseEncoderSettingContainer.FullHeight = 173;
            this.dFullCloseEncoderSettingContainer.FullSize = new System.Drawing.Size(580, 173);
            this.dFullCloseEncoderSettingContainer.FullWidth = 580;
            this.dFullCloseEncoderSettingContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dFullCloseEncoderSettingContainer.HeaderClickElasticity = false;
            this.dFullCloseEncoderSettingContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dFullCloseEncoderSettingContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dFullCloseEncoderSettingContainer.HeaderHoverEnabled = false;
            this.dFullCloseEncoderSettingContainer.HeaderImage = null;
            this.dFullCloseEncoderSettingContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dFullCloseEncoderSettingContainer.Name = "dFullCloseEncoderSettingContainer";
            // 
            // dFullCloseEncoderSettingContent
            // 
            this.dFullCloseEncoderSettingContent.AccessibleDescription = null;
            this.dFullCloseEncoderSettingContent.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderSettingContent, "dFullCloseEncoderSettingContent");
            this.dFullCloseEncoderSettingContent.BackgroundImage = null;
            this.dFullCloseEncoderSettingContent.Controls.Add(this.dFCEncSet_SerPlsEncPanel);
            this.dFullCloseEncoderSettingContent.Controls.Add(this.dFCEncSet_ExternalEncPanel);
            this.dFullCloseEncoderSettingContent.Font = null;
            this.dFullCloseEncoderSettingContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dFullCloseEncoderSettingContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dFullCloseEncoderSettingContent.FrameWidth = 4;
            this.dFullCloseEncoderSettingContent.Name = "dFullCloseEncoderSettingContent";
            this.dFullCloseEncoderSettingContent.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dFullCloseEncoderSettingContent.TitleText = null;
            // 
            // dFCEncSet_SerPlsEncPanel
            // 
            this.dFCEncSet_SerPlsEncPanel.AccessibleDescription = null;
            this.dFCEncSet_SerPlsEncPanel.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_SerPlsEncPanel, "dFCEncSet_SerPlsEncPanel");
            this.dFCEncSet_SerPlsEncPanel.BackgroundImage = null;
            this.dFCEncSet_SerPlsEncPanel.Controls.Add(this.dFCEncSet_SerEnc_Polarity);
            this.dFCEncSet_SerPlsEncPanel.Controls.Add(this.dFCEncSet_PlsEnc_Polarity);
            this.dFCEncSet_SerPlsEncPanel.Controls.Add(this.dFCEncSet_SerEnc_Resolution);
            this.dFCEncSet_SerPlsEncPanel.Font = null;
            this.dFCEncSet_SerPlsEncPanel.Name = "dFCEncSet_SerPlsEncPanel";
            // 
            // dFCEncSet_SerEnc_Polarity
            // 
            this.dFCEncSet_SerEnc_Polarity.AccessibleDescription = null;
            this.dFCEncSet_SerEnc_Polarity.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_SerEnc_Polarity, "dFCEncSet_SerEnc_Polarity");
            this.dFCEncSet_SerEnc_Polarity.BackgroundImage = null;
            this.dFCEncSet_SerEnc_Polarity.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dFCEncSet_SerEnc_Polarity.DecimalPlaces = 0;
            this.dFCEncSet_SerEnc_Polarity.Font = null;
            this.dFCEncSet_SerEnc_Polarity.IsHexData = false;
            this.dFCEncSet_SerEnc_Polarity.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_SerEnc_Polarity.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_SerEnc_Polarity.LinkEnabled = true;
            this.dFCEncSet_SerEnc_Polarity.Name = "dFCEncSet_SerEnc_Polarity";
            this.dFCEncSet_SerEnc_Polarity.ParameterName = "[NotShow]Polarity for axes synchronization compensation position deviation";
            this.dFCEncSet_SerEnc_Polarity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_SerEnc_Polarity.RangeText = "";
            this.dFCEncSet_SerEnc_Polarity.ReadOnly = false;
            this.dFCEncSet_SerEnc_Polarity.Unit = "";
            this.dFCEncSet_SerEnc_Polarity.Value = null;
            this.dFCEncSet_SerEnc_Polarity.VisibleParameter = ParameterKind.Table;
            this.dFCEncSet_SerEnc_Polarity.WidthParameterName = 250;
            this.dFCEncSet_SerEnc_Polarity.WidthUnit = 0;
            this.dFCEncSet_SerEnc_Polarity.WidthValue = 310;
            // 
            // dFCEncSet_PlsEnc_Polarity
            // 
            this.dFCEncSet_PlsEnc_Polarity.AccessibleDescription = null;
            this.dFCEncSet_PlsEnc_Polarity.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_PlsEnc_Polarity, "dFCEncSet_PlsEnc_Polarity");
            this.dFCEncSet_PlsEnc_Polarity.BackgroundImage = null;
            this.dFCEncSet_PlsEnc_Polarity.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dFCEncSet_PlsEnc_Polarity.DecimalPlaces = 0;
            this.dFCEncSet_PlsEnc_Polarity.Font = null;
            this.dFCEncSet_PlsEnc_Polarity.IsHexData = false;
            this.dFCEncSet_PlsEnc_Polarity.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_PlsEnc_Polarity.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_PlsEnc_Polarity.LinkEnabled = true;
            this.dFCEncSet_PlsEnc_Polarity.Name = "dFCEncSet_PlsEnc_Polarity";
            this.dFCEncSet_PlsEnc_Polarity.ParameterName = "[NotShow]External Absolute Encoder Polarity Selection";
            this.dFCEncSet_PlsEnc_Polarity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_PlsEnc_Polarity.RangeText = "";
            this.dFCEncSet_PlsEnc_Polarity.ReadOnly = false;
            this.dFCEncSet_PlsEnc_Polarity.Unit = "";
            this.dFCEncSet_PlsEnc_Polarity.Value = null;
            this.dFCEncSet_PlsEnc_Polarity.VisibleParameter = ParameterKind.Table;
            this.dFCEncSet_PlsEnc_Polarity.WidthParameterName = 250;
            this.dFCEncSet_PlsEnc_Polarity.WidthUnit = 0;
            this.dFCEncSet_PlsEnc_Polarity.WidthValue = 310;
            // 
            // dFCEncSet_SerEnc_Resolution
            // 
            this.dFCEncSet_SerEnc_Resolution.AccessibleDescription = null;
            this.dFCEncSet_SerEnc_Resolution.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_SerEnc_Resolution, "dFCEncSet_SerEnc_Resolution");
            this.dFCEncSet_SerEnc_Resolution.BackgroundImage = null;
            this.dFCEncSet_SerEnc_Resolution.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dFCEncSet_SerEnc_Resolution.DecimalPlaces = 0;
            this.dFCEncSet_SerEnc_Resolution.Font = null;
            this.dFCEncSet_SerEnc_Resolution.IsHexData = false;
            this.dFCEncSet_SerEnc_Resolution.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_SerEnc_Resolution.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_SerEnc_Resolution.LinkEnabled = true;
            this.dFCEncSet_SerEnc_Resolution.Name = "dFCEncSet_SerEnc_Resolution";
            this.dFCEncSet_SerEnc_Resolution.ParameterName = "[NotShow]External Absolute Encoder Multi Turn Count";
            this.dFCEncSet_SerEnc_Resolution.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_SerEnc_Resolution.RangeText = "";
            this.dFCEncSet_SerEnc_Resolution.ReadOnly = false;
            this.dFCEncSet_SerEnc_Resolution.Unit = "";
            this.dFCEncSet_SerEnc_Resolution.Value = null;
            this.dFCEncSet_SerEnc_Resolution.VisibleParameter = ParameterKind.Table;
            this.dFCEncSet_SerEnc_Resolution.WidthParameterName = 250;
            this.dFCEncSet_SerEnc_Resolution.WidthUnit = 0;
            this.dFCEncSet_SerEnc_Resolution.WidthValue = 310;
            // 
            // dFCEncSet_ExternalEncPanel
            // 
            this.dFCEncSet_ExternalEncPanel.AccessibleDescription = null;
            this.dFCEncSet_ExternalEncPanel.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_ExternalEncPanel, "dFCEncSet_ExternalEncPanel");
            this.dFCEncSet_ExternalEncPanel.BackgroundImage = null;
            this.dFCEncSet_ExternalEncPanel.Controls.Add(this.dFCEncSet_Select_Resolution);
            this.dFCEncSet_ExternalEncPanel.Controls.Add(this.dFCEncSet_Select_TypeCode);
            this.dFCEncSet_ExternalEncPanel.Font = null;
            this.dFCEncSet_ExternalEncPanel.Name = "dFCEncSet_ExternalEncPanel";
            // 
            // dFCEncSet_Select_Resolution
            // 
            this.dFCEncSet_Select_Resolution.AccessibleDescription = null;
            this.dFCEncSet_Select_Resolution.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_Select_Resolution, "dFCEncSet_Select_Resolution");
            this.dFCEncSet_Select_Resolution.BackgroundImage = null;
            this.dFCEncSet_Select_Resolution.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dFCEncSet_Select_Resolution.DecimalPlaces = 0;
            this.dFCEncSet_Select_Resolution.Font = null;
            this.dFCEncSet_Select_Resolution.IsHexData = false;
            this.dFCEncSet_Select_Resolution.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_Select_Resolution.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_Select_Resolution.LinkEnabled = true;
            this.dFCEncSet_Select_Resolution.Name = "dFCEncSet_Select_Resolution";
            this.dFCEncSet_Select_Resolution.ParameterName = "[NotShow]External encoder resolution";
            this.dFCEncSet_Select_Resolution.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_Select_Resolution.RangeText = "(500 - 134217728)";
            this.dFCEncSet_Select_Resolution.ReadOnly = false;
            this.dFCEncSet_Select_Resolution.Unit = "[P/R]";
            this.dFCEncSet_Select_Resolution.Value = null;
            this.dFCEncSet_Select_Resolution.VisibleParameter = ParameterKind.Number;
            this.dFCEncSet_Select_Resolution.WidthParameterName = 250;
            this.dFCEncSet_Select_Resolution.WidthUnit = 80;
            this.dFCEncSet_Select_Resolution.WidthValue = 120;
            // 
            // dFCEncSet_Select_TypeCode
            // 
            this.dFCEncSet_Select_TypeCode.AccessibleDescription = null;
            this.dFCEncSet_Select_TypeCode.AccessibleName = null;
            resources.ApplyResources(this.dFCEncSet_Select_TypeCode, "dFCEncSet_Select_TypeCode");
            this.dFCEncSet_Select_TypeCode.BackgroundImage = null;
            this.dFCEncSet_Select_TypeCode.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dFCEncSet_Select_TypeCode.DecimalPlaces = 0;
            this.dFCEncSet_Select_TypeCode.Font = null;
            this.dFCEncSet_Select_TypeCode.IsHexData = true;
            this.dFCEncSet_Select_TypeCode.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_Select_TypeCode.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dFCEncSet_Select_TypeCode.LinkEnabled = true;
            this.dFCEncSet_Select_TypeCode.Name = "dFCEncSet_Select_TypeCode";
            this.dFCEncSet_Select_TypeCode.ParameterName = "[NotShow]External Encoder Type Code";
            this.dFCEncSet_Select_TypeCode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_Select_TypeCode.RangeText = "";
            this.dFCEncSet_Select_TypeCode.ReadOnly = false;
            this.dFCEncSet_Select_TypeCode.Unit = "";
            this.dFCEncSet_Select_TypeCode.Value = null;
            this.dFCEncSet_Select_TypeCode.VisibleParameter = ParameterKind.Number;
            this.dFCEncSet_Select_TypeCode.WidthParameterName = 250;
            this.dFCEncSet_Select_TypeCode.WidthUnit = 0;
            this.dFCEncSet_Select_TypeCode.WidthValue = 120;
            // 
            // dInformationPanel
            // 
            this.dInformationPanel.AccessibleDescription = null;
            this.dInformationPanel.AccessibleName = null;
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add(this.dExplainLabel);
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dExplainLabel
            // 
            this.dExplainLabel.AccessibleDescription = null;
            this.dExplainLabel.AccessibleName = null;
            resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
            this.dExplainLabel.Name = "dExplainLabel";
            // 
            // dDesignAmplifier
            // 
            this.dDesignAmplifier.AccessibleDescription = null;
            this.dDesignAmplifier.AccessibleName = null;
            resources.ApplyResources(this.dDesignAmplifier, "dDesignAmplifier");
            this.dDesignAmplifier.BackgroundImage = null;
            this.dDesignAmplifier.Font = null;
            this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier_G1Analog;
            this.dDesignAmplifier.ImageLocation = null;
            this.dDesignAmplifier.Name = "dDesignAmplifier";
            this.dDesignAmplifier.TabStop = false;
            // 
            // dDesignLineEncoderBus
            // 
            this.dDesignLineEncoderBus.AccessibleDescription = null;
            this.dDesignLineEncoderBus.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineEncoderBus, "dDesignLineEncoderBus");
            this.dDesignLineEncoderBus.BackgroundImage = null;
            this.dDesignLineEncoderBus.Font = null;
            this.dDesignLineEncoderBus.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(71)))), ((int)(((byte)(81)))));
            this.dDesignLineEncoderBus.LineWidth = 4F;
            this.dDesignLineEncoderBus.Name = "dDesignLineEncoderBus";
            this.dDesignLineEncoderBus.TabStop = false;
            // 
            // dDesignEncoder
            // 
            this.dDesignEncoder.AccessibleDescription = null;
            this.dDesignEncoder.AccessibleName = null;
            resources.ApplyResources(this.dDesignEncoder, "dDesignEncoder");
            this.dDesignEncoder.BackgroundImage = null;
            this.dDesignEncoder.Font = null;
            this.dDesignEncoder.Image = FuncEditImages.DesignElem_Encoder;
            this.dDesignEncoder.ImageLocation = null;
            this.dDesignEncoder.Name = "dDesignEncoder";
            this.dDesignEncoder.TabStop = false;
            // 
            // dFullCloseEncoderConnectCaption
            // 
            this.dFullCloseEncoderConnectCaption.AccessibleDescription = null;
            this.dFullCloseEncoderConnectCaption.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderConnectCaption, "dFullCloseEncoderConnectCaption");
            this.dFullCloseEncoderConnectCaption.AutoEllipsis = true;
            this.dFullCloseEncoderConnectCaption.Font = null;
            this.dFullCloseEncoderConnectCaption.Name = "dFullCloseEncoderConnectCaption";
            // 
            // dFullCloseEncoderConnectValue
            // 
            this.dFullCloseEncoderConnectValue.AccessibleDescription = null;
            this.dFullCloseEncoderConnectValue.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderConnectValue, "dFullCloseEncoderConnectValue");
            this.dFullCloseEncoderConnectValue.AutoEllipsis = true;
            this.dFullCloseEncoderConnectValue.BackColor = System.Drawing.Color.GhostWhite;
            this.dFullCloseEncoderConnectValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dFullCloseEncoderConnectValue.Font = null;
            this.dFullCloseEncoderConnectValue.Name = "dFullCloseEncoderConnectValue";
            // 
            // dFullCloseEncoderSettingPanel
            // 
            this.dFullCloseEncoderSettingPanel.AccessibleDescription = null;
            this.dFullCloseEncoderSettingPanel.AccessibleName = null;
            resources.ApplyResources(this.dFullCloseEncoderSettingPanel, "dFullCloseEncoderSettingPanel");
            this.dFullCloseEncoderSettingPanel.BackgroundImage = null;
            this.dFullCloseEncoderSettingPanel.Controls.Add(this.dMarginPanel);
            this.dFullCloseEncoderSettingPanel.Controls.Add(this.dFullCloseEncoderSettingContainer);
            this.dFullCloseEncoderSettingPanel.Font = null;
            this.dFullCloseEncoderSettingPanel.MinimumSize = new System.Drawing.Size(580, 0);
            this.dFullCloseEncoderSettingPanel.Name = "dFullCloseEncoderSettingPanel";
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
            // SystemFullCloseG1Analog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dFullCloseEncoderSettingPanel);
            this.Controls.Add(this.dFullCloseEncoderConnectValue);
            this.Controls.Add(this.dFullCloseEncoderConnectCaption);
            this.Controls.Add(this.dDesignEncoder);
            this.Controls.Add(this.dDesignLineEncoderBus);
            this.Controls.Add(this.dDesignAmplifier);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "SystemFullCloseG1Analog";
            this.dFullCloseEncoderSettingContainer.ContainerPanel.ResumeLayout(false);
            this.dFullCloseEncoderSettingContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dFullCloseEncoderSettingContainer)).EndInit();
            this.dFullCloseEncoderSettingContainer.ResumeLayout(false);
            this.dFullCloseEncoderSettingContent.ResumeLayout(false);
            this.dFullCloseEncoderSettingContent.PerformLayout();
            this.dFCEncSet_SerPlsEncPanel.ResumeLayout(false);
            this.dFCEncSet_SerPlsEncPanel.PerformLayout();
            this.dFCEncSet_ExternalEncPanel.ResumeLayout(false);
            this.dFCEncSet_ExternalEncPanel.PerformLayout();
            this.dInformationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineEncoderBus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignEncoder)).EndInit();
            this.dFullCloseEncoderSettingPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds dExplainLabel; neither is changed by the refresh code.
        /// </summary>
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Label dExplainLabel;
        private System.Windows.Forms.PictureBox dDesignAmplifier;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineEncoderBus;
        private System.Windows.Forms.PictureBox dDesignEncoder;
        private System.Windows.Forms.Label dFullCloseEncoderConnectCaption;
        /// <summary>
        /// Text is set only by the encoder-connection refresh action, with the X3/X4 captions
        /// swapped.
        /// </summary>
        private System.Windows.Forms.Label dFullCloseEncoderConnectValue;
        private System.Windows.Forms.Panel dFullCloseEncoderSettingPanel;
        /// <summary>
        /// Its Visible is set on every refresh from checkVisibleFullClose; it contains all five
        /// edit controls.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dFullCloseEncoderSettingContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dFullCloseEncoderSettingContent;
        /// <summary>
        /// Holds the type-code and resolution controls; no code here changes its visibility, so it
        /// shows whenever the group does.
        /// </summary>
        private System.Windows.Forms.Panel dFCEncSet_ExternalEncPanel;
        /// <summary>
        /// Its Visible is set by the type-code refresh action: shown only for parsed codes below 0
        /// or above 2.
        /// </summary>
        private System.Windows.Forms.Panel dFCEncSet_SerPlsEncPanel;
        /// <summary>
        /// Hex entry is enabled in the designer for this control, and it is wrapped by
        /// ctrlSet_Select_TypeCode.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dFCEncSet_Select_TypeCode;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dFCEncSet_Select_Resolution;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dFCEncSet_SerEnc_Resolution;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dFCEncSet_PlsEnc_Polarity;
        /// <summary>
        /// Despite its name, this control is bound to the position deviation coefficient item
        /// (222-012).
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dFCEncSet_SerEnc_Polarity;
        private System.Windows.Forms.Panel dMarginPanel;

        #endregion

    }
}
