/*
 * Shows up to six offset adjustment buttons for the current axis and starts the matching
 * FunctionManager operation when one is clicked. The constructor wires each button's ButtonClick
 * event to its handler. RefreshItems enables each button from the axis's connection state and its
 * supported functions, then makes visible only the enabled ones. When an axis supports an
 * integrated adjustment, the single integrated button replaces the separate auto and manual
 * buttons for that offset. Each handler passes CurrentAxis.AxisNo, so it acts on whichever axis is
 * current at click time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS04200;

namespace CalvaVik.SetupSystem.SS01002
{
  /// <summary>
  /// Adjustment パネル クラス
  /// </summary>
  [ToolboxItem(false)]
  public partial class AdjustmentPanel : AxisPanelBase
  {
    #region - Constructor(s) -

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public
    AdjustmentPanel()
    {
      // The buttons are created inside InitializeComponent, so the event wiring below must come
      // after this call or the fields would still be null.
      InitializeComponent();

      this.dCommonOffsetAdjustButton.ButtonClick += new EventHandler(this.dCommonOffsetAdjustButton_Click);
      this.dTCompOffsetAdjustButton.ButtonClick  += new EventHandler(this.dTCompOffsetAdjustButton_Click);

      this.dAutoCommonOffsetAdjustButton.ButtonClick += new EventHandler(this.dAutoCommonOffsetAdjustButton_Click);
      this.dAutoTCompOffsetAdjustButton.ButtonClick  += new EventHandler(this.dAutoTCompOffsetAdjustButton_Click);

      this.dManualCommonOffsetAdjustButton.ButtonClick += new EventHandler(this.dManualCommonOffsetAdjustButton_Click);
      this.dManualTCompOffsetAdjustButton.ButtonClick  += new EventHandler(this.dManualTCompOffsetAdjustButton_Click);
    }

    #endregion

    #region - Method(s) -
    
    /// <summary>
    /// IMgrPanelRefresh.RefreshItems()を実装します。
    /// </summary>
    /// <returns>（新）値を受け取った場合にはtrueを返します。</returns>
    public override bool
    RefreshItems()
    {
      // This is the common gate: a FunctionManager must exist, an axis must be current and
      // connected, and the axis must not be a special amp. Because of short-circuit evaluation,
      // the lines below read CurrentAxis only when this is true.
      bool isEnabled = (FunctionManager != null && FunctionManager.CurrentAxis != null && FunctionManager.CurrentAxis.IsConnected && !FunctionManager.CurrentAxis.IsSpecialAmp);

      // ● 対応軸か
      bool isEnabledAutoOffset  = isEnabled && FunctionManager.CurrentAxis.SupportFunctionStatus.AnalogAutoOffsetAdjustment;
      bool isEnabledAutoTOffset = isEnabled && FunctionManager.CurrentAxis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment;

      // ● 対応軸か
      bool isEnabledManualOffset  = isEnabled && FunctionManager.CurrentAxis.SupportFunctionStatus.AnalogManualOffsetAdjustment;
      bool isEnabledManualTOffset = isEnabled && FunctionManager.CurrentAxis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment;

      // The integrated button needs both auto-offset support and integration support. For example,
      // if auto, manual and integration are all supported, only dCommonOffsetAdjustButton is
      // enabled. If integration is not supported, the auto and manual buttons are enabled instead.
      bool isIntegrationCommonOffset  = isEnabledAutoOffset && FunctionManager.CurrentAxis.IsSupportIntegrateCommonOffsetAdjust;
      bool isIntegrationTCompOffset   = isEnabledAutoTOffset && FunctionManager.CurrentAxis.IsSupportIntegrateTCompOffsetAdjust;

      try
      {
        // Layout is suspended so that the visibility changes below reflow the flow panel only
        // once. The finally block resumes layout even if a property getter throws.
        this.dAdjustmentOffsetPanel.SuspendLayout();

        //----------------------------------
        // Using
        //----------------------------------
        this.dCommonOffsetAdjustButton.Enabled = isIntegrationCommonOffset;
        this.dTCompOffsetAdjustButton.Enabled  = isIntegrationTCompOffset;

        //----------------------------------
        // Not Using
        //----------------------------------
        this.dAutoCommonOffsetAdjustButton.Enabled = isIntegrationCommonOffset ? false : isEnabledAutoOffset;
        // The integrated flag forces the separate buttons off, so an offset never shows both its
        // integrated button and its auto or manual button.
        this.dAutoTCompOffsetAdjustButton.Enabled  = isIntegrationTCompOffset ? false : isEnabledAutoTOffset;

        this.dManualCommonOffsetAdjustButton.Enabled = isIntegrationCommonOffset ? false : isEnabledManualOffset;
        this.dManualTCompOffsetAdjustButton.Enabled  = isIntegrationTCompOffset ? false : isEnabledManualTOffset;

        // Visible mirrors Enabled, so unsupported buttons are hidden rather than greyed out, and
        // the flow panel closes the gaps they leave.
        this.dCommonOffsetAdjustButton.Visible = this.dCommonOffsetAdjustButton.Enabled;
        this.dTCompOffsetAdjustButton.Visible  = this.dTCompOffsetAdjustButton.Enabled;

        this.dAutoCommonOffsetAdjustButton.Visible = this.dAutoCommonOffsetAdjustButton.Enabled;
        this.dAutoTCompOffsetAdjustButton.Visible  = this.dAutoTCompOffsetAdjustButton.Enabled;

        this.dManualCommonOffsetAdjustButton.Visible = this.dManualCommonOffsetAdjustButton.Enabled;
        this.dManualTCompOffsetAdjustButton.Visible  = this.dManualTCompOffsetAdjustButton.Enabled;
      }
      finally
      {
        this.dAdjustmentOffsetPanel.ResumeLayout();
      }

      // The result is true when at least one of the six buttons is enabled, and false when the
      // panel has nothing usable.
      bool result = this.dAutoCommonOffsetAdjustButton.Enabled || this.dAutoTCompOffsetAdjustButton.Enabled ||
                    this.dManualCommonOffsetAdjustButton.Enabled || this.dManualTCompOffsetAdjustButton.Enabled ||
                    this.dCommonOffsetAdjustButton.Enabled       || this.dTCompOffsetAdjustButton.Enabled;

      return result;
    }

    #endregion

    #region - EventHandler(s) -
    
    /// <summary>
    /// オフセット調整(Common)ボタン・クリック イベント
    /// </summary>
    private void
    dCommonOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      // The callback sets both the function name and the monitor name of the adjustment form to
      // the same resource string.
      FunctionManager.Exec_AdjustmentCommonOffset(FunctionManager.CurrentAxis.AxisNo,
        adjForm =>
        {
          adjForm.SetFunctionName(ApplicationResourceManager.GetString("SS04200_001"));
          adjForm.SetMonitorName(ApplicationResourceManager.GetString("SS04200_001"));
        }
      );
    }

    /// <summary>
    /// オフセット調整(トルク)ボタン・クリック イベント
    /// </summary>
    private void
    dTCompOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      // This works like the common handler, but with the torque compensation operation and its own
      // resource key.
      FunctionManager.Exec_AdjustmentTorqueCompOffset(FunctionManager.CurrentAxis.AxisNo,
        adjForm =>
        {
          adjForm.SetFunctionName(ApplicationResourceManager.GetString("SS04200_002"));
          adjForm.SetMonitorName(ApplicationResourceManager.GetString("SS04200_002"));
        }
      );
    }

    /// <summary>
    /// オートオフセット調整(Common)ボタン・クリック イベント
    /// </summary>
    private void
    dAutoCommonOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      // The auto and manual handlers pass only the axis number, with no form setup callback.
      FunctionManager.Exec_AnalogAutoOffset(FunctionManager.CurrentAxis.AxisNo);
    }

    /// <summary>
    /// オートオフセット調整(トルク)ボタン・クリック イベント
    /// </summary>
    private void
    dAutoTCompOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      FunctionManager.Exec_AnalogAddAutoOffset(FunctionManager.CurrentAxis.AxisNo);
    }

    /// <summary>
    /// オフセット調整(Common)ボタン・クリック イベント
    /// </summary>
    private void
    dManualCommonOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      FunctionManager.Exec_AnalogManualOffset(FunctionManager.CurrentAxis.AxisNo);
    }

    /// <summary>
    /// オフセット調整(トルク)ボタン・クリック イベント
    /// </summary>
    private void
    dManualTCompOffsetAdjustButton_Click(object sender, EventArgs e)
    {
      FunctionManager.Exec_AnalogAddManualOffset(FunctionManager.CurrentAxis.AxisNo);
    }

    #endregion
  }
}
