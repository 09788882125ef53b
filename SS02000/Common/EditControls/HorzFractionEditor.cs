/*
 * Edits a fraction as two NumericUpDown boxes side by side, with a slanted line between them. Both
 * boxes are exposed directly, so callers set ranges, values and events on them.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace CalvaVik.SetupSystem.SS02000.Common.EditControls
{
	// <summary>
	/// 入力コントロールを水平配置した分子分母値編集コントロール
	/// </summary>
	[Description("入力コントロールを水平配置した分子分母値編集コントロール")]
	[ToolboxBitmap(typeof(NumericUpDown))]
	[ToolboxItem(true)]
	public partial class HorzFractionEditor : UserControl
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public HorzFractionEditor()
		{
			// Places the numerator, separator and denominator in a three-column table whose outer
			// columns split the width evenly.
			InitializeComponent();
		}

		/// <summary>
		/// 分子値を編集するコントロールを取得する。
		/// </summary>
		[Category("HorzFractionEditor")]
		[Description("分子値を編集するコントロールを取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NumericUpDown NumeratorControl
		{
			// Content serialization makes the designer write this box's own settings, such as
			// Maximum, into the hosting form's code.
			get { return this.dNumeratorValue; }
		}

		/// <summary>
		/// 分母値を編集するコントロールを取得する。
		/// </summary>
		[Category("HorzFractionEditor")]
		[Description("分母値を編集するコントロールを取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NumericUpDown DenominatorControl
		{
			get { return this.dDenominatorValue; }
		}
	}
}
