/*
 * Builds and refreshes a WinForms panel for editing analog torque command parameters for one axis:
 * three parameter rows for scaling, filter and dead band, plus an offset adjustment button, all
 * inside one collapsible container. OnRefreshEditor clears queued refresh actions and suspends
 * layout, then hands off to refreshGroupAnalogTorque. That method decides whether the section is
 * shown, shows or hides each row through setCommonFuncEditParameter, and sums the visible heights
 * into the container height. Each shown row is initialized from its AppAddrInfo, which is also
 * stored in the row's Tag. Link clicks on a row read that Tag back, so initialization must happen
 * before a link can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS02000.Properties;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	/// <summary>
	/// OperateTorquePanelG1EtherCAT の概要の説明です。
	/// </summary>
	[ToolboxItem(false)]
	internal class OperateTorquePanelG1EtherCAT : FuncPanelBase
	{
        /// <summary>
        /// Fixed part of the analog torque container height; every refresh starts its height sum
        /// from this value rather than from the current height.
        /// </summary>
        private const int BaseContainerHeight = 42;

		/// <summary>
		/// OperateTorquePanelG1EtherCAT の概要の説明です。
		/// </summary>
		public OperateTorquePanelG1EtherCAT(IParameterEditHost editorHost)
            : base(editorHost)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            //
            // InitializeComponent() 呼び出しの後に初期化処理を追加します。
            //
            
            // [Show All Expand]ボタンのハンドラ
            dShowAllExpand.Click += (s, a) => {
                // Expands every collapsible section of this panel.
                SetAllContainerExpandState(true);
            };

            // [Show All Collapse]ボタンのハンドラ
            dShowAllCollapse.Click += (s, a) => {
                // Counterpart of the expand handler; collapses every section.
                SetAllContainerExpandState(false);
            };

            // [Adjustment]ボタンのハンドラ
            dAnaTrqCmd_OffsetAdjustButton.Click += (s, a) => {
                // Opens the analog torque command offset adjustment under its localized function
                // name.
                LauchOffsetAdjust(SS04200.FrmSS04250.AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorque);
            };
        }

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization, and
            // only if the designer created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base cleanup runs in both cases and after the components, so child resources are
            // released first.
            base.Dispose(disposing);
        }

#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateTorquePanelG1EtherCAT));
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
            resources.ApplyResources(this.dAnalogTorqueCommandContainer, "dAnalogTorqueCommandContainer");
            this.dAnalogTorqueCommandContainer.BackgroundImage = null;
            // 
            // dAnalogTorqueCommandContainer.ContainerPanel
            // 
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
            resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustButton, "dAnaTrqCmd_OffsetAdjustButton");
            this.dAnaTrqCmd_OffsetAdjustButton.BackgroundImage = null;
            this.dAnaTrqCmd_OffsetAdjustButton.Font = null;
            this.dAnaTrqCmd_OffsetAdjustButton.Name = "dAnaTrqCmd_OffsetAdjustButton";
            this.dAnaTrqCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
            // 
            // dAnaTrqCmd_OffsetAdjustCaption
            // 
            resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustCaption, "dAnaTrqCmd_OffsetAdjustCaption");
            this.dAnaTrqCmd_OffsetAdjustCaption.AutoEllipsis = true;
            this.dAnaTrqCmd_OffsetAdjustCaption.Font = null;
            this.dAnaTrqCmd_OffsetAdjustCaption.Name = "dAnaTrqCmd_OffsetAdjustCaption";
            // 
            // dInformationPanel
            // 
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add(this.dShowControlPanel);
            this.dInformationPanel.Controls.Add(this.dExplainLabel);
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dShowControlPanel
            // 
            resources.ApplyResources(this.dShowControlPanel, "dShowControlPanel");
            this.dShowControlPanel.BackgroundImage = null;
            this.dShowControlPanel.Controls.Add(this.dShowAllCollapse);
            this.dShowControlPanel.Controls.Add(this.dShowAllExpand);
            this.dShowControlPanel.Font = null;
            this.dShowControlPanel.Name = "dShowControlPanel";
            // 
            // dShowAllCollapse
            // 
            resources.ApplyResources(this.dShowAllCollapse, "dShowAllCollapse");
            this.dShowAllCollapse.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllCollapse;
            this.dShowAllCollapse.FlatAppearance.BorderSize = 0;
            this.dShowAllCollapse.Font = null;
            this.dShowAllCollapse.Name = "dShowAllCollapse";
            this.dShowAllCollapse.UseVisualStyleBackColor = true;
            // 
            // dShowAllExpand
            // 
            resources.ApplyResources(this.dShowAllExpand, "dShowAllExpand");
            this.dShowAllExpand.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllExpand;
            this.dShowAllExpand.FlatAppearance.BorderSize = 0;
            this.dShowAllExpand.Font = null;
            this.dShowAllExpand.Name = "dShowAllExpand";
            this.dShowAllExpand.UseVisualStyleBackColor = true;
            // 
            // dExplainLabel
            // 
            resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
            this.dExplainLabel.Name = "dExplainLabel";
            // 
            // dMarginPanel
            // 
            resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
            this.dMarginPanel.BackgroundImage = null;
            this.dMarginPanel.Font = null;
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // dAnaTrqCmd_Title
            // 
            resources.ApplyResources(this.dAnaTrqCmd_Title, "dAnaTrqCmd_Title");
            this.dAnaTrqCmd_Title.AutoEllipsis = true;
            this.dAnaTrqCmd_Title.Name = "dAnaTrqCmd_Title";
            // 
            // dAnaTrqCmd_Scaling
            // 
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
            // dAnaTrqCmd_Filter
            // 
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
            // dAnaTrqCmd_DeadBand
            // 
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
            // OperateTorquePanelG1EtherCAT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dAnalogTorqueCommandContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateTorquePanelG1EtherCAT";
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

        #region コンポーネントツリー
        /// <summary>
        /// Designer container for non-control components; it can stay null, which is why Dispose
        /// checks it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        /// <summary>
        /// Collapsible section whose Height is overwritten by refreshGroupAnalogTorque on every
        /// refresh.
        /// </summary>
        private SetupSystem.SS00020.CompactableContainer dAnalogTorqueCommandContainer;
        private SetupSystem.SS00020.FrameRegionPanel dAnalogTorqueCommandContent;
        /// <summary>
        /// The designer names, units and limits on these three rows are placeholders; a row's name
        /// is replaced and its widths are reset whenever it is shown.
        /// </summary>
        private Parts.CtrlParameterFuncEdit dAnaTrqCmd_DeadBand;
        private Parts.CtrlParameterFuncEdit dAnaTrqCmd_Filter;
        private Parts.CtrlParameterFuncEdit dAnaTrqCmd_Scaling;
        /// <summary>
        /// Its height is added to the container whenever the section is shown, whether or not the
        /// button is enabled.
        /// </summary>
        private System.Windows.Forms.GroupBox dAnaTrqCmd_OffsetAdjustGroup;
        private System.Windows.Forms.Button dAnaTrqCmd_OffsetAdjustButton;
        private System.Windows.Forms.Label dAnaTrqCmd_OffsetAdjustCaption;
        private System.Windows.Forms.Label dAnaTrqCmd_Title;
        private System.Windows.Forms.Panel dMarginPanel;
        #endregion

        #region アドレス定義

        /// <summary>
        /// Keys looked up in ParameterEditInfo.AddressInfo, each to fill one row; they are also the
        /// keys of the visibility condition below.
        /// </summary>
        private static readonly AppAddrItem AddrItem_CmdScaling = new AppAddrItem("234", "001");

        private static readonly AppAddrItem AddrItem_CmdFilter = new AppAddrItem("234", "002");

        private static readonly AppAddrItem AddrItem_CmdDeadBand = new AppAddrItem("234", "003");


        /// <summary>
        /// Items checked to decide whether the whole analog torque section is shown; the value is
        /// the data type a given item must have, null meaning any type.
        /// </summary>
        private static readonly Dictionary<AppAddrItem, string> VisibleAnaTrqCmdCondition = new Dictionary<AppAddrItem, string>() {
            {AddrItem_CmdScaling, null },
            {AddrItem_CmdFilter, null },
            {AddrItem_CmdDeadBand, "10"},
        };
        #endregion

        #region 表示更新

        /// <summary>
        /// コントローラタイプをもとにエディタを更新します。 
        /// </summary>
        /// <remarks>
        /// OnRefreshEditor 継承オーバーライドメソッドです。PDF資料参照のこと。
        /// </remarks>
        protected override bool OnRefreshEditor()
        {
            // 再描画アクションキューをクリアします
            ClearRefreshAction();


            // 編集対象が存在しなければ何もしません
            if (ParameterEditInfo == null)
            {
                // Returns before any show, hide or resize, so controls keep whatever state the
                // last successful refresh left.
                return false;
            }

            // 新規項目登録時に、エディタ表示更新アクションを実行する
            ExecRefreshActionOnRegist = true;

            // Layout is suspended while controls are shown, hidden and resized, so the panel lays
            // out once at the end rather than after each change.
            using (var suspender = new LayoutSuspender(this))
            {
                // Accumulated with |=, so the result is true if any block reports itself visible;
                // with one block it equals that block's result.
                Boolean editorUpdated = false;

                // 各ブロックの更新に失敗した場合にスキップするため、
                // それぞれのメソッドの戻り値の扱い方が異なることに注意。

                // アナログトルク指令ブロック
                editorUpdated |= refreshGroupAnalogTorque();

                // Returning inside the using block still disposes the suspender, so layout resumes
                // before the caller sees the result.
                return editorUpdated;
            }
        }

        private bool refreshGroupAnalogTorque()
        {
            // The container height is rebuilt from scratch on each refresh: base header height
            // plus title, then each visible row and the offset group. For example, with a 20-pixel
            // title and three 25-pixel rows, 42 + 20 + 75 plus the group height.
            int heightHoriz = BaseContainerHeight + this.dAnaTrqCmd_Title.Height;

            // When this is false, every row keeps its previous Visible value, but only the base
            // and title height is applied.
            bool parentVisible = CheckVisibleGroupAnyControl(VisibleAnaTrqCmdCondition);
            if (parentVisible)
            {
                // 追加スケーリング
                Boolean visible = false;
                // The same flag is reused for each row, and each row's height counts only when
                // that row was actually shown.
                visible = setCommonFuncEditParameter(AddrItem_CmdScaling, this.dAnaTrqCmd_Scaling, null);
                if (visible)
                {
                    heightHoriz += this.dAnaTrqCmd_Scaling.Height;
                }

                // 追加フィルタ
                visible = setCommonFuncEditParameter(AddrItem_CmdFilter, this.dAnaTrqCmd_Filter, null);
                if (visible)
                {
                    heightHoriz += this.dAnaTrqCmd_Filter.Height;
                }

                // アナログ入力デッドバンド
                visible = setCommonFuncEditParameter(AddrItem_CmdDeadBand, this.dAnaTrqCmd_DeadBand, ParamDispDataType_Decimal);
                if (visible)
                {
                    heightHoriz += this.dAnaTrqCmd_DeadBand.Height;

                }

                // The axis may be null; the check below guards against it before any of its
                // members are read.
                var axis = ParameterEditInfo.Axis;
                // The offset adjustment is enabled only when an axis exists and supports both
                // automatic analog offset adjustment and integrated common offset adjustment; the
                // group is still counted in the height when the button is disabled.
                var enabled = axis != null
                    && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment
                    && axis.IsSupportIntegrateCommonOffsetAdjust;
                // Recomputed on every refresh, so switching to an axis without support disables a
                // button enabled earlier.
                this.dAnaTrqCmd_OffsetAdjustButton.Enabled = enabled;

                heightHoriz += this.dAnaTrqCmd_OffsetAdjustGroup.Height;
            }
            // Set even when the group is hidden, so the container collapses to base plus title
            // height instead of keeping the previous axis's size.
            this.dAnalogTorqueCommandContainer.Height = heightHoriz;

            // Reports whether the section qualified, not whether any row was shown, so it can be
            // true even when all three rows end up hidden.
            return parentVisible;
        }

        /// <summary>
        /// Shows settingCtrl only when the axis has addrInfoItem and it passes the optional data
        /// type check, and returns whether it was shown.
        /// </summary>
        private bool setCommonFuncEditParameter(AppAddrItem addrInfoItem, Parts.CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            var addrInfoList = ParameterEditInfo.AddressInfo;
            // A null result is treated as the item being absent for this axis.
            var addrInfo = addrInfoList.GetValue(addrInfoItem);

            Boolean visible = false;
            if (addrInfo != null)
            {
                // An empty or null checkDataType accepts any data type; otherwise the item is
                // shown only when its data type matches exactly, so dead band stays hidden if the
                // axis reports it with another type.
                if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType)
                {
                    // Called with editing allowed (viewOnly false) and with the name replacement
                    // turned on.
                    this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                    // OnRefreshEditor set ExecRefreshActionOnRegist before this point, so
                    // registering here also runs the editor refresh action for the new item.
                    RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
                    // Widths are chosen from VisibleParameter, so this runs after the control has
                    // been initialized from the address info.
                    setWidthForOperateTorquePanel(settingCtrl);
                    visible = true;
                }
            }
            // Visibility is always written, so a control shown for a previous axis is hidden again
            // when the current axis lacks the address or fails the type check.
            settingCtrl.Visible = visible;

            return visible;
        }

        /// <summary>
        /// Number and string rows share the same widths; table rows widen the value column and drop
        /// the unit column.
        /// </summary>
        private void setWidthForOperateTorquePanel(Parts.CtrlParameterFuncEdit settingCtrl)
        {
            // Totals are 250 + 150 + 80 = 480 pixels for number and string rows and 250 + 320 + 0
            // = 570 for tables, both within the 580 minimum width. These values replace the
            // designer's 120/250/85 whenever a row is shown.
            switch(settingCtrl.VisibleParameter)
            {
                case Parts.CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 320;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 0;
                    break;
                case Parts.CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
                case Parts.CtrlParameterFuncEdit.ParameterKind.String:
                default:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// Common setup shared by all three rows; the Tag set here is what
        /// commonFuncEditLinkClicked relies on.
        /// </summary>
        private void initEditControl(AppAddrInfo addrInfo, Parts.CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler,
            bool addSymbol)
        {
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // Overwritten on each refresh, so the link handler always sees the current axis's
            // address info.
            editCtrl.Tag = addrInfo;
            if (addSymbol)
            {
                // パラメータ名を変更するためのテキストを生成します。
                var paramInfo = GetParamInfo(addrInfo);
                // Replaces the designer's placeholder name with the caption built from the
                // parameter's information.
                editCtrl.ParameterName = GetParameterCaption(paramInfo);
            }
        }

        /// <summary>
        /// 各項目のLinkラベルをクリックした際のイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        void commonFuncEditLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A direct cast, so an event sender that is not a Control throws here.
            var ctrl = (Control)sender;
            // Goes up two parents because the sender is a link label nested inside the edit
            // control, and the edit control's Tag holds the AppAddrInfo set in initEditControl;
            // changing the control nesting breaks this lookup silently, since a null Tag just
            // skips the info display.
            var addrInfo = ctrl.Parent.Parent.Tag as AppAddrInfo;
            if (addrInfo != null)
            {
                // Parametersテーブルからパラメータ情報を取得する
                var paramInfo = GetParamInfo(addrInfo);

                // Only reached with a non-null address info, so a click on a row that was never
                // initialized shows nothing.
                ShowParameterInfo(paramInfo);
            }
        }

        #endregion
    }
}
