namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00020;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
    using CalvaVik.SetupSystem.SS02040;
    using CalvaVik.SetupSystem.SS04200;
    using CalvaVik.SetupSystem.SS02000.Properties;

    [System.ComponentModel.ToolboxItem(false)]
    class OperateTorquePanelG1Analog : FuncPanelBase
    {
        //************************************************
        //Constants
        //************************************************
        private const int BaseContainerHeight = 42;

        //************************************************
        // Event Handlers
        //************************************************
        public OperateTorquePanelG1Analog( IParameterEditHost editorHost )
            : base( editorHost )
        {
            this.InitializeComponent();

            //Setup Event Handler
            this.dShowAllExpand.Click += ( s, a ) => this.SetAllContainerExpandState( true );
            this.dShowAllCollapse.Click += ( s, a ) => this.SetAllContainerExpandState( false );
            this.dAnaTrqCmd_OffsetAdjustButton.Click += (s, a) => this.LauchOffsetAdjust(FrmSS04250.AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorque);
        }

        /// <summary>
        /// //共通機能編集コントロール リンクラベルのリンククリックイベントハンドラ<br />
        /// このメソッドの呼び出しはWindowオブジェクトが生成されている必要がある.<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cast to Control
            Control senderCtrl = (Control)sender;

            // Cast to 表示アイテム情報
            ApplicationAddressInfoManager.AppAddrInfo itemInfo = senderCtrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;

            // null ( Type Mismatch ) ならば抜ける
            if (itemInfo == null)
            {
                return;
            }

            // パラメータ情報の取得
            CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow paramInfo =
                this.GetParamInfo(itemInfo);

            // パラメータ情報の表示
            this.ShowParameterInfo(paramInfo);
        }

        protected override bool OnRefreshEditor()
        {
            // Clear Refresh Action
            // - 再描画アクションの初期化
            this.ClearRefreshAction();

            // Check Edit Object
            if (this.ParameterEditInfo == null)
            {
                return false;
            }

            //Refresh Start - Enable Regist Refresh Action
            this.ExecRefreshActionOnRegist = true;

            bool refresh = false;

            //NOTE: 画面描画更新の抑止を行うと全画面で0.1秒ほど画面が高速化する
            using (new LayoutSuspender(this))
            {
                refresh = false;

                //Refresh Analog Torque Command ( Group)
                refresh |= this.refreshGroupAnalogTorque();
            }

            return refresh;
        }

        /// <summary>
        /// Group - Analog Torque Command
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupAnalogTorque()
        {
            // Timming Control Height
            int containerHeight = BaseContainerHeight + this.dAnaTrqCmd_Title.Height;

            //コンテナを使用し、表示するコントロールがあるかを確認する
            bool visible = this.CheckVisibleGroupAnyControl(VisibleAnaTrqCmdCondition);

            // コンテナ内にコントロールが1つでも表示される場合
            if (visible)
            {
                bool isCtrlVisible = false;

                // ADD CMD SCALING
                isCtrlVisible = this.setCommonFuncEditParameter(AddrItem_CmdScaling, this.dAnaTrqCmd_Scaling, null);
                if (isCtrlVisible)
                {
                    containerHeight += this.dAnaTrqCmd_Scaling.Height;
                }

                // ADD CMD FILTER
                isCtrlVisible = this.setCommonFuncEditParameter(AddrItem_CmdFilter, this.dAnaTrqCmd_Filter, null);
                if (isCtrlVisible)
                {
                    containerHeight += this.dAnaTrqCmd_Filter.Height;
                }

                // ADD CMD DEAD BAND
                isCtrlVisible = this.setCommonFuncEditParameter(AddrItem_CmdDeadBand, this.dAnaTrqCmd_DeadBand, ParamDispDataType_Decimal);
                if (isCtrlVisible)
                {
                    containerHeight += this.dAnaTrqCmd_DeadBand.Height;
                }

                //オフセット自動調整ボタンに対応する
                AxisManager axis = this.ParameterEditInfo.Axis;
                bool supportOffsetAdjust = axis != null
                                            && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment
                                            && axis.IsSupportIntegrateCommonOffsetAdjust;
                this.dAnaTrqCmd_OffsetAdjustButton.Enabled = supportOffsetAdjust;

                //加算
                containerHeight += this.dAnaTrqCmd_OffsetAdjustGroup.Height;
            }

            //コンテナの設定をする
            this.dAnalogTorqueCommandContainer.Height = containerHeight;

            return visible;
        }

        /// <summary>
        /// 共通機能編集コントロールへのパラメータ情報の設定
        /// </summary>
        /// <param name="addrInfoItem"></param>
        /// <param name="settingCtrl"></param>
        /// <param name="checkDataType"></param>
        /// <returns></returns>
        private bool setCommonFuncEditParameter(ApplicationAddressInfoManager.AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            ApplicationAddressInfoManager addrInfoManager = this.ParameterEditInfo.AddressInfo;
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = addrInfoManager.GetValue( addrInfoItem );

            bool visible = false;
            if (addrInfo != null)
            {
                if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType)
                {
                    this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                    this.RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
                    this.setWidthForOperateTorquePanel(settingCtrl);
                    visible = true;
                }
            }

            settingCtrl.Visible = visible;
            return visible;
        }

        /// <summary>
        /// 出力調整パネルにおいてのType別横幅の設定
        /// </summary>
        /// <param name="settingCtrl"></param>
        private void setWidthForOperateTorquePanel(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit settingCtrl)
        {
            switch (settingCtrl.VisibleParameter)
            {
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 320;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 0;
                    break;
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
                case CtrlParameterFuncEdit.ParameterKind.String:
                default:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// 共通機能編集コントロールのEditControlプロパティに設定処理を行います
        /// </summary>
        /// <param name="addrInfo">アドレス情報</param>
        /// <param name="editCtrl">共通機能編集コントロール</param>
        /// <param name="viewOnly">読み取り専用</param>
        /// <param name="linkClickHandler">リンククリックのイベントハンドラ</param>
        /// <param name="addSymbol">シンボル情報付加の有無</param>
        private void initEditControl(ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl
                                    , bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            // 共通機能編集コントロールのパラメータ情報以下の初期化処理が条件次第で行います
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);

            // 引数の情報をコントロールのTagに格納
            editCtrl.Tag = addrInfo;

            if (addSymbol == true)
            {
                editCtrl.ParameterName = this.GetParameterCaption(this.GetParamInfo(addrInfo));
            }
        }

        /// <summary>
        /// Overrides base Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateTorquePanelG1Analog));
            this.dAnalogTorqueCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dAnalogTorqueCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dAnaTrqCmd_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
            this.dAnaTrqCmd_OffsetAdjustButton = new System.Windows.Forms.Button();
            this.dAnaTrqCmd_OffsetAdjustCaption = new System.Windows.Forms.Label();
            this.dAnaTrqCmd_DeadBand = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dAnaTrqCmd_Filter = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dAnaTrqCmd_Scaling = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dAnaTrqCmd_Title = new System.Windows.Forms.Label();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dAnalogTorqueCommandContainer)).BeginInit();
            this.dAnalogTorqueCommandContainer.ContainerPanel.SuspendLayout();
            this.dAnalogTorqueCommandContainer.SuspendLayout();
            this.dAnalogTorqueCommandContent.SuspendLayout();
            this.dAnaTrqCmd_OffsetAdjustGroup.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dAnalogTorqueCommandContainer
            // 
            this.dAnalogTorqueCommandContainer.AccessibleDescription = null;
            this.dAnalogTorqueCommandContainer.AccessibleName = null;
            resources.ApplyResources(this.dAnalogTorqueCommandContainer, "dAnalogTorqueCommandContainer");
            this.dAnalogTorqueCommandContainer.BackgroundImage = null;
            this.dAnalogTorqueCommandContainer.ContainerPanel.AccessibleDescription = null;
            this.dAnalogTorqueCommandContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dAnalogTorqueCommandContainer.ContainerPanel, "dAnalogTorqueCommandContainer.ContainerPanel");
            this.dAnalogTorqueCommandContainer.ContainerPanel.BackgroundImage = null;
            this.dAnalogTorqueCommandContainer.ContainerPanel.Controls.Add(this.dAnalogTorqueCommandContent);
            this.dAnalogTorqueCommandContainer.ContainerPanel.Font = null;
            this.dAnalogTorqueCommandContainer.Font = null;
            this.dAnalogTorqueCommandContainer.FullHeight = 220;
            this.dAnalogTorqueCommandContainer.FullSize = new System.Drawing.Size(600, 220);
            this.dAnalogTorqueCommandContainer.FullWidth = 600;
            this.dAnalogTorqueCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dAnalogTorqueCommandContainer.HeaderBackGradient = true;
            this.dAnalogTorqueCommandContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dAnalogTorqueCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dAnalogTorqueCommandContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dAnalogTorqueCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dAnalogTorqueCommandContainer.Name = "dAnalogTorqueCommandContainer";
            // 
            // dAnalogTorqueCommandContent
            // 
            this.dAnalogTorqueCommandContent.AccessibleDescription = null;
            this.dAnalogTorqueCommandContent.AccessibleName = null;
            resources.ApplyResources(this.dAnalogTorqueCommandContent, "dAnalogTorqueCommandContent");
            this.dAnalogTorqueCommandContent.BackgroundImage = null;
            this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_OffsetAdjustGroup);
            this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_DeadBand);
            this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_Filter);
            this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_Scaling);
            this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_Title);
            this.dAnalogTorqueCommandContent.Font = null;
            this.dAnalogTorqueCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dAnalogTorqueCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dAnalogTorqueCommandContent.FrameWidth = 4;
            this.dAnalogTorqueCommandContent.Name = "dAnalogTorqueCommandContent";
            this.dAnalogTorqueCommandContent.TitleText = null;
            // 
            // dAnaTrqCmd_OffsetAdjustGroup
            // 
            this.dAnaTrqCmd_OffsetAdjustGroup.AccessibleDescription = null;
            this.dAnaTrqCmd_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustGroup, "dAnaTrqCmd_OffsetAdjustGroup");
            this.dAnaTrqCmd_OffsetAdjustGroup.BackgroundImage = null;
            this.dAnaTrqCmd_OffsetAdjustGroup.Controls.Add(this.dAnaTrqCmd_OffsetAdjustButton);
            this.dAnaTrqCmd_OffsetAdjustGroup.Controls.Add(this.dAnaTrqCmd_OffsetAdjustCaption);
            this.dAnaTrqCmd_OffsetAdjustGroup.Font = null;
            this.dAnaTrqCmd_OffsetAdjustGroup.MinimumSize = new System.Drawing.Size(580, 78);
            this.dAnaTrqCmd_OffsetAdjustGroup.Name = "dAnaTrqCmd_OffsetAdjustGroup";
            this.dAnaTrqCmd_OffsetAdjustGroup.TabStop = false;
            // 
            // dAnaTrqCmd_OffsetAdjustButton
            // 
            this.dAnaTrqCmd_OffsetAdjustButton.AccessibleDescription = null;
            this.dAnaTrqCmd_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustButton, "dAnaTrqCmd_OffsetAdjustButton");
            this.dAnaTrqCmd_OffsetAdjustButton.BackgroundImage = null;
            this.dAnaTrqCmd_OffsetAdjustButton.Font = null;
            this.dAnaTrqCmd_OffsetAdjustButton.Name = "dAnaTrqCmd_OffsetAdjustButton";
            this.dAnaTrqCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
            // 
            // dAnaTrqCmd_OffsetAdjustCaption
            // 
            this.dAnaTrqCmd_OffsetAdjustCaption.AccessibleDescription = null;
            this.dAnaTrqCmd_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustCaption, "dAnaTrqCmd_OffsetAdjustCaption");
            this.dAnaTrqCmd_OffsetAdjustCaption.AutoEllipsis = true;
            this.dAnaTrqCmd_OffsetAdjustCaption.Font = null;
            this.dAnaTrqCmd_OffsetAdjustCaption.Name = "dAnaTrqCmd_OffsetAdjustCaption";
            // 
            // dAnaTrqCmd_DeadBand
            // 
            this.dAnaTrqCmd_DeadBand.AccessibleDescription = null;
            this.dAnaTrqCmd_DeadBand.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_DeadBand, "dAnaTrqCmd_DeadBand");
            this.dAnaTrqCmd_DeadBand.BackgroundImage = null;
            this.dAnaTrqCmd_DeadBand.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dAnaTrqCmd_DeadBand.DecimalPlaces = 0;
            this.dAnaTrqCmd_DeadBand.Font = null;
            this.dAnaTrqCmd_DeadBand.IsHexData = false;
            this.dAnaTrqCmd_DeadBand.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_DeadBand.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_DeadBand.LinkEnabled = true;
            this.dAnaTrqCmd_DeadBand.MinimumSize = new System.Drawing.Size(580, 0);
            this.dAnaTrqCmd_DeadBand.Name = "dAnaTrqCmd_DeadBand";
            this.dAnaTrqCmd_DeadBand.ParameterName = "[Not Show] Analog Torque Cmd Input Dead Band";
            this.dAnaTrqCmd_DeadBand.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dAnaTrqCmd_DeadBand.RangeText = "(Min - Max)";
            this.dAnaTrqCmd_DeadBand.ReadOnly = false;
            this.dAnaTrqCmd_DeadBand.Unit = "[Pulse]";
            this.dAnaTrqCmd_DeadBand.Value = null;
            this.dAnaTrqCmd_DeadBand.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dAnaTrqCmd_DeadBand.WidthParameterName = 250;
            this.dAnaTrqCmd_DeadBand.WidthUnit = 85;
            this.dAnaTrqCmd_DeadBand.WidthValue = 120;
            // 
            // dAnaTrqCmd_Filter
            // 
            this.dAnaTrqCmd_Filter.AccessibleDescription = null;
            this.dAnaTrqCmd_Filter.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_Filter, "dAnaTrqCmd_Filter");
            this.dAnaTrqCmd_Filter.BackgroundImage = null;
            this.dAnaTrqCmd_Filter.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dAnaTrqCmd_Filter.DecimalPlaces = 0;
            this.dAnaTrqCmd_Filter.Font = null;
            this.dAnaTrqCmd_Filter.IsHexData = false;
            this.dAnaTrqCmd_Filter.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_Filter.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_Filter.LinkEnabled = true;
            this.dAnaTrqCmd_Filter.MinimumSize = new System.Drawing.Size(580, 0);
            this.dAnaTrqCmd_Filter.Name = "dAnaTrqCmd_Filter";
            this.dAnaTrqCmd_Filter.ParameterName = "[Not Show] Analog Torque Cmd Add Filter";
            this.dAnaTrqCmd_Filter.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dAnaTrqCmd_Filter.RangeText = "(Min - Max)";
            this.dAnaTrqCmd_Filter.ReadOnly = false;
            this.dAnaTrqCmd_Filter.Unit = "[Pulse]";
            this.dAnaTrqCmd_Filter.Value = null;
            this.dAnaTrqCmd_Filter.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dAnaTrqCmd_Filter.WidthParameterName = 250;
            this.dAnaTrqCmd_Filter.WidthUnit = 85;
            this.dAnaTrqCmd_Filter.WidthValue = 120;
            // 
            // dAnaTrqCmd_Scaling
            // 
            this.dAnaTrqCmd_Scaling.AccessibleDescription = null;
            this.dAnaTrqCmd_Scaling.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_Scaling, "dAnaTrqCmd_Scaling");
            this.dAnaTrqCmd_Scaling.BackgroundImage = null;
            this.dAnaTrqCmd_Scaling.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dAnaTrqCmd_Scaling.DecimalPlaces = 0;
            this.dAnaTrqCmd_Scaling.Font = null;
            this.dAnaTrqCmd_Scaling.IsHexData = false;
            this.dAnaTrqCmd_Scaling.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_Scaling.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dAnaTrqCmd_Scaling.LinkEnabled = true;
            this.dAnaTrqCmd_Scaling.MinimumSize = new System.Drawing.Size(580, 0);
            this.dAnaTrqCmd_Scaling.Name = "dAnaTrqCmd_Scaling";
            this.dAnaTrqCmd_Scaling.ParameterName = "[Not Show] Analog Torque Add Cmd Scaling";
            this.dAnaTrqCmd_Scaling.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dAnaTrqCmd_Scaling.RangeText = "(Min - Max)";
            this.dAnaTrqCmd_Scaling.ReadOnly = false;
            this.dAnaTrqCmd_Scaling.Unit = "[Pulse]";
            this.dAnaTrqCmd_Scaling.Value = null;
            this.dAnaTrqCmd_Scaling.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dAnaTrqCmd_Scaling.WidthParameterName = 250;
            this.dAnaTrqCmd_Scaling.WidthUnit = 85;
            this.dAnaTrqCmd_Scaling.WidthValue = 120;
            // 
            // dAnaTrqCmd_Title
            // 
            this.dAnaTrqCmd_Title.AccessibleDescription = null;
            this.dAnaTrqCmd_Title.AccessibleName = null;
            resources.ApplyResources(this.dAnaTrqCmd_Title, "dAnaTrqCmd_Title");
            this.dAnaTrqCmd_Title.AutoEllipsis = true;
            this.dAnaTrqCmd_Title.Name = "dAnaTrqCmd_Title";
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
            // OperateTorquePanelG1Analog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dAnalogTorqueCommandContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateTorquePanelG1Analog";
            this.dAnalogTorqueCommandContainer.ContainerPanel.ResumeLayout(false);
            this.dAnalogTorqueCommandContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAnalogTorqueCommandContainer)).EndInit();
            this.dAnalogTorqueCommandContainer.ResumeLayout(false);
            this.dAnalogTorqueCommandContent.ResumeLayout(false);
            this.dAnalogTorqueCommandContent.PerformLayout();
            this.dAnaTrqCmd_OffsetAdjustGroup.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        //************************************************
        //Member Variables
        //************************************************
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>説明領域パネル</summary>
        private System.Windows.Forms.Panel dInformationPanel;
        /// <summary>全最小化/最大化ボタンパネル</summary>
        private System.Windows.Forms.Panel dShowControlPanel;
        /// <summary>全て縮小ボタン</summary>
        private System.Windows.Forms.Button dShowAllCollapse;
        /// <summary>全て拡大ボタン</summary>
        private System.Windows.Forms.Button dShowAllExpand;
        /// <summary>機能説明ラベル</summary>
        private System.Windows.Forms.Label dExplainLabel;

        /// <summary>アナログトルク指令グループコンテナ</summary>
        private CompactableContainer dAnalogTorqueCommandContainer;
        private FrameRegionPanel dAnalogTorqueCommandContent;
        /// <summary>アナログトルク指令不感帯設定</summary>
        private CtrlParameterFuncEdit dAnaTrqCmd_DeadBand;
        /// <summary>アナログトルク指令フィルタ設定</summary>
        private CtrlParameterFuncEdit dAnaTrqCmd_Filter;
        /// <summary>アナログトルク指令設定</summary>
        private CtrlParameterFuncEdit dAnaTrqCmd_Scaling;
        /// <summary>オフセット自動調整グループ枠</summary>
        private System.Windows.Forms.GroupBox dAnaTrqCmd_OffsetAdjustGroup;
        /// <summary>オフセット自動調整ボタン</summary>
        private System.Windows.Forms.Button dAnaTrqCmd_OffsetAdjustButton;
        /// <summary>オフセット自動調整説明ラベル</summary>
        private System.Windows.Forms.Label dAnaTrqCmd_OffsetAdjustCaption;

        /// <summary>アナログトルク指令グループタイトル</summary>
        private System.Windows.Forms.Label dAnaTrqCmd_Title;

        private System.Windows.Forms.Panel dMarginPanel;

        //************************************************
        //Member Structures
        //************************************************

        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdScaling =
            new ApplicationAddressInfoManager.AppAddrItem("234", "001");

        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdFilter =
            new ApplicationAddressInfoManager.AppAddrItem("234", "002");

        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdDeadBand =
            new ApplicationAddressInfoManager.AppAddrItem("234", "003");

        /// <summary>
        /// アナログトルク指令入力グループ表示条件
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleAnaTrqCmdCondition =
            new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
            {
                //Key:AddrItem_CmdScaling     Value:条件無し
                { AddrItem_CmdScaling, null }

                //Key:AddrItem_CmdFilter      Value:条件無し
                , { AddrItem_CmdFilter, null }
      
                //Key:AddrItem_CmdDeadBand    Value:10
                , { AddrItem_CmdDeadBand, "10" }

            };
    }
}
