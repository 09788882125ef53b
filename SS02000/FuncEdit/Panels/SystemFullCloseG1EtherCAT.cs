/*
 * Shows and binds a WinForms edit panel for the external encoder settings of full-closed-loop
 * control. A refresh clears the registered actions, stops if no parameter info is set, and
 * otherwise, with layout suspended, asks checkVisibleFullClose whether the shared group check
 * passes and the enable parameter is nonzero. If so, the settings container appears and each
 * address is bound: a read-only connection label, the type code editor with a second action that
 * toggles a sub-panel, and four further editors. The control sets are built once in the
 * constructor, and link clicks find their address through the Tag that initEditControl stores.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS02000.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// [ 機能選択 ] G1 EtherCAT 用の全閉ループ制御関係の機能選択 編集パネルです。
    /// </summary>
    [ToolboxItem(false)]
    class SystemFullCloseG1EtherCAT : FuncPanelBase
    {
        #region 定数

        /// <summary>全閉ループ制御の無効値を表します。</summary>
        static readonly decimal FullCloseDisable = 0;

        /// <summary>外部エンコーダ接続方法を表すアドレス情報のキー(統合型パラメータ参照(ハーフピッチ切替あり))を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderConnect = new ApplicationAddressInfoManager.AppAddrItem("220", "012");
        /// <summary>外部エンコーダ有効/無効を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_Enable = new ApplicationAddressInfoManager.AppAddrItem("222", "000");
        /// <summary>外部エンコーダタイプ機種を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ExternalEncTypeCode = new ApplicationAddressInfoManager.AppAddrItem("222", "001");
        /// <summary>外部エンコーダパルス数を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ExternalEncResolution = new ApplicationAddressInfoManager.AppAddrItem("222", "002");
        /// <summary>外部エンコーダの多回転数を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncResoAll = new ApplicationAddressInfoManager.AppAddrItem("222", "011");
        /// <summary>外部エンコーダのベースブロックシフト速度を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncSpeed = new ApplicationAddressInfoManager.AppAddrItem("222", "012");
        /// <summary>パルス型の外部エンコーダの極性を表すアドレス情報のキー(コントロールPr)を表します。</summary>
        static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_PulsePoleSel = new ApplicationAddressInfoManager.AppAddrItem("222", "021");

        /// <summary>全閉ループ制御が可能な条件の定義を表します。</summary>
        static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleFullCloseCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_EncoderConnect, "10" },
            { AddrItem_Enable, null },
            { AddrItem_ExternalEncTypeCode, null },
            { AddrItem_ExternalEncResolution, null },
            { AddrItem_SerEncResoAll, "10" },
            { AddrItem_SerEncSpeed, "10" },
            { AddrItem_PulsePoleSel, "10" },
        };

        /// <summary>外部エンコーダ接続方法を表します。</summary>
        private const string EncoderConnect_X3 = "00";
        /// <summary>外部エンコーダ接続方法を表します。</summary>
        private const string EncoderConnect_X4 = "01";

        #endregion

        #region メンバ変数

        /// <summary>外部エンコーダの選択と編集を行うコントロールセットを表します。</summary>
        private ControlSet ctrlSet_Select_TypeCode;

        /// <summary>2つの外部エンコーダパルス数の選択と編集を行うコントロールセットを表します。</summary>
        private ControlSet ctrlSet_Select_Resolution;

        /// <summary>外部エンコーダの多回転数 の編集を行うコントロールセットを表します。</summary>
        private ControlSet ctrlSet_SerEnc_Resolution;

        /// <summary>パルス形の外部エンコーダの極性の編集と選択を行うコントロールセットを表します。</summary>
        private ControlSet ctrlSet_PlsEnc_Polarity;

        /// <summary>外部エンコーダのベースブロックシフト速度の編集を行うコントロールセットを表します。</summary>
        private ControlSet ctrlSet_SerEnc_Polarity;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// [ 機能選択 ] G1 EtherCAT 用の全閉ループ制御関係の機能選択 編集パネルのインスタンスを初期化します。
        /// </summary>
        /// <param name="editorHost">パラメータ編集画面を表します。</param>
        public SystemFullCloseG1EtherCAT(IParameterEditHost editorHost)
            : base(editorHost)
        {
            // Only creates and lays out the child controls, whose Value starts as null; no
            // parameter is read until a refresh runs, so the editors stay empty until then.
            InitializeComponent();

            // This must follow InitializeComponent, because the edit controls wrapped here are
            // null until the designer code creates them.
            initControlSet();
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// 共通編集 コントロールに対してアドレス情報の情報表示リンクがクリックされた時に発生します。
        /// </summary>
        /// <param name="sender">イベント ソース。</param>
        /// <param name="e">イベント データ。</param>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is cast directly, so the handler expects to be attached only to link
            // labels inside CtrlParameterFuncEdit controls, as initEditControl does.
            Control ctrl = (Control)sender;

            // The link sits two levels inside the edit control, whose Tag holds the AppAddrInfo
            // set in initEditControl. Any other Tag makes the cast yield null, and no info is
            // shown.
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;

            if (addrInfo != null)
            {
                // The table row for the clicked address is looked up through the base class and
                // passed to its parameter info display.
                DSParameter.TBL_ParameterInfoRow paramInfo = GetParamInfo(addrInfo);
                ShowParameterInfo(paramInfo);
            }
        }

        #endregion

        #region 編集パネルのメソッド

        /// <summary>
        /// 編集パネルに対して内部パラメータから編集パネルへ値を反映します。
        /// </summary>
        /// <returns>編集パネルが表示(Visible="true")されている状態で正常に値を反映できた場合は true。処理が中断された場合は false。</returns>
        protected override bool OnRefreshEditor()
        {
            // コントロール実行時情報の初期化
            ClearRefreshAction();

            // 表示時パラメータが設定されていない場合
            if (ParameterEditInfo == null)
            {
                // Returns before ExecRefreshActionOnRegist is set and before the group's
                // visibility is touched, so the previous visibility stays as it was.
                return false;
            }

            // 登録したRefreshActionインスタンスに対して、Updateメソッドが呼ばれるように設定する
            ExecRefreshActionOnRegist = true;

            // 各グループのリフレッシュ処理
            using (new LayoutSuspender(this))
            {
                // 全閉ループ制御のリフレッシュ処理
                bool UnUpdate = false;
                // The panel's result is the full-close group's visibility, so this returns false
                // both when the group is hidden and when it is shown but nothing could be read.
                UnUpdate |= refreshGroupFullClose();
                // Returning inside the using block still disposes the LayoutSuspender, so layout
                // is handled once after all actions have been registered.
                return UnUpdate;
            }
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// 実行時情報 プロパティの初期化処理を行います。
        /// </summary>
        private void initControlSet()
        {
            // 外部エンコーダの選択
            ctrlSet_Select_TypeCode = new ControlSet(dFCEncSet_Select_TypeCode);

            // 外部エンコーダの選択
            ctrlSet_Select_Resolution = new ControlSet(dFCEncSet_Select_Resolution);

            // 外部エンコーダの多回転数
            ctrlSet_SerEnc_Resolution = new ControlSet(dFCEncSet_SerEnc_Resolution);

            // パルス形の外部エンコーダの極性
            ctrlSet_PlsEnc_Polarity = new ControlSet(dFCEncSet_PlsEnc_Polarity);

            // 外部エンコーダのズレ方向
            ctrlSet_SerEnc_Polarity = new ControlSet(dFCEncSet_SerEnc_Polarity);
        }

        #endregion

        #region 表示処理

        /// <summary>
        /// [全閉ループ制御] 選択欄の表示更新処理を行います。
        /// </summary>
        private bool refreshGroupFullClose()
        {
            // 表示状態の検証
            bool IsVisible = checkVisibleFullClose();
            // Visibility is set before any action is registered. When the group is hidden, nothing
            // is registered, and the actions cleared at the start of the refresh stay cleared.
            dFullCloseEncoderSettingContainer.Visible = IsVisible;

            // Nothing below runs for a hidden group, so the edit controls keep whatever address
            // info and Tag a previous visible refresh gave them.
            if (IsVisible)
            {
                // ParameterEditInfo is non-null here because OnRefreshEditor, the only caller,
                // returns early when it is null.
                ApplicationAddressInfoManager appAddrInfoManager = ParameterEditInfo.AddressInfo;

                // 全閉ループ制御 外部エンコーダ接続方法更新
                ApplicationAddressInfoManager.AppAddrInfo addrInfo = null;
                addrInfo = appAddrInfoManager.GetValue(AddrItem_EncoderConnect);
                // The connection method is shown as a read-only label, so it gets an action but no
                // edit control.
                RefreshActionInfo actionExtEncoderConnect = DefaultRefreshActionInfo(addrInfo);
                actionExtEncoderConnect.Update += (RefreshActionInfo o) =>
                {
                    DSParameter.TBL_ParameterInfoRow paramInfo = actionExtEncoderConnect.AttachData.ParamInfo;
                    // The label text is recomputed from the connection parameter's edit value each
                    // time this Update runs, not fixed at registration.
                    string editvalue = ValueSelector_EditValue(o.AttachData.ParamInfo);
                    // Only an edit value equal to EncoderConnect_X3 ("00") selects the first
                    // resource string; "01" and any other or unreadable value fall to the second.
                    dFullCloseEncoderConnectValue.Text = editvalue == EncoderConnect_X3 ? Resources.FuncEdit_FullClose_X4 : Resources.FuncEdit_FullClose_X3;
                };
                // This action is registered before any edit control is bound, so the label is
                // filled first during the refresh.
                RegistRefreshAction(actionExtEncoderConnect);

                // 外部エンコーダタイプ機種選択更新
                addrInfo = appAddrInfoManager.GetValue(AddrItem_ExternalEncTypeCode);
                // ExecRefreshActionOnRegist is already true, so registering runs Update at once.
                // The edit control must have its address info and Tag before the action that fills
                // it is registered.
                initEditControl(addrInfo, dFCEncSet_Select_TypeCode, false, commonFuncEditLinkClicked);
                // Binds the type code's control set to its address so the shared refresh path
                // fills the editor from the parameter table.
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrInfo, ctrlSet_Select_TypeCode));
                // This is a second action on the same address. It only toggles the sub-panel, and
                // it is registered after the value action so the control is filled first.
                RefreshActionInfo actionExtEncTypeCode = DefaultRefreshActionInfo(addrInfo);
                // The lambda below needs the type code address, but addrInfo is reassigned for
                // every later parameter. A lambda captures the variable, not its value, so without
                // this copy a later Update would parse the type code against the last assigned
                // address (SerEncSpeed) instead.
                ApplicationAddressInfoManager.AppAddrInfo typeCodeAddrInfo = addrInfo;
                actionExtEncTypeCode.Update += (RefreshActionInfo o) =>
                {
                    try
                    {
                        DSParameter.TBL_ParameterInfoRow paramInfo = actionExtEncTypeCode.AttachData.ParamInfo;
                        // For example a parsed type code of 2 hides dFCEncSet_SerPlsEncPanel and
                        // its three editors, while 3 shows it; a negative value also falls outside
                        // 0 to 2 and shows it.
                        string editvalue = ValueSelector_EditValue(paramInfo);
                        // The type code control is hex (IsHexData), so the text is parsed through
                        // the type code's address info rather than as plain decimal text. A failed
                        // parse lands in the catch below and hides the sub-panel.
                        decimal dataValue = AxisUtils.ParseNumericDataTypeValue(editvalue, typeCodeAddrInfo);

                        // タイプ機種が 0～2 の場合は非表示、それ以外の場合は表示
                        dFCEncSet_SerPlsEncPanel.Visible = !(0 <= dataValue && dataValue <= 2);
                    }
                    catch (Exception)
                    {
                        // An unparsable type code hides the sub-panel, so editors never appear for
                        // a code whose kind is unknown.
                        dFCEncSet_SerPlsEncPanel.Visible = false;
                    }
                };
                // Both actions on the type code address are registered, so a change of the type
                // code refreshes the editor value and the sub-panel visibility together.
                RegistRefreshAction(actionExtEncTypeCode);

                // 2つの外部エンコーダパルス数選択更新
                addrInfo = appAddrInfoManager.GetValue(AddrItem_ExternalEncResolution);
                // The resolution editor shows a fixed range text and unit taken from the designer
                // code; this call only supplies the address info and link handler.
                initEditControl(addrInfo, dFCEncSet_Select_Resolution, false, commonFuncEditLinkClicked);
                // Each editor follows the same order: initEditControl first, so the Tag and
                // address are in place, then the action that fills it.
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrInfo, ctrlSet_Select_Resolution));

                // 外部エンコーダの多回転数更新
                addrInfo = appAddrInfoManager.GetValue(AddrItem_SerEncResoAll);
                // This editor and the next two sit inside dFCEncSet_SerPlsEncPanel. They are bound
                // and refreshed whatever the type code is; the type code only changes whether that
                // panel is visible.
                initEditControl(addrInfo, dFCEncSet_SerEnc_Resolution, false, commonFuncEditLinkClicked);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrInfo, ctrlSet_SerEnc_Resolution));

                // パルス形の外部エンコーダの極性更新
                addrInfo = appAddrInfoManager.GetValue(AddrItem_PulsePoleSel);
                // The pulse polarity editor uses the same control set pattern as the rest, with
                // its own ControlSet built in initControlSet.
                initEditControl(addrInfo, dFCEncSet_PlsEnc_Polarity, false, commonFuncEditLinkClicked);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrInfo, ctrlSet_PlsEnc_Polarity));

                // 外部エンコーダのベースブロックシフト速度更新
                addrInfo = appAddrInfoManager.GetValue(AddrItem_SerEncSpeed);
                // The SerEnc_Polarity control and control set are bound here to the SerEncSpeed
                // address, so that control shows and edits the shift speed parameter.
                initEditControl(addrInfo, dFCEncSet_SerEnc_Polarity, false, commonFuncEditLinkClicked);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrInfo, ctrlSet_SerEnc_Polarity));
            }

            // This value becomes the panel's refresh result in OnRefreshEditor, so a hidden group
            // reports false to the caller.
            return IsVisible;
        }

        /// <summary>
        /// [全閉ループ制御] の表示状態の検証処理を行います。
        /// </summary>
        /// <returns>表示可能な場合は true。表示不可能な場合は false。</returns>
        private bool checkVisibleFullClose()
        {
            // グループ内のすべて条件を満たしなら有効
            bool UnUpdate = false;
            // Every address in VisibleFullCloseCondition must pass the shared check. Entries with
            // null carry no extra value requirement beyond what that check applies.
            UnUpdate = CheckVisibleGroupAllControl(VisibleFullCloseCondition);
            // When the shared check fails, the enable parameter is not read at all and the group
            // is hidden.
            if (!UnUpdate)
            {
                return false;
            }

            // Relies on the same non-null ParameterEditInfo that OnRefreshEditor checked before
            // calling refreshGroupFullClose.
            ApplicationAddressInfoManager appAddrInfoManager = ParameterEditInfo.AddressInfo;

            // グループ内の特定の条件を満たす場合有効
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = appAddrInfoManager.GetValue(AddrItem_Enable);
            // The enable value is read straight from the parameter table row, not through a
            // refresh action, because visibility must be known before any action is registered.
            DSParameter dsTBL_Parameter = ParameterEditInfo.ParameterTable.DSParameter;
            // If the enable parameter has no row in the table, the group stays hidden.
            DSParameter.TBL_ParameterInfoRow paramInfo = dsTBL_Parameter.SelectRow(addrInfo.Address);
            if (paramInfo == null)
            {
                return false;
            }

            // The edit value is parsed with the enable address's own data type, so hex or decimal
            // text is handled the same way the address defines it.
            string editValue = ValueSelector_EditValue(paramInfo);
            try
            {
                decimal val = AxisUtils.ParseNumericDataTypeValue(editValue, addrInfo);
                // Any value other than 0 enables the group, for example 1 or 2.
                UnUpdate = (val != FullCloseDisable);
            }
            catch
            {
                // An unparsable enable value is treated as disabled, so the panel hides rather
                // than throws.
                UnUpdate = false;
            }

            // True only when the shared check passed, a row exists and the parsed enable value is
            // nonzero; every other path returns false.
            return UnUpdate;
        }

        /// <summary>
        /// パラメータの編集コントロールの初期化処理を行います。
        /// </summary>
        /// <param name="addrInfo">パラメータのアドレス情報を指定します。</param>
        /// <param name="editCtrl">初期化対象のコントロールを指定します。</param>
        /// <param name="viewOnly">参照のみの場合は true。編集可能な場合は false。</param>
        /// <param name="linkClickHandler">アドレス情報の情報表示リンクが押された時のイベント ハンドラを指定します。アドレス情報を使用しない場合は null 参照(Visual Basic は Nothing)。</param>
        /// <param name="addSymbol">パラメータ名を設定しない場合は false。設定する場合は true。</param>
        private void initEditControl(ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol = false)
        {
            // 共通プロパティの値を設定
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);

            // 変更通知用のタグ情報を保存
            editCtrl.Tag = addrInfo;

            // アドレス情報が存在する場合、パラメータ名の設定
            if (addSymbol)
            {
                // No call in this panel passes true, so the parameter names stay as set in the
                // designer code.
                editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
            }
        }

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Every field below is created in InitializeComponent, and ApplyResources looks up its
        /// layout and text by the same name, so renaming a control also requires renaming its
        /// resource keys.
        /// </summary>
        private Panel dInformationPanel;
        private Label dExplainLabel;
        private PictureBox dDesignAmplifier;
        private StraightLineLabel dDesignLineEncoderBus;
        private PictureBox dDesignEncoder;
        private Label dFullCloseEncoderConnectCaption;
        /// <summary>
        /// Its text is replaced on each visible refresh by the connection method action; the
        /// designer value is shown only until then.
        /// </summary>
        private Label dFullCloseEncoderConnectValue;
        private Panel dFullCloseEncoderSettingPanel;
        /// <summary>
        /// Its Visible flag is set on every refresh from checkVisibleFullClose, so it is the switch
        /// that hides or shows all encoder editors at once.
        /// </summary>
        private CompactableContainer dFullCloseEncoderSettingContainer;
        private FrameRegionPanel dFullCloseEncoderSettingContent;
        private Panel dFCEncSet_ExternalEncPanel;
        /// <summary>
        /// Its visibility is driven only by the type code action, independent of the outer
        /// container.
        /// </summary>
        private Panel dFCEncSet_SerPlsEncPanel;
        /// <summary>
        /// This is the only editor marked IsHexData, which is why the type code action parses its
        /// text through the address info.
        /// </summary>
        private CtrlParameterFuncEdit dFCEncSet_Select_TypeCode;
        private CtrlParameterFuncEdit dFCEncSet_Select_Resolution;
        private CtrlParameterFuncEdit dFCEncSet_SerEnc_Resolution;
        private CtrlParameterFuncEdit dFCEncSet_PlsEnc_Polarity;
        private CtrlParameterFuncEdit dFCEncSet_SerEnc_Polarity;
        /// <summary>
        /// Holds no controls; it only takes space inside dFullCloseEncoderSettingPanel next to the
        /// settings container.
        /// </summary>
        private Panel dMarginPanel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this guard normally skips the
            // dispose; the child controls are not in components and are not released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs in every case, including when disposing is false, so the base
            // class always gets its own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFullCloseG1EtherCAT));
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
            this.dFullCloseEncoderSettingContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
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
            this.dFCEncSet_SerEnc_Polarity.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_SerEnc_Polarity.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_SerEnc_Polarity.LinkEnabled = true;
            this.dFCEncSet_SerEnc_Polarity.Name = "dFCEncSet_SerEnc_Polarity";
            this.dFCEncSet_SerEnc_Polarity.ParameterName = "[NotShow]Polarity for axes synchronization compensation position deviation";
            this.dFCEncSet_SerEnc_Polarity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_SerEnc_Polarity.RangeText = "";
            this.dFCEncSet_SerEnc_Polarity.ReadOnly = false;
            this.dFCEncSet_SerEnc_Polarity.Unit = "";
            this.dFCEncSet_SerEnc_Polarity.Value = null;
            this.dFCEncSet_SerEnc_Polarity.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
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
            this.dFCEncSet_PlsEnc_Polarity.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_PlsEnc_Polarity.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_PlsEnc_Polarity.LinkEnabled = true;
            this.dFCEncSet_PlsEnc_Polarity.Name = "dFCEncSet_PlsEnc_Polarity";
            this.dFCEncSet_PlsEnc_Polarity.ParameterName = "[NotShow]External Absolute Encoder Polarity Selection";
            this.dFCEncSet_PlsEnc_Polarity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_PlsEnc_Polarity.RangeText = "";
            this.dFCEncSet_PlsEnc_Polarity.ReadOnly = false;
            this.dFCEncSet_PlsEnc_Polarity.Unit = "";
            this.dFCEncSet_PlsEnc_Polarity.Value = null;
            this.dFCEncSet_PlsEnc_Polarity.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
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
            this.dFCEncSet_SerEnc_Resolution.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_SerEnc_Resolution.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_SerEnc_Resolution.LinkEnabled = true;
            this.dFCEncSet_SerEnc_Resolution.Name = "dFCEncSet_SerEnc_Resolution";
            this.dFCEncSet_SerEnc_Resolution.ParameterName = "[NotShow]External Absolute Encoder Multi Turn Count";
            this.dFCEncSet_SerEnc_Resolution.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_SerEnc_Resolution.RangeText = "";
            this.dFCEncSet_SerEnc_Resolution.ReadOnly = false;
            this.dFCEncSet_SerEnc_Resolution.Unit = "";
            this.dFCEncSet_SerEnc_Resolution.Value = null;
            this.dFCEncSet_SerEnc_Resolution.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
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
            this.dFCEncSet_Select_Resolution.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_Select_Resolution.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_Select_Resolution.LinkEnabled = true;
            this.dFCEncSet_Select_Resolution.Name = "dFCEncSet_Select_Resolution";
            this.dFCEncSet_Select_Resolution.ParameterName = "[NotShow]External encoder resolution";
            this.dFCEncSet_Select_Resolution.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_Select_Resolution.RangeText = "(500 - 134217728)";
            this.dFCEncSet_Select_Resolution.ReadOnly = false;
            this.dFCEncSet_Select_Resolution.Unit = "[P/R]";
            this.dFCEncSet_Select_Resolution.Value = null;
            this.dFCEncSet_Select_Resolution.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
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
            this.dFCEncSet_Select_TypeCode.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_Select_TypeCode.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dFCEncSet_Select_TypeCode.LinkEnabled = true;
            this.dFCEncSet_Select_TypeCode.Name = "dFCEncSet_Select_TypeCode";
            this.dFCEncSet_Select_TypeCode.ParameterName = "[NotShow]External Encoder Type Code";
            this.dFCEncSet_Select_TypeCode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dFCEncSet_Select_TypeCode.RangeText = "";
            this.dFCEncSet_Select_TypeCode.ReadOnly = false;
            this.dFCEncSet_Select_TypeCode.Unit = "";
            this.dFCEncSet_Select_TypeCode.Value = null;
            this.dFCEncSet_Select_TypeCode.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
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
            this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier_G1EtherCAT;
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
            this.dDesignLineEncoderBus.LineColor = System.Drawing.Color.FromArgb(55, 71, 81);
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
            // SystemFullCloseG1EtherCAT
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
            this.Name = "SystemFullCloseG1EtherCAT";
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

        #endregion
    }
}
