/*
 * Builds a borderless flat button whose face is the Icon_Help bitmap from the assembly resources.
 * Its background switches to system caption colors while the pointer is over it and while it is
 * pressed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/* @file		-
 * @brief		ヘルプボタン
 *
 * LargeHelpButton.cs
 */

namespace CalvaVik.SetupSystem.SS00020 {
	/// <summary>
	///  ヘルプボタンクラス
	/// </summary>
	[Description("大きいハテナボタンクラス")]
	[ToolboxBitmapAttribute(typeof(Button))]
	[ToolboxItem(true)]
	public class LargeHelpButton : Button {
		///////////////////////////////////////////////////////////////////////
		// constructors, destructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LargeHelpButton()	{
			this.Image = CalvaVik.SetupSystem.SS00020.Properties.Resources.Icon_Help;
			this.FlatStyle = FlatStyle.Flat;
			// A border size of zero hides the flat outline, so the border color set next only
			// shows if the size is later raised.
			this.FlatAppearance.BorderSize			= 0;
			this.FlatAppearance.BorderColor	= SystemColors.Control;
			this.FlatAppearance.MouseDownBackColor	= SystemColors.ActiveCaption;
			this.FlatAppearance.MouseOverBackColor	= SystemColors.GradientActiveCaption;
		}
	}
}
