namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	public partial class TabModelCtrl
	{
		#region Designer 生成のコード
		
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabModelCtrl));
			this.dModelCtrlTopExplain = new System.Windows.Forms.Label();
			this.dModelCtrlSourceSelectPanel = new System.Windows.Forms.Panel();
			this.dModelCtrlSrcSpecifyLoadReso = new System.Windows.Forms.Button();
			this.dModelCtrlSrcSelSpecify = new System.Windows.Forms.RadioButton();
			this.dModelCtrlSrcSelCursor = new System.Windows.Forms.RadioButton();
			this.dModelCtrlSourceValueGroup = new System.Windows.Forms.GroupBox();
			this.dModelCtrlSourceValuePanel2 = new System.Windows.Forms.Panel();
			this.dModelCtrlSrcValNumber2 = new System.Windows.Forms.NumericUpDown();
			this.dModelCtrlSrcValCursor2 = new System.Windows.Forms.Label();
			this.dModelCtrlSrcValUnit2 = new System.Windows.Forms.Label();
			this.dModelCtrlSrcValName2 = new System.Windows.Forms.Label();
			this.dModelCtrlSourceValuePanel1 = new System.Windows.Forms.Panel();
			this.dModelCtrlSrcValNumber1 = new System.Windows.Forms.NumericUpDown();
			this.dModelCtrlSrcValCursor1 = new System.Windows.Forms.Label();
			this.dModelCtrlSrcValUnit1 = new System.Windows.Forms.Label();
			this.dModelCtrlSrcValName1 = new System.Windows.Forms.Label();
			this.dModelCtrlAttentionPanel = new System.Windows.Forms.Panel();
			this.dModelCtrlAttentionMessage = new System.Windows.Forms.Label();
			this.dModelCtrlConditionExplain = new System.Windows.Forms.Label();
			this.dModelCtrlWritePanel = new System.Windows.Forms.Panel();
			this.dModelCtrlWriteButton = new System.Windows.Forms.Button();
			this.dModelCtrlPresentValueGroup = new System.Windows.Forms.GroupBox();
			this.dModelCtrlPresentValuePanel2 = new System.Windows.Forms.Panel();
			this.dModelCtrlPresentValueNumber2 = new System.Windows.Forms.TextBox();
			this.dModelCtrlPresentValueUnit2 = new System.Windows.Forms.Label();
			this.dModelCtrlPresentValueName2 = new System.Windows.Forms.Label();
			this.dModelCtrlPresentValuePanel1 = new System.Windows.Forms.Panel();
			this.dModelCtrlPresentValueNumber1 = new System.Windows.Forms.TextBox();
			this.dModelCtrlPresentValueUnit1 = new System.Windows.Forms.Label();
			this.dModelCtrlPresentValueName1 = new System.Windows.Forms.Label();
			this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dModelCtrlSourceSelectPanel.SuspendLayout();
			this.dModelCtrlSourceValueGroup.SuspendLayout();
			this.dModelCtrlSourceValuePanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelCtrlSrcValNumber2)).BeginInit();
			this.dModelCtrlSourceValuePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelCtrlSrcValNumber1)).BeginInit();
			this.dModelCtrlAttentionPanel.SuspendLayout();
			this.dModelCtrlWritePanel.SuspendLayout();
			this.dModelCtrlPresentValueGroup.SuspendLayout();
			this.dModelCtrlPresentValuePanel2.SuspendLayout();
			this.dModelCtrlPresentValuePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dModelCtrlTopExplain
			// 
			this.dModelCtrlTopExplain.AccessibleDescription = null;
			this.dModelCtrlTopExplain.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlTopExplain, "dModelCtrlTopExplain");
			this.dModelCtrlTopExplain.AutoEllipsis = true;
			this.dModelCtrlTopExplain.Font = null;
			this.dModelCtrlTopExplain.Name = "dModelCtrlTopExplain";
			this.dToolTip.SetToolTip(this.dModelCtrlTopExplain, resources.GetString("dModelCtrlTopExplain.ToolTip"));
			// 
			// dModelCtrlSourceSelectPanel
			// 
			this.dModelCtrlSourceSelectPanel.AccessibleDescription = null;
			this.dModelCtrlSourceSelectPanel.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSourceSelectPanel, "dModelCtrlSourceSelectPanel");
			this.dModelCtrlSourceSelectPanel.BackgroundImage = null;
			this.dModelCtrlSourceSelectPanel.Controls.Add(this.dModelCtrlSrcSpecifyLoadReso);
			this.dModelCtrlSourceSelectPanel.Controls.Add(this.dModelCtrlSrcSelSpecify);
			this.dModelCtrlSourceSelectPanel.Controls.Add(this.dModelCtrlSrcSelCursor);
			this.dModelCtrlSourceSelectPanel.Font = null;
			this.dModelCtrlSourceSelectPanel.Name = "dModelCtrlSourceSelectPanel";
			this.dToolTip.SetToolTip(this.dModelCtrlSourceSelectPanel, resources.GetString("dModelCtrlSourceSelectPanel.ToolTip"));
			// 
			// dModelCtrlSrcSpecifyLoadReso
			// 
			this.dModelCtrlSrcSpecifyLoadReso.AccessibleDescription = null;
			this.dModelCtrlSrcSpecifyLoadReso.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcSpecifyLoadReso, "dModelCtrlSrcSpecifyLoadReso");
			this.dModelCtrlSrcSpecifyLoadReso.BackgroundImage = null;
			this.dModelCtrlSrcSpecifyLoadReso.Font = null;
			this.dModelCtrlSrcSpecifyLoadReso.Name = "dModelCtrlSrcSpecifyLoadReso";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcSpecifyLoadReso, resources.GetString("dModelCtrlSrcSpecifyLoadReso.ToolTip"));
			this.dModelCtrlSrcSpecifyLoadReso.UseVisualStyleBackColor = true;
			// 
			// dModelCtrlSrcSelSpecify
			// 
			this.dModelCtrlSrcSelSpecify.AccessibleDescription = null;
			this.dModelCtrlSrcSelSpecify.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcSelSpecify, "dModelCtrlSrcSelSpecify");
			this.dModelCtrlSrcSelSpecify.BackgroundImage = null;
			this.dModelCtrlSrcSelSpecify.Font = null;
			this.dModelCtrlSrcSelSpecify.Name = "dModelCtrlSrcSelSpecify";
			this.dModelCtrlSrcSelSpecify.TabStop = true;
			this.dToolTip.SetToolTip(this.dModelCtrlSrcSelSpecify, resources.GetString("dModelCtrlSrcSelSpecify.ToolTip"));
			this.dModelCtrlSrcSelSpecify.UseVisualStyleBackColor = true;
			// 
			// dModelCtrlSrcSelCursor
			// 
			this.dModelCtrlSrcSelCursor.AccessibleDescription = null;
			this.dModelCtrlSrcSelCursor.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcSelCursor, "dModelCtrlSrcSelCursor");
			this.dModelCtrlSrcSelCursor.BackgroundImage = null;
			this.dModelCtrlSrcSelCursor.Font = null;
			this.dModelCtrlSrcSelCursor.Name = "dModelCtrlSrcSelCursor";
			this.dModelCtrlSrcSelCursor.TabStop = true;
			this.dToolTip.SetToolTip(this.dModelCtrlSrcSelCursor, resources.GetString("dModelCtrlSrcSelCursor.ToolTip"));
			this.dModelCtrlSrcSelCursor.UseVisualStyleBackColor = true;
			// 
			// dModelCtrlSourceValueGroup
			// 
			this.dModelCtrlSourceValueGroup.AccessibleDescription = null;
			this.dModelCtrlSourceValueGroup.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSourceValueGroup, "dModelCtrlSourceValueGroup");
			this.dModelCtrlSourceValueGroup.BackgroundImage = null;
			this.dModelCtrlSourceValueGroup.Controls.Add(this.dModelCtrlSourceValuePanel2);
			this.dModelCtrlSourceValueGroup.Controls.Add(this.dModelCtrlSourceValuePanel1);
			this.dModelCtrlSourceValueGroup.Font = null;
			this.dModelCtrlSourceValueGroup.Name = "dModelCtrlSourceValueGroup";
			this.dModelCtrlSourceValueGroup.TabStop = false;
			this.dToolTip.SetToolTip(this.dModelCtrlSourceValueGroup, resources.GetString("dModelCtrlSourceValueGroup.ToolTip"));
			// 
			// dModelCtrlSourceValuePanel2
			// 
			this.dModelCtrlSourceValuePanel2.AccessibleDescription = null;
			this.dModelCtrlSourceValuePanel2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSourceValuePanel2, "dModelCtrlSourceValuePanel2");
			this.dModelCtrlSourceValuePanel2.BackgroundImage = null;
			this.dModelCtrlSourceValuePanel2.Controls.Add(this.dModelCtrlSrcValNumber2);
			this.dModelCtrlSourceValuePanel2.Controls.Add(this.dModelCtrlSrcValCursor2);
			this.dModelCtrlSourceValuePanel2.Controls.Add(this.dModelCtrlSrcValUnit2);
			this.dModelCtrlSourceValuePanel2.Controls.Add(this.dModelCtrlSrcValName2);
			this.dModelCtrlSourceValuePanel2.Font = null;
			this.dModelCtrlSourceValuePanel2.Name = "dModelCtrlSourceValuePanel2";
			this.dToolTip.SetToolTip(this.dModelCtrlSourceValuePanel2, resources.GetString("dModelCtrlSourceValuePanel2.ToolTip"));
			// 
			// dModelCtrlSrcValNumber2
			// 
			this.dModelCtrlSrcValNumber2.AccessibleDescription = null;
			this.dModelCtrlSrcValNumber2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValNumber2, "dModelCtrlSrcValNumber2");
			this.dModelCtrlSrcValNumber2.DecimalPlaces = 1;
			this.dModelCtrlSrcValNumber2.Font = null;
			this.dModelCtrlSrcValNumber2.Name = "dModelCtrlSrcValNumber2";
			this.dModelCtrlSrcValNumber2.ReadOnly = true;
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValNumber2, resources.GetString("dModelCtrlSrcValNumber2.ToolTip"));
			this.dModelCtrlSrcValNumber2.Value = new decimal(new int[] {
            800,
            0,
            0,
            65536});
			// 
			// dModelCtrlSrcValCursor2
			// 
			this.dModelCtrlSrcValCursor2.AccessibleDescription = null;
			this.dModelCtrlSrcValCursor2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValCursor2, "dModelCtrlSrcValCursor2");
			this.dModelCtrlSrcValCursor2.Font = null;
			this.dModelCtrlSrcValCursor2.Name = "dModelCtrlSrcValCursor2";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValCursor2, resources.GetString("dModelCtrlSrcValCursor2.ToolTip"));
			// 
			// dModelCtrlSrcValUnit2
			// 
			this.dModelCtrlSrcValUnit2.AccessibleDescription = null;
			this.dModelCtrlSrcValUnit2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValUnit2, "dModelCtrlSrcValUnit2");
			this.dModelCtrlSrcValUnit2.Font = null;
			this.dModelCtrlSrcValUnit2.Name = "dModelCtrlSrcValUnit2";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValUnit2, resources.GetString("dModelCtrlSrcValUnit2.ToolTip"));
			// 
			// dModelCtrlSrcValName2
			// 
			this.dModelCtrlSrcValName2.AccessibleDescription = null;
			this.dModelCtrlSrcValName2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValName2, "dModelCtrlSrcValName2");
			this.dModelCtrlSrcValName2.AutoEllipsis = true;
			this.dModelCtrlSrcValName2.Font = null;
			this.dModelCtrlSrcValName2.Name = "dModelCtrlSrcValName2";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValName2, resources.GetString("dModelCtrlSrcValName2.ToolTip"));
			// 
			// dModelCtrlSourceValuePanel1
			// 
			this.dModelCtrlSourceValuePanel1.AccessibleDescription = null;
			this.dModelCtrlSourceValuePanel1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSourceValuePanel1, "dModelCtrlSourceValuePanel1");
			this.dModelCtrlSourceValuePanel1.BackgroundImage = null;
			this.dModelCtrlSourceValuePanel1.Controls.Add(this.dModelCtrlSrcValNumber1);
			this.dModelCtrlSourceValuePanel1.Controls.Add(this.dModelCtrlSrcValCursor1);
			this.dModelCtrlSourceValuePanel1.Controls.Add(this.dModelCtrlSrcValUnit1);
			this.dModelCtrlSourceValuePanel1.Controls.Add(this.dModelCtrlSrcValName1);
			this.dModelCtrlSourceValuePanel1.Font = null;
			this.dModelCtrlSourceValuePanel1.Name = "dModelCtrlSourceValuePanel1";
			this.dToolTip.SetToolTip(this.dModelCtrlSourceValuePanel1, resources.GetString("dModelCtrlSourceValuePanel1.ToolTip"));
			// 
			// dModelCtrlSrcValNumber1
			// 
			this.dModelCtrlSrcValNumber1.AccessibleDescription = null;
			this.dModelCtrlSrcValNumber1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValNumber1, "dModelCtrlSrcValNumber1");
			this.dModelCtrlSrcValNumber1.DecimalPlaces = 1;
			this.dModelCtrlSrcValNumber1.Font = null;
			this.dModelCtrlSrcValNumber1.Name = "dModelCtrlSrcValNumber1";
			this.dModelCtrlSrcValNumber1.ReadOnly = true;
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValNumber1, resources.GetString("dModelCtrlSrcValNumber1.ToolTip"));
			this.dModelCtrlSrcValNumber1.Value = new decimal(new int[] {
            800,
            0,
            0,
            65536});
			// 
			// dModelCtrlSrcValCursor1
			// 
			this.dModelCtrlSrcValCursor1.AccessibleDescription = null;
			this.dModelCtrlSrcValCursor1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValCursor1, "dModelCtrlSrcValCursor1");
			this.dModelCtrlSrcValCursor1.Font = null;
			this.dModelCtrlSrcValCursor1.Name = "dModelCtrlSrcValCursor1";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValCursor1, resources.GetString("dModelCtrlSrcValCursor1.ToolTip"));
			// 
			// dModelCtrlSrcValUnit1
			// 
			this.dModelCtrlSrcValUnit1.AccessibleDescription = null;
			this.dModelCtrlSrcValUnit1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValUnit1, "dModelCtrlSrcValUnit1");
			this.dModelCtrlSrcValUnit1.Font = null;
			this.dModelCtrlSrcValUnit1.Name = "dModelCtrlSrcValUnit1";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValUnit1, resources.GetString("dModelCtrlSrcValUnit1.ToolTip"));
			// 
			// dModelCtrlSrcValName1
			// 
			this.dModelCtrlSrcValName1.AccessibleDescription = null;
			this.dModelCtrlSrcValName1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlSrcValName1, "dModelCtrlSrcValName1");
			this.dModelCtrlSrcValName1.AutoEllipsis = true;
			this.dModelCtrlSrcValName1.Font = null;
			this.dModelCtrlSrcValName1.Name = "dModelCtrlSrcValName1";
			this.dToolTip.SetToolTip(this.dModelCtrlSrcValName1, resources.GetString("dModelCtrlSrcValName1.ToolTip"));
			// 
			// dModelCtrlAttentionPanel
			// 
			this.dModelCtrlAttentionPanel.AccessibleDescription = null;
			this.dModelCtrlAttentionPanel.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlAttentionPanel, "dModelCtrlAttentionPanel");
			this.dModelCtrlAttentionPanel.BackgroundImage = null;
			this.dModelCtrlAttentionPanel.Controls.Add(this.dModelCtrlAttentionMessage);
			this.dModelCtrlAttentionPanel.Font = null;
			this.dModelCtrlAttentionPanel.Name = "dModelCtrlAttentionPanel";
			this.dToolTip.SetToolTip(this.dModelCtrlAttentionPanel, resources.GetString("dModelCtrlAttentionPanel.ToolTip"));
			// 
			// dModelCtrlAttentionMessage
			// 
			this.dModelCtrlAttentionMessage.AccessibleDescription = null;
			this.dModelCtrlAttentionMessage.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlAttentionMessage, "dModelCtrlAttentionMessage");
			this.dModelCtrlAttentionMessage.AutoEllipsis = true;
			this.dModelCtrlAttentionMessage.Font = null;
			this.dModelCtrlAttentionMessage.ForeColor = System.Drawing.Color.Red;
			this.dModelCtrlAttentionMessage.Name = "dModelCtrlAttentionMessage";
			this.dToolTip.SetToolTip(this.dModelCtrlAttentionMessage, resources.GetString("dModelCtrlAttentionMessage.ToolTip"));
			// 
			// dModelCtrlConditionExplain
			// 
			this.dModelCtrlConditionExplain.AccessibleDescription = null;
			this.dModelCtrlConditionExplain.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlConditionExplain, "dModelCtrlConditionExplain");
			this.dModelCtrlConditionExplain.AutoEllipsis = true;
			this.dModelCtrlConditionExplain.Font = null;
			this.dModelCtrlConditionExplain.Name = "dModelCtrlConditionExplain";
			this.dToolTip.SetToolTip(this.dModelCtrlConditionExplain, resources.GetString("dModelCtrlConditionExplain.ToolTip"));
			// 
			// dModelCtrlWritePanel
			// 
			this.dModelCtrlWritePanel.AccessibleDescription = null;
			this.dModelCtrlWritePanel.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlWritePanel, "dModelCtrlWritePanel");
			this.dModelCtrlWritePanel.BackgroundImage = null;
			this.dModelCtrlWritePanel.Controls.Add(this.dModelCtrlWriteButton);
			this.dModelCtrlWritePanel.Font = null;
			this.dModelCtrlWritePanel.Name = "dModelCtrlWritePanel";
			this.dToolTip.SetToolTip(this.dModelCtrlWritePanel, resources.GetString("dModelCtrlWritePanel.ToolTip"));
			// 
			// dModelCtrlWriteButton
			// 
			this.dModelCtrlWriteButton.AccessibleDescription = null;
			this.dModelCtrlWriteButton.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlWriteButton, "dModelCtrlWriteButton");
			this.dModelCtrlWriteButton.BackgroundImage = null;
			this.dModelCtrlWriteButton.Font = null;
			this.dModelCtrlWriteButton.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Button_WriteTo;
			this.dModelCtrlWriteButton.Name = "dModelCtrlWriteButton";
			this.dToolTip.SetToolTip(this.dModelCtrlWriteButton, resources.GetString("dModelCtrlWriteButton.ToolTip"));
			this.dModelCtrlWriteButton.UseVisualStyleBackColor = true;
			// 
			// dModelCtrlPresentValueGroup
			// 
			this.dModelCtrlPresentValueGroup.AccessibleDescription = null;
			this.dModelCtrlPresentValueGroup.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueGroup, "dModelCtrlPresentValueGroup");
			this.dModelCtrlPresentValueGroup.BackgroundImage = null;
			this.dModelCtrlPresentValueGroup.Controls.Add(this.dModelCtrlPresentValuePanel2);
			this.dModelCtrlPresentValueGroup.Controls.Add(this.dModelCtrlPresentValuePanel1);
			this.dModelCtrlPresentValueGroup.Font = null;
			this.dModelCtrlPresentValueGroup.Name = "dModelCtrlPresentValueGroup";
			this.dModelCtrlPresentValueGroup.TabStop = false;
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueGroup, resources.GetString("dModelCtrlPresentValueGroup.ToolTip"));
			// 
			// dModelCtrlPresentValuePanel2
			// 
			this.dModelCtrlPresentValuePanel2.AccessibleDescription = null;
			this.dModelCtrlPresentValuePanel2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValuePanel2, "dModelCtrlPresentValuePanel2");
			this.dModelCtrlPresentValuePanel2.BackgroundImage = null;
			this.dModelCtrlPresentValuePanel2.Controls.Add(this.dModelCtrlPresentValueNumber2);
			this.dModelCtrlPresentValuePanel2.Controls.Add(this.dModelCtrlPresentValueUnit2);
			this.dModelCtrlPresentValuePanel2.Controls.Add(this.dModelCtrlPresentValueName2);
			this.dModelCtrlPresentValuePanel2.Font = null;
			this.dModelCtrlPresentValuePanel2.Name = "dModelCtrlPresentValuePanel2";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValuePanel2, resources.GetString("dModelCtrlPresentValuePanel2.ToolTip"));
			// 
			// dModelCtrlPresentValueNumber2
			// 
			this.dModelCtrlPresentValueNumber2.AccessibleDescription = null;
			this.dModelCtrlPresentValueNumber2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueNumber2, "dModelCtrlPresentValueNumber2");
			this.dModelCtrlPresentValueNumber2.BackgroundImage = null;
			this.dModelCtrlPresentValueNumber2.Font = null;
			this.dModelCtrlPresentValueNumber2.Name = "dModelCtrlPresentValueNumber2";
			this.dModelCtrlPresentValueNumber2.ReadOnly = true;
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueNumber2, resources.GetString("dModelCtrlPresentValueNumber2.ToolTip"));
			// 
			// dModelCtrlPresentValueUnit2
			// 
			this.dModelCtrlPresentValueUnit2.AccessibleDescription = null;
			this.dModelCtrlPresentValueUnit2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueUnit2, "dModelCtrlPresentValueUnit2");
			this.dModelCtrlPresentValueUnit2.Font = null;
			this.dModelCtrlPresentValueUnit2.Name = "dModelCtrlPresentValueUnit2";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueUnit2, resources.GetString("dModelCtrlPresentValueUnit2.ToolTip"));
			// 
			// dModelCtrlPresentValueName2
			// 
			this.dModelCtrlPresentValueName2.AccessibleDescription = null;
			this.dModelCtrlPresentValueName2.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueName2, "dModelCtrlPresentValueName2");
			this.dModelCtrlPresentValueName2.AutoEllipsis = true;
			this.dModelCtrlPresentValueName2.Font = null;
			this.dModelCtrlPresentValueName2.Name = "dModelCtrlPresentValueName2";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueName2, resources.GetString("dModelCtrlPresentValueName2.ToolTip"));
			// 
			// dModelCtrlPresentValuePanel1
			// 
			this.dModelCtrlPresentValuePanel1.AccessibleDescription = null;
			this.dModelCtrlPresentValuePanel1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValuePanel1, "dModelCtrlPresentValuePanel1");
			this.dModelCtrlPresentValuePanel1.BackgroundImage = null;
			this.dModelCtrlPresentValuePanel1.Controls.Add(this.dModelCtrlPresentValueNumber1);
			this.dModelCtrlPresentValuePanel1.Controls.Add(this.dModelCtrlPresentValueUnit1);
			this.dModelCtrlPresentValuePanel1.Controls.Add(this.dModelCtrlPresentValueName1);
			this.dModelCtrlPresentValuePanel1.Font = null;
			this.dModelCtrlPresentValuePanel1.Name = "dModelCtrlPresentValuePanel1";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValuePanel1, resources.GetString("dModelCtrlPresentValuePanel1.ToolTip"));
			// 
			// dModelCtrlPresentValueNumber1
			// 
			this.dModelCtrlPresentValueNumber1.AccessibleDescription = null;
			this.dModelCtrlPresentValueNumber1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueNumber1, "dModelCtrlPresentValueNumber1");
			this.dModelCtrlPresentValueNumber1.BackgroundImage = null;
			this.dModelCtrlPresentValueNumber1.Font = null;
			this.dModelCtrlPresentValueNumber1.Name = "dModelCtrlPresentValueNumber1";
			this.dModelCtrlPresentValueNumber1.ReadOnly = true;
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueNumber1, resources.GetString("dModelCtrlPresentValueNumber1.ToolTip"));
			// 
			// dModelCtrlPresentValueUnit1
			// 
			this.dModelCtrlPresentValueUnit1.AccessibleDescription = null;
			this.dModelCtrlPresentValueUnit1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueUnit1, "dModelCtrlPresentValueUnit1");
			this.dModelCtrlPresentValueUnit1.Font = null;
			this.dModelCtrlPresentValueUnit1.Name = "dModelCtrlPresentValueUnit1";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueUnit1, resources.GetString("dModelCtrlPresentValueUnit1.ToolTip"));
			// 
			// dModelCtrlPresentValueName1
			// 
			this.dModelCtrlPresentValueName1.AccessibleDescription = null;
			this.dModelCtrlPresentValueName1.AccessibleName = null;
			resources.ApplyResources(this.dModelCtrlPresentValueName1, "dModelCtrlPresentValueName1");
			this.dModelCtrlPresentValueName1.AutoEllipsis = true;
			this.dModelCtrlPresentValueName1.Font = null;
			this.dModelCtrlPresentValueName1.Name = "dModelCtrlPresentValueName1";
			this.dToolTip.SetToolTip(this.dModelCtrlPresentValueName1, resources.GetString("dModelCtrlPresentValueName1.ToolTip"));
			// 
			// TabModelCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dModelCtrlPresentValueGroup);
			this.Controls.Add(this.dModelCtrlWritePanel);
			this.Controls.Add(this.dModelCtrlAttentionPanel);
			this.Controls.Add(this.dModelCtrlConditionExplain);
			this.Controls.Add(this.dModelCtrlSourceValueGroup);
			this.Controls.Add(this.dModelCtrlSourceSelectPanel);
			this.Controls.Add(this.dModelCtrlTopExplain);
			this.Font = null;
			this.Name = "TabModelCtrl";
			this.dToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.dModelCtrlSourceSelectPanel.ResumeLayout(false);
			this.dModelCtrlSourceSelectPanel.PerformLayout();
			this.dModelCtrlSourceValueGroup.ResumeLayout(false);
			this.dModelCtrlSourceValuePanel2.ResumeLayout(false);
			this.dModelCtrlSourceValuePanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelCtrlSrcValNumber2)).EndInit();
			this.dModelCtrlSourceValuePanel1.ResumeLayout(false);
			this.dModelCtrlSourceValuePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dModelCtrlSrcValNumber1)).EndInit();
			this.dModelCtrlAttentionPanel.ResumeLayout(false);
			this.dModelCtrlWritePanel.ResumeLayout(false);
			this.dModelCtrlPresentValueGroup.ResumeLayout(false);
			this.dModelCtrlPresentValuePanel2.ResumeLayout(false);
			this.dModelCtrlPresentValuePanel2.PerformLayout();
			this.dModelCtrlPresentValuePanel1.ResumeLayout(false);
			this.dModelCtrlPresentValuePanel1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

		#endregion

		#region プライベート フィールド

		private System.Windows.Forms.Label dModelCtrlTopExplain;
		private System.Windows.Forms.Panel dModelCtrlSourceSelectPanel;
		private System.Windows.Forms.Button dModelCtrlSrcSpecifyLoadReso;
		private System.Windows.Forms.RadioButton dModelCtrlSrcSelSpecify;
		private System.Windows.Forms.RadioButton dModelCtrlSrcSelCursor;
		private System.Windows.Forms.GroupBox dModelCtrlSourceValueGroup;
		private System.Windows.Forms.Panel dModelCtrlSourceValuePanel2;
		private System.Windows.Forms.NumericUpDown dModelCtrlSrcValNumber2;
		private System.Windows.Forms.Label dModelCtrlSrcValCursor2;
		private System.Windows.Forms.Label dModelCtrlSrcValUnit2;
		private System.Windows.Forms.Label dModelCtrlSrcValName2;
		private System.Windows.Forms.Panel dModelCtrlSourceValuePanel1;
		private System.Windows.Forms.NumericUpDown dModelCtrlSrcValNumber1;
		private System.Windows.Forms.Label dModelCtrlSrcValCursor1;
		private System.Windows.Forms.Label dModelCtrlSrcValUnit1;
		private System.Windows.Forms.Label dModelCtrlSrcValName1;
		private System.Windows.Forms.Panel dModelCtrlAttentionPanel;
		private System.Windows.Forms.Label dModelCtrlAttentionMessage;
		private System.Windows.Forms.Label dModelCtrlConditionExplain;
		private System.Windows.Forms.Panel dModelCtrlWritePanel;
		private System.Windows.Forms.Button dModelCtrlWriteButton;
		private System.Windows.Forms.GroupBox dModelCtrlPresentValueGroup;
		private System.Windows.Forms.Panel dModelCtrlPresentValuePanel2;
		private System.Windows.Forms.TextBox dModelCtrlPresentValueNumber2;
		private System.Windows.Forms.Label dModelCtrlPresentValueUnit2;
		private System.Windows.Forms.Label dModelCtrlPresentValueName2;
		private System.Windows.Forms.Panel dModelCtrlPresentValuePanel1;
		private System.Windows.Forms.TextBox dModelCtrlPresentValueNumber1;
		private System.Windows.Forms.Label dModelCtrlPresentValueUnit1;
		private System.Windows.Forms.Label dModelCtrlPresentValueName1;
		private System.Windows.Forms.ToolTip dToolTip;

		#endregion
	}

}
