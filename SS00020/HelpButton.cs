/*
 * Button preset to show the Icon_MinHelp resource image with a flat, borderless look. Its only
 * hover and press feedback is the background changing to the system caption colors set below.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.Drawing.Design;

using CalvaVik.SetupSystem.SS00020.Properties;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// ハテナボタンのクラス
    /// </summary>
    [Description("ハテナボタンクラス")]
    [ToolboxBitmap(typeof(System.Windows.Forms.Button))]
    [System.ComponentModel.ToolboxItem(true)]
    public class HelpButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HelpButton()
        {
            //! ハテナアイコン
            this.Image = Resources.Icon_MinHelp;
            //! 装飾のないスタイルにする
            this.FlatStyle = FlatStyle.Flat;
            // A zero border size hides the flat outline, so the border color set next only shows
            // if the size is raised later.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }

    }
}
