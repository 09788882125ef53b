/*
 * Numeric up-down box that can show "(Unknown)" in place of its number when IsError is set or when
 * ValueOrUnknown gets a value outside Minimum..Maximum. Entering that state saves the edit text;
 * leaving it restores that text or, if none was saved, sets the in-range value nearest zero.
 * ReadOnly greys the background and, unless AllowsReadOnlyUpDown is true, disables the spin
 * buttons and arrow keys. Gaining focus while editable clears the unknown state, and leaving with
 * an empty box fills in a default.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 不明な値のときに任意の文字を表示するNumericUpDownコントロール
	/// </summary>
	public partial class ExtUnknownNumberBox : ExtNumericUpDownOverWrite
	{
		#region フォールド メンバ変数
		private TextBox txtUnknown;
		private Control ctrlSpin;
		private bool isAllowsReadOnlyUpDown = false;
		private bool isError = false;
		private string saveTextData = null;
		#endregion

		#region フォールド コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtUnknownNumberBox()
		{
			this.InitializeComponent();

			// The edit box is the child that is a TextBox; any other child is taken as the spin
			// control, which ReadOnly and AllowsReadOnlyUpDown enable or disable.
			foreach (Control ctrl in this.Controls)
			{
				if ((ctrl as TextBox) != null)
				{
					txtUnknown = (TextBox)ctrl;
				}
				else
				{
					ctrlSpin = ctrl;
				}
			}
		}
		#endregion

		#region フォールド プロパティ
		/// <summary>
		/// 読み取り専用状態に初因数を与えます。
		/// </summary>
		public new bool ReadOnly
		{
			get { return base.ReadOnly; }
			set
			{
				base.ReadOnly = value; //元々の挙動に加え以下の変更

				//値を変更する方法(マウス・キーボード)を制限する。
				//方法１：スピンボタンを無効にする。
				//方法２：スピンボタンが持つキー操作機能を遮断する。
				//いずれの場合もクラスを改造するか、ReadOnly本来の機能を上書きしないといけないので、
				//クラス全体に及ぼす影響を考慮して、値は変更されないが見栄えは本来の値変更可能時と同じにする。
				if (value)
				{
					ctrlSpin.Enabled = this.isAllowsReadOnlyUpDown;//有効にするかどうかを判定するスピンコントロール
					this.InterceptArrowKeys = this.isAllowsReadOnlyUpDown;//関数の反映	
				}
				else
				{
					ctrlSpin.Enabled = !value;
					this.InterceptArrowKeys = !value;
				}
				//背景色を値変更無効時はWindowsの標準でグレーに変える。
				if (value)
				{
					this.BackColor = System.Drawing.SystemColors.Control;
				}
				else
				{
					this.BackColor = System.Drawing.SystemColors.Window;
				}
			}
		}
		/// <summary>
		/// 読み取り専用状態でもスピンボタンを有効にするかどうかを取得/変更可能にします。
		/// </summary>
		[Description("読み取り専用状態でもスピンボタンを有効にするかどうかを取得/変更可能にします。")]
		public bool AllowsReadOnlyUpDown
		{
			get { return this.isAllowsReadOnlyUpDown; }
			set
			{
				if (this.isAllowsReadOnlyUpDown==value)
				{
					return;
				}
				this.isAllowsReadOnlyUpDown = value;
				// While the box is editable the spin control stays enabled regardless, so the new
				// setting takes effect now only if ReadOnly is already true; otherwise it is
				// applied at the next ReadOnly = true.
				if (ReadOnly)
				{
					ctrlSpin.Enabled = value;
					InterceptArrowKeys = value;
				}
			}
		}
		/// <summary>
		/// 表示を変更できないことがあるかどうかを取得/変更可能にします。
		/// </summary>
		[Description("表示を変更できないことがあるかどうかを取得/変更可能にします。")]
		public bool IsError
		{
			get { return this.isError; }
			set
			{
				if (isError == value)
				{
					return;
				}
				isError = value;

				if (isError)
				{
					saveTextData = this.txtUnknown.Text;
					this.txtUnknown.Text = "(Unknown)";
				}
				else
				{
					this.RollBackText();
				}
			}
		}
		/// <summary>
		/// コントロールのテキスト内容を取得/設定します。
		/// </summary>
		public override string Text
		{
			get
			{
				// txtUnknown is null until the constructor has located the edit box, so until then
				// Text falls back to the base.
				if (txtUnknown == null)
				{
					return base.Text;
				}
				return txtUnknown.Text;
			}
			set
			{
				base.Text = value; //元々の挙動

				//表示を変更できないとき以外はスルー
				if (isError && !value.Equals("(Unknown)"))
				{
					return;
				}

				if (txtUnknown != null)
				{
					this.txtUnknown.Text = value;
				}
			}
		}
		#endregion

		#region フォールド イベント
		/// <summary>
		/// 読み取り専用を無効にした場合はリセットします。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			//読み取り専用でないときのみに作動
			if (!ReadOnly)
			{
				IsError = false;
			}
		}
		/// <summary>
		/// パラメータを入力しないままコントロールからフォーカスが外れた場合は既定値を入力します。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			// On leaving with empty text, the box gets the in-range value nearest zero: e.g.
			// Minimum 1 and Maximum 10 give 1, Minimum -10 and Maximum -2 give -2, and a range
			// containing 0 gives 0.
			if (this.txtUnknown.Text.Length < 1)
			{
				if (base.Maximum < 0)
				{
					base.Value = base.Maximum;
				}
				else if (base.Minimum > 0)
				{
					base.Value = base.Minimum;
				}
				else
				{
					base.Value = 0;
				}
			}
		}
		#endregion

		/// <summary>
		/// テキストの内容が変更された後に発生します
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Always), Browsable(true), Description("テキストの内容が変更された後に発生します。")]
		public new event EventHandler TextChanged;
		/// <summary>
		/// Raises the hiding TextChanged event, with this control as sender, after each change to
		/// the edit box's text.
		/// </summary>
		protected override void OnTextBoxTextChanged(object source, EventArgs e)
		{
			base.OnTextBoxTextChanged(source, e);
			if (TextChanged != null)
			{
				TextChanged(this, e);
			}
		}

		#region フォールド プロパティ
		/// <summary>
		/// 値を取得/変更可能にします。
		/// </summary>
		public decimal ValueOrUnknown
		{
			set
			{
				// Out-of-range input switches to "(Unknown)" and leaves Value unchanged, e.g. 150
				// with Maximum 100. For in-range input the unknown state is cleared first, which
				// may restore saved text, and then Value is set.
				if (value > this.Maximum || value < this.Minimum)
				{
					this.IsError = true;
				}
				else
				{
					this.IsError = false;
					this.Value = value;
				}
			}
		}
		#endregion

		#region フォールド メソッド
		/// <summary>
		/// テキストデータをもとに戻します。
		/// </summary>
		private void RollBackText()
		{
			if (saveTextData != null)
			{
				this.txtUnknown.Text = this.saveTextData;
				this.saveTextData = null;
			}
			else if (base.Minimum > 0)
			{
				base.Value = this.Minimum;
			}
			else if (base.Maximum < 0)
			{
				Value = this.Maximum;
			}
			else
			{
				Value = 0;
			}
		}
		#endregion
	}
}
