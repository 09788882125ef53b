/*
 * Creates and lays out the trigger settings panel's child controls: captions, three drop-down
 * selectors, a position number box, a level input, unit and range labels and a check box, each
 * given localized resources and a tool tip. Layout stays suspended until all of them are added,
 * and the position box is set up between BeginInit and EndInit.
 */
namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    partial class TraceTriggerSettings
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds only the tool tip. On the finalizer path, where disposing is
            // false, managed objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call also disposes every child control, including the read-only labels that
            // OnLoad adds to Controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceTriggerSettings));
            this.dTriggerModeCaptionLabel = new System.Windows.Forms.Label();
            this.dTriggerModeSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dTriggerSlopeCaption = new System.Windows.Forms.Label();
            this.dTriggerSlopeSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dTriggerChSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dTriggerChCaption = new System.Windows.Forms.Label();
            this.dTriggerPositionCaption = new System.Windows.Forms.Label();
            this.dTriggerPositionValue = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dTriggerPositionUnit = new System.Windows.Forms.Label();
            this.dTriggerPositionRange = new System.Windows.Forms.Label();
            this.dTriggerLevelCaption = new System.Windows.Forms.Label();
            this.dTriggerLevelValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dTriggerLevelUnit = new System.Windows.Forms.Label();
            this.dTriggerLevelRange = new System.Windows.Forms.Label();
            this.dContinuousAutoMode = new System.Windows.Forms.CheckBox();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dTriggerPositionValue)).BeginInit();
            this.SuspendLayout();
            // 
            // dTriggerModeCaptionLabel
            // 
            this.dTriggerModeCaptionLabel.AccessibleDescription = null;
            this.dTriggerModeCaptionLabel.AccessibleName = null;
            resources.ApplyResources(this.dTriggerModeCaptionLabel, "dTriggerModeCaptionLabel");
            this.dTriggerModeCaptionLabel.Font = null;
            this.dTriggerModeCaptionLabel.Name = "dTriggerModeCaptionLabel";
            this.dToolTip.SetToolTip(this.dTriggerModeCaptionLabel, resources.GetString("dTriggerModeCaptionLabel.ToolTip"));
            // 
            // dTriggerModeSelector
            // 
            this.dTriggerModeSelector.AccessibleDescription = null;
            this.dTriggerModeSelector.AccessibleName = null;
            resources.ApplyResources(this.dTriggerModeSelector, "dTriggerModeSelector");
            this.dTriggerModeSelector.BackgroundImage = null;
            this.dTriggerModeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTriggerModeSelector.Font = null;
            this.dTriggerModeSelector.FormattingEnabled = true;
            this.dTriggerModeSelector.IsError = false;
            this.dTriggerModeSelector.Name = "dTriggerModeSelector";
            this.dToolTip.SetToolTip(this.dTriggerModeSelector, resources.GetString("dTriggerModeSelector.ToolTip"));
            // 
            // dTriggerSlopeCaption
            // 
            this.dTriggerSlopeCaption.AccessibleDescription = null;
            this.dTriggerSlopeCaption.AccessibleName = null;
            resources.ApplyResources(this.dTriggerSlopeCaption, "dTriggerSlopeCaption");
            this.dTriggerSlopeCaption.Font = null;
            this.dTriggerSlopeCaption.Name = "dTriggerSlopeCaption";
            this.dToolTip.SetToolTip(this.dTriggerSlopeCaption, resources.GetString("dTriggerSlopeCaption.ToolTip"));
            // 
            // dTriggerSlopeSelector
            // 
            this.dTriggerSlopeSelector.AccessibleDescription = null;
            this.dTriggerSlopeSelector.AccessibleName = null;
            resources.ApplyResources(this.dTriggerSlopeSelector, "dTriggerSlopeSelector");
            this.dTriggerSlopeSelector.BackgroundImage = null;
            this.dTriggerSlopeSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dTriggerSlopeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTriggerSlopeSelector.Font = null;
            this.dTriggerSlopeSelector.FormattingEnabled = true;
            this.dTriggerSlopeSelector.IsError = false;
            this.dTriggerSlopeSelector.Name = "dTriggerSlopeSelector";
            this.dToolTip.SetToolTip(this.dTriggerSlopeSelector, resources.GetString("dTriggerSlopeSelector.ToolTip"));
            // 
            // dTriggerChSelector
            // 
            this.dTriggerChSelector.AccessibleDescription = null;
            this.dTriggerChSelector.AccessibleName = null;
            resources.ApplyResources(this.dTriggerChSelector, "dTriggerChSelector");
            this.dTriggerChSelector.BackgroundImage = null;
            this.dTriggerChSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTriggerChSelector.Font = null;
            this.dTriggerChSelector.FormattingEnabled = true;
            this.dTriggerChSelector.IsError = false;
            this.dTriggerChSelector.Name = "dTriggerChSelector";
            this.dToolTip.SetToolTip(this.dTriggerChSelector, resources.GetString("dTriggerChSelector.ToolTip"));
            // 
            // dTriggerChCaption
            // 
            this.dTriggerChCaption.AccessibleDescription = null;
            this.dTriggerChCaption.AccessibleName = null;
            resources.ApplyResources(this.dTriggerChCaption, "dTriggerChCaption");
            this.dTriggerChCaption.Font = null;
            this.dTriggerChCaption.Name = "dTriggerChCaption";
            this.dToolTip.SetToolTip(this.dTriggerChCaption, resources.GetString("dTriggerChCaption.ToolTip"));
            // 
            // dTriggerPositionCaption
            // 
            this.dTriggerPositionCaption.AccessibleDescription = null;
            this.dTriggerPositionCaption.AccessibleName = null;
            resources.ApplyResources(this.dTriggerPositionCaption, "dTriggerPositionCaption");
            this.dTriggerPositionCaption.Font = null;
            this.dTriggerPositionCaption.Name = "dTriggerPositionCaption";
            this.dToolTip.SetToolTip(this.dTriggerPositionCaption, resources.GetString("dTriggerPositionCaption.ToolTip"));
            // 
            // dTriggerPositionValue
            // 
            this.dTriggerPositionValue.AccessibleDescription = null;
            this.dTriggerPositionValue.AccessibleName = null;
            this.dTriggerPositionValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dTriggerPositionValue, "dTriggerPositionValue");
            this.dTriggerPositionValue.Font = null;
            this.dTriggerPositionValue.IsError = false;
            this.dTriggerPositionValue.Name = "dTriggerPositionValue";
            this.dToolTip.SetToolTip(this.dTriggerPositionValue, resources.GetString("dTriggerPositionValue.ToolTip"));
            // 
            // dTriggerPositionUnit
            // 
            this.dTriggerPositionUnit.AccessibleDescription = null;
            this.dTriggerPositionUnit.AccessibleName = null;
            resources.ApplyResources(this.dTriggerPositionUnit, "dTriggerPositionUnit");
            this.dTriggerPositionUnit.Font = null;
            this.dTriggerPositionUnit.Name = "dTriggerPositionUnit";
            this.dToolTip.SetToolTip(this.dTriggerPositionUnit, resources.GetString("dTriggerPositionUnit.ToolTip"));
            // 
            // dTriggerPositionRange
            // 
            this.dTriggerPositionRange.AccessibleDescription = null;
            this.dTriggerPositionRange.AccessibleName = null;
            resources.ApplyResources(this.dTriggerPositionRange, "dTriggerPositionRange");
            this.dTriggerPositionRange.Font = null;
            this.dTriggerPositionRange.Name = "dTriggerPositionRange";
            this.dToolTip.SetToolTip(this.dTriggerPositionRange, resources.GetString("dTriggerPositionRange.ToolTip"));
            // 
            // dTriggerLevelCaption
            // 
            this.dTriggerLevelCaption.AccessibleDescription = null;
            this.dTriggerLevelCaption.AccessibleName = null;
            resources.ApplyResources(this.dTriggerLevelCaption, "dTriggerLevelCaption");
            this.dTriggerLevelCaption.Font = null;
            this.dTriggerLevelCaption.Name = "dTriggerLevelCaption";
            this.dToolTip.SetToolTip(this.dTriggerLevelCaption, resources.GetString("dTriggerLevelCaption.ToolTip"));
            // 
            // dTriggerLevelValue
            // 
            this.dTriggerLevelValue.AccessibleDescription = null;
            this.dTriggerLevelValue.AccessibleName = null;
            this.dTriggerLevelValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dTriggerLevelValue, "dTriggerLevelValue");
            this.dTriggerLevelValue.BackColor = System.Drawing.SystemColors.Window;
            this.dTriggerLevelValue.BackgroundImage = null;
            this.dTriggerLevelValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dTriggerLevelValue.DecimalPlaces = 2;
            this.dTriggerLevelValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dTriggerLevelValue.Font = null;
            this.dTriggerLevelValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dTriggerLevelValue.HexaZeroPadding = true;
            this.dTriggerLevelValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.dTriggerLevelValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dTriggerLevelValue.IsError = false;
            this.dTriggerLevelValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            131072});
            this.dTriggerLevelValue.MaxValueHex = "7FFFFFFF";
            this.dTriggerLevelValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147352576});
            this.dTriggerLevelValue.MinValueHex = "80000000";
            this.dTriggerLevelValue.Name = "dTriggerLevelValue";
            this.dTriggerLevelValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTriggerLevelValue.ReadOnly = false;
            this.dTriggerLevelValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTriggerLevelValue.TextX = "00000000";
            this.dTriggerLevelValue.ThousandsSeparator = false;
            this.dToolTip.SetToolTip(this.dTriggerLevelValue, resources.GetString("dTriggerLevelValue.ToolTip"));
            this.dTriggerLevelValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // dTriggerLevelUnit
            // 
            this.dTriggerLevelUnit.AccessibleDescription = null;
            this.dTriggerLevelUnit.AccessibleName = null;
            resources.ApplyResources(this.dTriggerLevelUnit, "dTriggerLevelUnit");
            this.dTriggerLevelUnit.Font = null;
            this.dTriggerLevelUnit.Name = "dTriggerLevelUnit";
            this.dToolTip.SetToolTip(this.dTriggerLevelUnit, resources.GetString("dTriggerLevelUnit.ToolTip"));
            // 
            // dTriggerLevelRange
            // 
            this.dTriggerLevelRange.AccessibleDescription = null;
            this.dTriggerLevelRange.AccessibleName = null;
            resources.ApplyResources(this.dTriggerLevelRange, "dTriggerLevelRange");
            this.dTriggerLevelRange.AutoEllipsis = true;
            this.dTriggerLevelRange.Font = null;
            this.dTriggerLevelRange.Name = "dTriggerLevelRange";
            this.dToolTip.SetToolTip(this.dTriggerLevelRange, resources.GetString("dTriggerLevelRange.ToolTip"));
            this.dTriggerLevelRange.UseMnemonic = false;
            // 
            // dContinuousAutoMode
            // 
            this.dContinuousAutoMode.AccessibleDescription = null;
            this.dContinuousAutoMode.AccessibleName = null;
            resources.ApplyResources(this.dContinuousAutoMode, "dContinuousAutoMode");
            this.dContinuousAutoMode.AutoEllipsis = true;
            this.dContinuousAutoMode.BackgroundImage = null;
            this.dContinuousAutoMode.Font = null;
            this.dContinuousAutoMode.Name = "dContinuousAutoMode";
            this.dToolTip.SetToolTip(this.dContinuousAutoMode, resources.GetString("dContinuousAutoMode.ToolTip"));
            this.dContinuousAutoMode.UseVisualStyleBackColor = true;
            // 
            // TraceTriggerSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dTriggerLevelRange);
            this.Controls.Add(this.dTriggerLevelUnit);
            this.Controls.Add(this.dTriggerLevelValue);
            this.Controls.Add(this.dTriggerLevelCaption);
            this.Controls.Add(this.dTriggerPositionRange);
            this.Controls.Add(this.dTriggerPositionUnit);
            this.Controls.Add(this.dTriggerPositionValue);
            this.Controls.Add(this.dTriggerPositionCaption);
            this.Controls.Add(this.dTriggerSlopeSelector);
            this.Controls.Add(this.dTriggerSlopeCaption);
            this.Controls.Add(this.dTriggerChSelector);
            this.Controls.Add(this.dTriggerChCaption);
            this.Controls.Add(this.dContinuousAutoMode);
            this.Controls.Add(this.dTriggerModeSelector);
            this.Controls.Add(this.dTriggerModeCaptionLabel);
            this.Font = null;
            this.Name = "TraceTriggerSettings";
            this.dToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.dTriggerPositionValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer fields. The constructor calls InitializeComponent first, so they are all
        /// assigned before any other member runs.
        /// </summary>
        private System.Windows.Forms.Label dTriggerModeCaptionLabel;
        /// <summary>
        /// OnLoad binds the three selectors to their item arrays, with display and value members
        /// set before the data source.
        /// </summary>
        private SS00020.ExtUnknownDropDownList dTriggerModeSelector;
        private System.Windows.Forms.Label dTriggerSlopeCaption;
        private SS00020.ExtUnknownDropDownList dTriggerSlopeSelector;
        private SS00020.ExtUnknownDropDownList dTriggerChSelector;
        private System.Windows.Forms.Label dTriggerChCaption;
        private System.Windows.Forms.Label dTriggerPositionCaption;
        /// <summary>
        /// A TextChanged handler added in OnLoad copies its text to the matching read-only label.
        /// </summary>
        private SS00020.ExtUnknownNumberBox dTriggerPositionValue;
        private System.Windows.Forms.Label dTriggerPositionUnit;
        private System.Windows.Forms.Label dTriggerPositionRange;
        private System.Windows.Forms.Label dTriggerLevelCaption;
        /// <summary>
        /// The designer limits stay in force until SetTriggerTargetInfo gets a target with proper
        /// info.
        /// </summary>
        private SS00020.ExtDecimalHexaInput dTriggerLevelValue;
        private System.Windows.Forms.Label dTriggerLevelUnit;
        private System.Windows.Forms.Label dTriggerLevelRange;
        /// <summary>
        /// Shown only while the trigger mode is Auto and edit mode is on.
        /// </summary>
        private System.Windows.Forms.CheckBox dContinuousAutoMode;
        private System.Windows.Forms.ToolTip dToolTip;



    }
}
