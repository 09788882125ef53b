namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
	partial class MachineConditionPage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label dTopCaption;
		private System.Windows.Forms.GroupBox dMachinePrecisionGroup;
		private System.Windows.Forms.Label dInPositionWidthUnit;
		private System.Windows.Forms.Label dInPositionWidthCaption;
		private System.Windows.Forms.Label dMachinePrecisionCaption;
		private System.Windows.Forms.GroupBox dMachineRigidityGroup;
		private System.Windows.Forms.RadioButton dMachineRegidityValue_Low;
		private System.Windows.Forms.RadioButton dMachineRegidityValue_Middle;
		private System.Windows.Forms.Label dMachineRegidityCaption;
		private System.Windows.Forms.RadioButton dMachineRegidityValue_High;
		private System.Windows.Forms.GroupBox dOffsetLoadGroup;
		private System.Windows.Forms.RadioButton dOfsLoadValue_Exist;
		private System.Windows.Forms.Label dOfsLoadCaption;
		private System.Windows.Forms.RadioButton dOfsLoadValue_Nothing;
		private System.Windows.Forms.GroupBox dMachineControlGroup;
		private System.Windows.Forms.RadioButton dMachinCtrlValue_Tracking;
		private System.Windows.Forms.Label dMachinCtrlCaption;
		private System.Windows.Forms.RadioButton dMachinCtrlValue_P2P;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dInPositionWidthValue;
		private System.Windows.Forms.Label dInPositionWidthRange;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineConditionPage));
			this.dTopCaption = new System.Windows.Forms.Label();
			this.dMachinePrecisionGroup = new System.Windows.Forms.GroupBox();
			this.dInPositionWidthRange = new System.Windows.Forms.Label();
			this.dInPositionWidthUnit = new System.Windows.Forms.Label();
			this.dInPositionWidthValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dInPositionWidthCaption = new System.Windows.Forms.Label();
			this.dMachinePrecisionCaption = new System.Windows.Forms.Label();
			this.dMachineRigidityGroup = new System.Windows.Forms.GroupBox();
			this.dMachineRegidityValue_Low = new System.Windows.Forms.RadioButton();
			this.dMachineRegidityValue_Middle = new System.Windows.Forms.RadioButton();
			this.dMachineRegidityValue_High = new System.Windows.Forms.RadioButton();
			this.dMachineRegidityCaption = new System.Windows.Forms.Label();
			this.dOffsetLoadGroup = new System.Windows.Forms.GroupBox();
			this.dOfsLoadValue_Exist = new System.Windows.Forms.RadioButton();
			this.dOfsLoadValue_Nothing = new System.Windows.Forms.RadioButton();
			this.dOfsLoadCaption = new System.Windows.Forms.Label();
			this.dMachineControlGroup = new System.Windows.Forms.GroupBox();
			this.dMachinCtrlValue_Tracking = new System.Windows.Forms.RadioButton();
			this.dMachinCtrlValue_P2P = new System.Windows.Forms.RadioButton();
			this.dMachinCtrlCaption = new System.Windows.Forms.Label();
			this.dMachinePrecisionGroup.SuspendLayout();
			this.dMachineRigidityGroup.SuspendLayout();
			this.dOffsetLoadGroup.SuspendLayout();
			this.dMachineControlGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// dTopCaption
			// 
			this.dTopCaption.AccessibleDescription = null;
			this.dTopCaption.AccessibleName = null;
			resources.ApplyResources(this.dTopCaption, "dTopCaption");
			this.dTopCaption.AutoEllipsis = true;
			this.dTopCaption.Name = "dTopCaption";
			// 
			// dMachinePrecisionGroup
			// 
			this.dMachinePrecisionGroup.AccessibleDescription = null;
			this.dMachinePrecisionGroup.AccessibleName = null;
			resources.ApplyResources(this.dMachinePrecisionGroup, "dMachinePrecisionGroup");
			this.dMachinePrecisionGroup.BackgroundImage = null;
			this.dMachinePrecisionGroup.Controls.Add(this.dInPositionWidthRange);
			this.dMachinePrecisionGroup.Controls.Add(this.dInPositionWidthUnit);
			this.dMachinePrecisionGroup.Controls.Add(this.dInPositionWidthValue);
			this.dMachinePrecisionGroup.Controls.Add(this.dInPositionWidthCaption);
			this.dMachinePrecisionGroup.Controls.Add(this.dMachinePrecisionCaption);
			this.dMachinePrecisionGroup.Font = null;
			this.dMachinePrecisionGroup.Name = "dMachinePrecisionGroup";
			this.dMachinePrecisionGroup.TabStop = false;
			// 
			// dInPositionWidthRange
			// 
			this.dInPositionWidthRange.AccessibleDescription = null;
			this.dInPositionWidthRange.AccessibleName = null;
			resources.ApplyResources(this.dInPositionWidthRange, "dInPositionWidthRange");
			this.dInPositionWidthRange.AutoEllipsis = true;
			this.dInPositionWidthRange.Font = null;
			this.dInPositionWidthRange.Name = "dInPositionWidthRange";
			// 
			// dInPositionWidthUnit
			// 
			this.dInPositionWidthUnit.AccessibleDescription = null;
			this.dInPositionWidthUnit.AccessibleName = null;
			resources.ApplyResources(this.dInPositionWidthUnit, "dInPositionWidthUnit");
			this.dInPositionWidthUnit.Font = null;
			this.dInPositionWidthUnit.Name = "dInPositionWidthUnit";
			// 
			// dInPositionWidthValue
			// 
			this.dInPositionWidthValue.AccessibleDescription = null;
			this.dInPositionWidthValue.AccessibleName = null;
			this.dInPositionWidthValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dInPositionWidthValue, "dInPositionWidthValue");
			this.dInPositionWidthValue.BackColor = System.Drawing.SystemColors.Window;
			this.dInPositionWidthValue.BackgroundImage = null;
			this.dInPositionWidthValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dInPositionWidthValue.DecimalPlaces = 0;
			this.dInPositionWidthValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dInPositionWidthValue.Font = null;
			this.dInPositionWidthValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dInPositionWidthValue.HexaZeroPadding = true;
			this.dInPositionWidthValue.Increment = 1m;
			this.dInPositionWidthValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dInPositionWidthValue.IsError = false;
			this.dInPositionWidthValue.MaxValue = 2147483647m;
			this.dInPositionWidthValue.MaxValueHex = "7FFFFFFF";
			this.dInPositionWidthValue.MinValue = -2147483648m;
			this.dInPositionWidthValue.MinValueHex = "80000000";
			this.dInPositionWidthValue.Name = "dInPositionWidthValue";
			this.dInPositionWidthValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dInPositionWidthValue.ReadOnly = false;
			this.dInPositionWidthValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dInPositionWidthValue.TextX = "00000001";
			this.dInPositionWidthValue.ThousandsSeparator = false;
			this.dInPositionWidthValue.Value = 1m;
			// 
			// dInPositionWidthCaption
			// 
			this.dInPositionWidthCaption.AccessibleDescription = null;
			this.dInPositionWidthCaption.AccessibleName = null;
			resources.ApplyResources(this.dInPositionWidthCaption, "dInPositionWidthCaption");
			this.dInPositionWidthCaption.AutoEllipsis = true;
			this.dInPositionWidthCaption.Font = null;
			this.dInPositionWidthCaption.Name = "dInPositionWidthCaption";
			// 
			// dMachinePrecisionCaption
			// 
			this.dMachinePrecisionCaption.AccessibleDescription = null;
			this.dMachinePrecisionCaption.AccessibleName = null;
			resources.ApplyResources(this.dMachinePrecisionCaption, "dMachinePrecisionCaption");
			this.dMachinePrecisionCaption.Font = null;
			this.dMachinePrecisionCaption.Name = "dMachinePrecisionCaption";
			// 
			// dMachineRigidityGroup
			// 
			this.dMachineRigidityGroup.AccessibleDescription = null;
			this.dMachineRigidityGroup.AccessibleName = null;
			resources.ApplyResources(this.dMachineRigidityGroup, "dMachineRigidityGroup");
			this.dMachineRigidityGroup.BackgroundImage = null;
			this.dMachineRigidityGroup.Controls.Add(this.dMachineRegidityValue_Low);
			this.dMachineRigidityGroup.Controls.Add(this.dMachineRegidityValue_Middle);
			this.dMachineRigidityGroup.Controls.Add(this.dMachineRegidityValue_High);
			this.dMachineRigidityGroup.Controls.Add(this.dMachineRegidityCaption);
			this.dMachineRigidityGroup.Font = null;
			this.dMachineRigidityGroup.Name = "dMachineRigidityGroup";
			this.dMachineRigidityGroup.TabStop = false;
			// 
			// dMachineRegidityValue_Low
			// 
			this.dMachineRegidityValue_Low.AccessibleDescription = null;
			this.dMachineRegidityValue_Low.AccessibleName = null;
			resources.ApplyResources(this.dMachineRegidityValue_Low, "dMachineRegidityValue_Low");
			this.dMachineRegidityValue_Low.BackgroundImage = null;
			this.dMachineRegidityValue_Low.Font = null;
			this.dMachineRegidityValue_Low.Name = "dMachineRegidityValue_Low";
			this.dMachineRegidityValue_Low.TabStop = true;
			this.dMachineRegidityValue_Low.UseVisualStyleBackColor = true;
			// 
			// dMachineRegidityValue_Middle
			// 
			this.dMachineRegidityValue_Middle.AccessibleDescription = null;
			this.dMachineRegidityValue_Middle.AccessibleName = null;
			resources.ApplyResources(this.dMachineRegidityValue_Middle, "dMachineRegidityValue_Middle");
			this.dMachineRegidityValue_Middle.BackgroundImage = null;
			this.dMachineRegidityValue_Middle.Font = null;
			this.dMachineRegidityValue_Middle.Name = "dMachineRegidityValue_Middle";
			this.dMachineRegidityValue_Middle.TabStop = true;
			this.dMachineRegidityValue_Middle.UseVisualStyleBackColor = true;
			// 
			// dMachineRegidityValue_High
			// 
			this.dMachineRegidityValue_High.AccessibleDescription = null;
			this.dMachineRegidityValue_High.AccessibleName = null;
			resources.ApplyResources(this.dMachineRegidityValue_High, "dMachineRegidityValue_High");
			this.dMachineRegidityValue_High.BackgroundImage = null;
			this.dMachineRegidityValue_High.Font = null;
			this.dMachineRegidityValue_High.Name = "dMachineRegidityValue_High";
			this.dMachineRegidityValue_High.TabStop = true;
			this.dMachineRegidityValue_High.UseVisualStyleBackColor = true;
			// 
			// dMachineRegidityCaption
			// 
			this.dMachineRegidityCaption.AccessibleDescription = null;
			this.dMachineRegidityCaption.AccessibleName = null;
			resources.ApplyResources(this.dMachineRegidityCaption, "dMachineRegidityCaption");
			this.dMachineRegidityCaption.Font = null;
			this.dMachineRegidityCaption.Name = "dMachineRegidityCaption";
			// 
			// dOffsetLoadGroup
			// 
			this.dOffsetLoadGroup.AccessibleDescription = null;
			this.dOffsetLoadGroup.AccessibleName = null;
			resources.ApplyResources(this.dOffsetLoadGroup, "dOffsetLoadGroup");
			this.dOffsetLoadGroup.BackgroundImage = null;
			this.dOffsetLoadGroup.Controls.Add(this.dOfsLoadValue_Exist);
			this.dOffsetLoadGroup.Controls.Add(this.dOfsLoadValue_Nothing);
			this.dOffsetLoadGroup.Controls.Add(this.dOfsLoadCaption);
			this.dOffsetLoadGroup.Font = null;
			this.dOffsetLoadGroup.Name = "dOffsetLoadGroup";
			this.dOffsetLoadGroup.TabStop = false;
			// 
			// dOfsLoadValue_Exist
			// 
			this.dOfsLoadValue_Exist.AccessibleDescription = null;
			this.dOfsLoadValue_Exist.AccessibleName = null;
			resources.ApplyResources(this.dOfsLoadValue_Exist, "dOfsLoadValue_Exist");
			this.dOfsLoadValue_Exist.BackgroundImage = null;
			this.dOfsLoadValue_Exist.Font = null;
			this.dOfsLoadValue_Exist.Name = "dOfsLoadValue_Exist";
			this.dOfsLoadValue_Exist.TabStop = true;
			this.dOfsLoadValue_Exist.UseVisualStyleBackColor = true;
			// 
			// dOfsLoadValue_Nothing
			// 
			this.dOfsLoadValue_Nothing.AccessibleDescription = null;
			this.dOfsLoadValue_Nothing.AccessibleName = null;
			resources.ApplyResources(this.dOfsLoadValue_Nothing, "dOfsLoadValue_Nothing");
			this.dOfsLoadValue_Nothing.BackgroundImage = null;
			this.dOfsLoadValue_Nothing.Font = null;
			this.dOfsLoadValue_Nothing.Name = "dOfsLoadValue_Nothing";
			this.dOfsLoadValue_Nothing.TabStop = true;
			this.dOfsLoadValue_Nothing.UseVisualStyleBackColor = true;
			// 
			// dOfsLoadCaption
			// 
			this.dOfsLoadCaption.AccessibleDescription = null;
			this.dOfsLoadCaption.AccessibleName = null;
			resources.ApplyResources(this.dOfsLoadCaption, "dOfsLoadCaption");
			this.dOfsLoadCaption.Font = null;
			this.dOfsLoadCaption.Name = "dOfsLoadCaption";
			// 
			// dMachineControlGroup
			// 
			this.dMachineControlGroup.AccessibleDescription = null;
			this.dMachineControlGroup.AccessibleName = null;
			resources.ApplyResources(this.dMachineControlGroup, "dMachineControlGroup");
			this.dMachineControlGroup.BackgroundImage = null;
			this.dMachineControlGroup.Controls.Add(this.dMachinCtrlValue_Tracking);
			this.dMachineControlGroup.Controls.Add(this.dMachinCtrlValue_P2P);
			this.dMachineControlGroup.Controls.Add(this.dMachinCtrlCaption);
			this.dMachineControlGroup.Font = null;
			this.dMachineControlGroup.Name = "dMachineControlGroup";
			this.dMachineControlGroup.TabStop = false;
			// 
			// dMachinCtrlValue_Tracking
			// 
			this.dMachinCtrlValue_Tracking.AccessibleDescription = null;
			this.dMachinCtrlValue_Tracking.AccessibleName = null;
			resources.ApplyResources(this.dMachinCtrlValue_Tracking, "dMachinCtrlValue_Tracking");
			this.dMachinCtrlValue_Tracking.BackgroundImage = null;
			this.dMachinCtrlValue_Tracking.Font = null;
			this.dMachinCtrlValue_Tracking.Name = "dMachinCtrlValue_Tracking";
			this.dMachinCtrlValue_Tracking.TabStop = true;
			this.dMachinCtrlValue_Tracking.UseVisualStyleBackColor = true;
			// 
			// dMachinCtrlValue_P2P
			// 
			this.dMachinCtrlValue_P2P.AccessibleDescription = null;
			this.dMachinCtrlValue_P2P.AccessibleName = null;
			resources.ApplyResources(this.dMachinCtrlValue_P2P, "dMachinCtrlValue_P2P");
			this.dMachinCtrlValue_P2P.BackgroundImage = null;
			this.dMachinCtrlValue_P2P.Font = null;
			this.dMachinCtrlValue_P2P.Name = "dMachinCtrlValue_P2P";
			this.dMachinCtrlValue_P2P.TabStop = true;
			this.dMachinCtrlValue_P2P.UseVisualStyleBackColor = true;
			// 
			// dMachinCtrlCaption
			// 
			this.dMachinCtrlCaption.AccessibleDescription = null;
			this.dMachinCtrlCaption.AccessibleName = null;
			resources.ApplyResources(this.dMachinCtrlCaption, "dMachinCtrlCaption");
			this.dMachinCtrlCaption.Font = null;
			this.dMachinCtrlCaption.Name = "dMachinCtrlCaption";
			// 
			// MachineConditionPage
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.dMachinePrecisionGroup);
			this.Controls.Add(this.dMachineRigidityGroup);
			this.Controls.Add(this.dOffsetLoadGroup);
			this.Controls.Add(this.dMachineControlGroup);
			this.Controls.Add(this.dTopCaption);
			this.Font = null;
			this.Name = "MachineConditionPage";
			this.dMachinePrecisionGroup.ResumeLayout(false);
			this.dMachinePrecisionGroup.PerformLayout();
			this.dMachineRigidityGroup.ResumeLayout(false);
			this.dMachineRigidityGroup.PerformLayout();
			this.dOffsetLoadGroup.ResumeLayout(false);
			this.dOffsetLoadGroup.PerformLayout();
			this.dMachineControlGroup.ResumeLayout(false);
			this.dMachineControlGroup.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
