/*
 * Works like the menu strip variant but reads ToolbarClickDirect: the toolbar's ClickThrough value
 * is looked up from the application settings singleton at each read, with the base class's value
 * used until that singleton is available.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00100.Control
{
    /// <summary>
    /// アプリケーション設定で<see cref="DirectableToolStrip.ClickThrough"/>プロパティの動作が制御できるツールバーが<br />
    /// 定義されたクラスです
    /// <para>
    /// 【<see cref="ApplicationSettingsManager.ToolbarClickDirect"/>プロパティ】<br />
    /// - ON = 1クリック動作<br />
    /// - OFF = フォーカス移動後のクリック動作
    /// </para>
    /// </summary>
    [Description("アプリケーション設定によってClickThrough動作の有効状態を切り替えるToolStrip")]
    [ToolboxBitmap(typeof(ToolStrip))]
    public class SetupAppToolStrip : DirectableToolStrip
    {
        /// <summary>
        /// <see cref="ApplicationSettingsManager.ToolbarClickDirect"/>プロパティによって<br />
        /// ツールバー操作時のクリック動作を切り替えます
        /// <para>
        /// - ON = 1クリック動作<br />
        /// - OFF = フォーカス移動後のクリック動作
        /// </para>
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ClickThrough
        {
            get
            {
                // Keeps the inherited ClickThrough value while no settings singleton exists yet.
                if (ApplicationSettingsManager.Instance == null) { return base.ClickThrough; }
                // Negates the setting, so ToolbarClickDirect true yields false and false yields
                // true.
                return !ApplicationSettingsManager.Instance.ToolbarClickDirect;
            }
        }
    }
}
