/*
 * Shows the grouping record settings panel as a fixed dialog with OK and Cancel buttons. The
 * caller sets Axis, AxisSettings, ChannelColors, MeasureConditions and ReadOnly before the form
 * loads, and OnLoad passes them to the panel. OK closes the dialog only when the panel's Apply
 * succeeds. The panel's SettingUpdating event is forwarded to RequireSave subscribers, who decide
 * whether the update goes ahead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel;

namespace CalvaVik.SetupSystem.SS06400
{
  /// <summary>
  /// Form to wrap GroupingRecordSettings and add &quot;Done&quot; functionality for dialog use
  /// </summary>
  public partial class FrmRecordSetting : Form
  {
    /// <summary>
    /// Gives RequireSave subscribers the panel's modified conditions and channel colors, and lets
    /// them reset the panel's display through the owning form.
    /// </summary>
    public class ConditionSaveEventArgs : EventArgs
    {
      private FrmRecordSetting outer;

      public RecordCondition ModifiedConditions { get; private set; }
      public Dictionary<Channel, Color> ChannelColors { get; private set; }

      public void ResetConditionDisplay()
      {
        outer.dGroupingRecordSettings.ResetDisplay();
      }

      internal ConditionSaveEventArgs(FrmRecordSetting outer,
        SettingUpdatingEventArgs updateArgs)
      {
        this.outer = outer;

        ModifiedConditions = updateArgs.ConditionInfo;
        ChannelColors = updateArgs.ChannelColors;
      }
    }
    /// <summary>
    /// Return true to let the update proceed; false cancels it.
    /// </summary>
    public delegate bool ConditionSaveHandler(ConditionSaveEventArgs saveArgs);
    public event ConditionSaveHandler RequireSave;

    public bool ReadOnly { get; set; }
    public AxisManager Axis { get; set; }
    public RecordAxisInfo AxisSettings { get; set; }
    public Dictionary<Channel, Color> ChannelColors { get; set; }
    public RecordCondition MeasureConditions { get; set; }


    public FrmRecordSetting()
    {
      InitializeComponent();

      dOKButton.Click += new EventHandler(dOKButton_Click);
      dCancelButton.Click += new EventHandler(dCancelButton_Click);
      dGroupingRecordSettings.SettingUpdating += new
        EventHandler<SettingUpdatingEventArgs>(dGroupingRecordSettings_SettingUpdating);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // AxisSettings must be set before the form loads, because its tables are read here with no
      // null check.
      dGroupingRecordSettings.SetControlData(AxisSettings.AppAddrTable,
        AxisSettings.SelectParamListTable, AxisSettings.AmpTableItemTable,
        Axis, MeasureConditions, ChannelColors, null );
      dGroupingRecordSettings.ChannelColorEditable = false;
      // In read-only mode the panel and OK are disabled, but Cancel stays enabled so the dialog
      // can still be closed.
      dGroupingRecordSettings.EnableEdit = !this.ReadOnly;
      dGroupingRecordSettings.EditMode = !this.ReadOnly;
      dOKButton.Enabled = !this.ReadOnly;
    }

    private void dOKButton_Click(object sender, EventArgs e)
    {
      // If Apply fails, DialogResult stays unset and the form stays open for correction.
      bool applyOk = dGroupingRecordSettings.Apply(false);
      if (applyOk)
      {
        this.DialogResult = DialogResult.OK;
      }
    }

    private void dCancelButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel; // closes form
    }

    /// <summary>
    /// Setting updating
    /// </summary>
    public void dGroupingRecordSettings_SettingUpdating(object sender,
      SettingUpdatingEventArgs e)
    {
      // With no RequireSave subscriber, the update is canceled. With several subscribers, only the
      // last handler's return value counts, as with any multicast delegate that returns a value.
      bool updateOk = false;

      if(this.RequireSave != null)
      {
        ConditionSaveEventArgs saveArgs =
          new ConditionSaveEventArgs(this, e);
        updateOk = this.RequireSave(saveArgs);
      }

      e.UpdateCanceled = ! updateOk;
    }
  }
}
