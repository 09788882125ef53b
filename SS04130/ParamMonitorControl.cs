/*
 * Shows one monitored parameter as a single fixed-size row: a name, a colon, a value, and a unit.
 * The host sets the name, its tooltip and the unit through string properties. The value is not
 * wrapped: the host gets the inner value label and sets its value and display format directly.
 * Until the host assigns them, the name and unit labels show their designer placeholder text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS04130
{
	/// <summary>
	/// モニターパラメータ名称と値を表示するユーザコントロール
	/// </summary>
	public class ParamMonitorControl : UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts in decimal display of a Long-typed value; the host can change this through
		/// ParameterValueControl.
		/// </summary>
		private ExtDecimalHexaLabel dParameterValue;
		private System.Windows.Forms.Label dDelimiterLabel;
		private System.Windows.Forms.Label dParameterUnit;
		private System.Windows.Forms.Label dParameterName;
		private System.Windows.Forms.ToolTip dParameterNameTip;

		public ParamMonitorControl()
		{
			InitializeComponent();
		}

		#region プロパティ

		/// <summary>
		/// Hidden from the designer and never serialized, so the host must set these at runtime.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ParameterName
		{
			set
			{
				// The name label truncates long text with an ellipsis within its fixed width.
				this.dParameterName.Text = value;
			}
			get
			{
				return this.dParameterName.Text;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ParameterNameTip
		{
			set
			{
				// The tip is registered on the name label only, so it appears when hovering the
				// name, not the value or unit.
				this.dParameterNameTip.SetToolTip(this.dParameterName, value);
			}
			get
			{
				return this.dParameterNameTip.GetToolTip(this.dParameterName);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ExtDecimalHexaLabel ParameterValueControl
		{
			// Returns the inner value label itself, with no setter; the host writes the value and
			// display format on it directly.
			get
			{
				return this.dParameterValue;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ParameterUnit
		{
			set
			{
				// Unlike the name label, the unit label has no ellipsis setting and only 39 pixels
				// of width.
				this.dParameterUnit.Text = value;
			}
			get
			{
				return this.dParameterUnit.Text;
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes the tooltip created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Children sit left to right by fixed coordinates: name at 0–149, colon at 149–156, value
		/// at 159–228, unit at 228–267, together filling the control's 267-pixel width.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dParameterValue = new ExtDecimalHexaLabel();
			this.dDelimiterLabel = new System.Windows.Forms.Label();
			this.dParameterUnit = new System.Windows.Forms.Label();
			this.dParameterName = new System.Windows.Forms.Label();
			this.dParameterNameTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// dParameterValue
			// 
			this.dParameterValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dParameterValue.ContextMessage = "{0}進表示";
			this.dParameterValue.DataType = DataType.Long;
			this.dParameterValue.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
			this.dParameterValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dParameterValue.IsError = false;
			this.dParameterValue.Location = new System.Drawing.Point(159, 2);
			this.dParameterValue.MaxValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dParameterValue.MinValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dParameterValue.Name = "dParameterValue";
			this.dParameterValue.Size = new System.Drawing.Size(69, 19);
			this.dParameterValue.TabIndex = 6;
			this.dParameterValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dParameterValue.TextX = "";
			this.dParameterValue.UnderLen = -1;
			// 
			// dDelimiterLabel
			// 
			this.dDelimiterLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dDelimiterLabel.Location = new System.Drawing.Point(149, 2);
			this.dDelimiterLabel.Margin = new System.Windows.Forms.Padding(0);
			this.dDelimiterLabel.Name = "dDelimiterLabel";
			this.dDelimiterLabel.Size = new System.Drawing.Size(7, 19);
			this.dDelimiterLabel.TabIndex = 5;
			this.dDelimiterLabel.Text = ":";
			this.dDelimiterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dParameterUnit
			// 
			this.dParameterUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dParameterUnit.Location = new System.Drawing.Point(228, 2);
			this.dParameterUnit.Name = "dParameterUnit";
			this.dParameterUnit.Size = new System.Drawing.Size(39, 19);
			this.dParameterUnit.TabIndex = 7;
			this.dParameterUnit.Text = "[NotShow] [unit]";
			this.dParameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dParameterName
			// 
			this.dParameterName.AutoEllipsis = true;
			this.dParameterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dParameterName.Location = new System.Drawing.Point(0, 2);
			this.dParameterName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.dParameterName.Name = "dParameterName";
			this.dParameterName.Size = new System.Drawing.Size(149, 19);
			this.dParameterName.TabIndex = 4;
			this.dParameterName.Text = "[NotShow] Name";
			this.dParameterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ParamMonitorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dParameterUnit);
			this.Controls.Add(this.dParameterValue);
			this.Controls.Add(this.dDelimiterLabel);
			this.Controls.Add(this.dParameterName);
			this.Name = "ParamMonitorControl";
			this.Size = new System.Drawing.Size(267, 23);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
