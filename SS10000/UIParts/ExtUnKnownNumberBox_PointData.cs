using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
	/// <summary>
	/// (Unknown) 表示に対応した NumericUpDown コントロールです。
	/// </summary>
	public class ExtUnKnownNumberBox_PointData : SS00020.ExtNumericUpDownOverWrite
	{
		private TextBox txtUnknown;
		private Control ctrlSpin;
		private Boolean isAllowsReadOnlyUpDown;
		private Boolean isError;
		private String saveTextData;
		private IContainer components;

		/// <summary>
		/// ExtUnKnownNumberBox_PointData の新しいインスタンスを生成します。
		/// </summary>
		public ExtUnKnownNumberBox_PointData()
		{
			InitializeComponent();

			// A NumericUpDown holds an edit box that derives from TextBox and a spin-button
			// control. Any child that is not a TextBox is taken as the spinner.
			foreach ( Control ctrl in this.Controls )
			{
				if ( ctrl is TextBox )
				{
					this.txtUnknown = (TextBox) ctrl; // 取得完了
				}
				else
				{
					this.ctrlSpin = ctrl;// 取得完了
				}
			}
		}

		/// <summary>
		/// データ表示のみか入力可能か切り替える値を取得/設定します。
		/// 読み取り専用時は背景色を Control 色に、それ以外は Window 色に変更します。
		/// </summary>
		public new Boolean ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;

				if (value)
				{
					// When read-only, stepping by buttons and arrow keys follows
					// AllowsReadOnlyUpDown.
					this.ctrlSpin.Enabled = this.isAllowsReadOnlyUpDown;
					this.InterceptArrowKeys = this.isAllowsReadOnlyUpDown;
				}
				else
				{
					this.ctrlSpin.Enabled = !value;
					this.InterceptArrowKeys = !value;
				}

				if (value)
				{
					this.BackColor = SystemColors.Control;
				}
				else
				{
					this.BackColor = SystemColors.Window;
				}
			}
		}

		/// <summary>
		/// 読み取り専用のとき、値が変更可能であるかどうかを示す値を取得/設定します。
		/// </summary>
		public Boolean AllowsReadOnlyUpDown
		{
			get
			{
				return this.isAllowsReadOnlyUpDown;
			}
			set
			{
				if (this.isAllowsReadOnlyUpDown == value) { return; }

				this.isAllowsReadOnlyUpDown = value;

				// 読み取り専用の場合には
				// 直ちに反映する
				if (this.ReadOnly)
				{
					// While not read-only, the new setting only takes effect at the next ReadOnly
					// = true.
					this.ctrlSpin.Enabled = value;
					this.InterceptArrowKeys = value;
				}
			}
		}
		/// <summary>
		/// エラーが発生してUnknownになるか切り替える値を示す設定値を取得/設定します。
		/// </summary>
		public bool IsError
		{
			get
			{
				return this.isError;
			}
			set
			{
				// Returning early on a repeated true keeps "(Unknown)" from overwriting the text
				// saved at the first switch, which RollBackText restores later.
				if (this.isError == value) { return; }

				this.isError = value;

				if (this.isError)
				{
					//退避しローリング状態に入れる
					this.saveTextData = this.txtUnknown.Text;
					this.txtUnknown.Text = "(Unknown)";
				}
				else
				{
					this.RollBackText();
				}
			}
		}

		/// <summary>
		///  拡張NumericUpDownControlの現在のValueに表示されているテキスト
		/// (TestBoxで表示しているテキスト)
		/// または現在のUnknown値を取得または設定します。
		/// </summary>
		public override String Text
		{
			get
			{
				// txtUnknown is still null while the base constructor runs and the designer sets
				// Text, before the child lookup.
				if (this.txtUnknown == null) { return base.Text; }

				return this.txtUnknown.Text;
			}
			set
			{
				// UnknownでないのにUnknown値を設定しない
				//  (ただし、ツールチップ表示やDesignTime表示の際には、(Unknown)が渡されるので
				//	条件を追加しました。)
				// The inner box is updated only when no error is flagged or the value is
				// "(Unknown)" itself, so a value written during the error state does not replace
				// the "(Unknown)" display. base.Text writes into the same box and follows the same rule.
				if (!this.isError || value.Equals("(Unknown)")) { base.Text = value; if (this.txtUnknown != null) { this.txtUnknown.Text = value; } }
			}
		}

		/// <summary>
		/// 入力フォーカスを取得したときの呼び出し処理を呼び出します。
		/// </summary>
		/// <param name="e">このコントロールに対して入力フォーカスを取得した時に発生するフォーカス イベント。</param>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			//ローリング状態を解除する(Unknownでないので、設定されている値を使用する。)
			if (!this.ReadOnly) { this.IsError = false; }
		}
		/// <summary>
		/// 入力フォーカスを失ったときの呼び出し処理を呼び出します。
		/// Text に Empty がセットされていた場合は、0 をセットする動作を追加する
		/// </summary>
		/// <param name="e">このコントロールから入力フォーカスを失ったときに発生するイベント。</param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			//テキストにデータが入っていない場合。
			if (this.txtUnknown.Text.Length < 1)
			{
				// This picks the in-range value closest to zero. For example, a range of 5..10
				// gives 5, a range of -10..-3 gives -3, and a range of -5..5 gives 0. RollBackText
				// applies the same rule with the checks in the other order.
				if (this.Maximum < 0)
				{
					//Maximumが0 未満の場合は最大値を設定します。
					this.Value = this.Maximum;
				}
				else if (this.Minimum > 0)
				{
					//Minimumが0 より大きい場合は最小値を設定します。
					this.Value = this.Minimum;
				}
				else
				{
					//上記以外は0を設定します。
					this.Value = 0;
				}
				//txtUnknownテキストにValueと同じ値を設定する。
				//これTextをプロパティに設定するとフォーカスを失う前のValueの値が
				//テキストボックスに設定され入力中の状態になってしまい、Unknwonかどうかの判定が行えなくなるため。
				this.Text = this.Value.ToString();
			}
		}

		/// <summary>
		///  テキストの内容が変更された後に発生します。
		/// </summary>
		[Description("テキストの内容が変更された後に発生します。"),
		 EditorBrowsable(EditorBrowsableState.Always),
		 Browsable(true)]
		public new event EventHandler TextChanged;

		/// <summary>
		/// テキスト ボックス部の TextChanged イベントが発生したときの呼び出し処理を呼び出します。
		/// </summary>
		/// <param name="source">イベントの発生元。</param>
		/// <param name="e">イベント データを格納している EventArgs</param>
		protected override void OnTextBoxTextChanged(Object source, EventArgs e)
		{
			base.OnTextBoxTextChanged(source, e);
			// This raises the event that hides the base TextChanged, so handlers attached through
			// this type receive this control as the sender.
			if (this.TextChanged != null)
			{
				this.TextChanged(this, e);
			}
		}

		/// <summary>
		/// Unknown値に設定可能な値を設定します。
		/// 上下限値を超えているとUnknown状態になります。
		/// </summary>
		public decimal ValueOrUnknown
		{
			set
			{
				//上下限値を超えている場合
				if (value > this.Maximum || value < this.Minimum)
				{
					//Unknown状態へ遷移する
					this.IsError = true;
				}
				else//それ以外
				{
					//Unknownではない
					this.IsError = false;
					//Valueプロパティに値を設定する。
					this.Value = value;
				}
			}
		}


		/// <summary>
		/// ローリング先から値を返却する。
		/// 退避したテキストがあればそれを戻し、なければ範囲内の値を設定する。
		/// </summary>
		private void RollBackText()
		{
			// 【ローリングの基本動作】
			// 1. 退避したテキストがある場合はそれをTextBoxに戻す。
			// 2. 退避したテキストがない場合は現数値レンジ内の値にする。
			if (this.saveTextData != null)
			{
				// The saved text is cleared after restoring, so a later rollback without a new
				// save falls back to the range value.
				this.txtUnknown.Text = this.saveTextData;
				this.saveTextData = null;
			}
			else if (this.Minimum > 0)
			{
				this.Value = this.Minimum;

			}
			else if (this.Maximum < 0)
			{
				this.Value = this.Maximum;
			}
			else
			{
				this.Value = 0;
			}
		}

		/// <summary>
		/// このコントロール内で使用されているすべてのリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合はtrue。それ以外はfalse。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null) { this.components.Dispose(); }
			}

			base.Dispose(disposing);
		}

		#region コンポーネント デザイナによって生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
