/*
 * Shows a gain value and a phase value in read-only text boxes, each with a legend image, a
 * caption and a unit, all placed in a table layout. Callers set the two texts through properties
 * and can reach the legend labels directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	public class CtrlMeasureMarginUnitOpen : UserControl, ICloneable
	{
		#region ctor, members

		public CtrlMeasureMarginUnitOpen()
		{
			InitializeComponent();
		}

		/// <summary> 使用されているリソースに後処理を実行します。 </summary>
		/// <param name="disposing"> マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region plublic properties

		public string GainText
		{
			get { return dGainValue.Text; }
			set { dGainValue.Text = value; }
		}
		public string PhaseText
		{
			get { return dPhaseValue.Text; }
			set { dPhaseValue.Text = value; }
		}

		/// <summary>
		/// Returns the label itself rather than a copy, so callers can change its image or look
		/// directly.
		/// </summary>
		public Label LegendGain
		{
			get { return dGainLegend; }
		}

		public Label LegendPhase
		{
			get { return dPhaseLegend; }
		}

		#endregion

		/// <summary>
		/// Copies only Dock and the two value texts. Any changes made to the legend labels through
		/// LegendGain or LegendPhase are not carried over, and the clone shows the designer
		/// defaults.
		/// </summary>
		public object Clone()
		{
			CtrlMeasureMarginUnitOpen ctrl = new CtrlMeasureMarginUnitOpen();
			ctrl.Dock = this.Dock;
			ctrl.GainText = this.GainText; // copy values
			ctrl.PhaseText = this.PhaseText; // copy values

			return ctrl;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CtrlMeasureMarginUnitOpen ) );
			this.dGainUnit = new System.Windows.Forms.Label();
			this.dPhaseValue = new System.Windows.Forms.TextBox();
			this.dPhaseUnit = new System.Windows.Forms.Label();
			this.layout = new System.Windows.Forms.TableLayoutPanel();
			this.dPhaseLegend = new System.Windows.Forms.Label();
			this.dGainLegend = new System.Windows.Forms.Label();
			this.dGainCaption = new System.Windows.Forms.Label();
			this.dPhaseCaption = new System.Windows.Forms.Label();
			this.dGainValue = new System.Windows.Forms.TextBox();
			this.layout.SuspendLayout();
			this.SuspendLayout();
			// 
			// dGainUnit
			// 
			resources.ApplyResources( this.dGainUnit, "dGainUnit" );
			this.dGainUnit.Name = "dGainUnit";
			// 
			// dPhaseValue
			// 
			resources.ApplyResources( this.dPhaseValue, "dPhaseValue" );
			this.dPhaseValue.Name = "dPhaseValue";
			this.dPhaseValue.ReadOnly = true;
			// 
			// dPhaseUnit
			// 
			resources.ApplyResources( this.dPhaseUnit, "dPhaseUnit" );
			this.dPhaseUnit.Name = "dPhaseUnit";
			// 
			// layout
			// 
			resources.ApplyResources( this.layout, "layout" );
			this.layout.Controls.Add( this.dPhaseLegend, 1, 1 );
			this.layout.Controls.Add( this.dPhaseUnit, 4, 1 );
			this.layout.Controls.Add( this.dGainLegend, 1, 0 );
			this.layout.Controls.Add( this.dGainUnit, 4, 0 );
			this.layout.Controls.Add( this.dPhaseValue, 3, 1 );
			this.layout.Controls.Add( this.dGainCaption, 2, 0 );
			this.layout.Controls.Add( this.dPhaseCaption, 2, 1 );
			this.layout.Controls.Add( this.dGainValue, 3, 0 );
			this.layout.Name = "layout";
			// 
			// dPhaseLegend
			// 
			resources.ApplyResources( this.dPhaseLegend, "dPhaseLegend" );
			this.dPhaseLegend.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.MarginMarkerLegend_Phase;
			this.dPhaseLegend.Name = "dPhaseLegend";
			// 
			// dGainLegend
			// 
			resources.ApplyResources( this.dGainLegend, "dGainLegend" );
			this.dGainLegend.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.MarginMarkerLegend_Gain;
			this.dGainLegend.Name = "dGainLegend";
			// 
			// dGainCaption
			// 
			resources.ApplyResources( this.dGainCaption, "dGainCaption" );
			this.dGainCaption.Name = "dGainCaption";
			// 
			// dPhaseCaption
			// 
			resources.ApplyResources( this.dPhaseCaption, "dPhaseCaption" );
			this.dPhaseCaption.Name = "dPhaseCaption";
			// 
			// dGainValue
			// 
			resources.ApplyResources( this.dGainValue, "dGainValue" );
			this.dGainValue.Name = "dGainValue";
			this.dGainValue.ReadOnly = true;
			// 
			// CtrlMeasureMarginUnitOpen
			//             
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add( this.layout );
			this.Name = "CtrlMeasureMarginUnitOpen";
			this.layout.ResumeLayout( false );
			this.layout.PerformLayout();
			this.ResumeLayout( false );
		}

		private IContainer components;
		private Label dGainUnit;
		private TextBox dPhaseValue;
		private Label dPhaseUnit;
		private TableLayoutPanel layout;
		private Label dPhaseLegend;
		private Label dGainLegend;
		private Label dGainCaption;
		private Label dPhaseCaption;
		private TextBox dGainValue;
	}
}
