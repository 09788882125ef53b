using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// アップダウンボタンのイベントを戻す宣言
	/// </summary>
	public class ExtUpDownEventArgs : EventArgs
	{
		/// <summary>
		/// クリックされたボタン
		/// </summary>
		private UpDownButton _button;
		/// <summary>
		/// 変更前の値
		/// </summary>
		private decimal _beforevalue;
		/// <summary>
		/// クリックされたボタンの状態(UpDownButton)
		/// </summary>
		public UpDownButton Button
		{
			get
			{
				return _button;
			}
			set
			{
				_button = value;
			}
		}

		/// <summary>
		/// 変更前のValue値を返すプロパティ(decimal)
		/// </summary>
		public decimal BeforeValue
		{
			get { return _beforevalue; }
			set { _beforevalue = value; }
		}

		/// <summary>
		/// 宣言するイベントのメソッドを初期化
		/// </summary>
		/// <param name="value">クリックされたボタンの状態</param>
		public ExtUpDownEventArgs( UpDownButton value )
		{
			_button = value;
		}
	}

	/// <summary>
	/// 標準のNumericUpDownコントロールに、アップダウンボタンが押された後に発生するイベントをたした、
	/// 拡張Numericコントロールの宣言をする。
	/// </summary>
	internal class ExtNumericUpDown : NumericUpDown
	{
		/// <summary>
		/// 拡張アップダウンボタンのメソッド処理
		/// </summary>
		public delegate void ExtUpDownEventHandler( object sender, ExtUpDownEventArgs args );

		/// <summary>
		/// 拡張アップダウンボタンのメソッドを変数化する
		/// </summary>
		private ExtUpDownEventHandler _upDown;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtNumericUpDown()
		{
		}
		#region	イベントを作成

		/// <summary>
		/// アップボタンで、設定された値を変更した時に発生するイベントを宣言。
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Always )]
		[System.ComponentModel.Description( "アップダウン ボタンが押された後に発生します。" )]
		[System.ComponentModel.Browsable( true )]
		public event ExtUpDownEventHandler UpDownClick
		{
			add
			{
				this._upDown += value;
			}
			remove
			{
				this._upDown -= value;
			}
		}
		#endregion
		/// <summary>
		/// ボタンが押されて値が変わった場合のイベントを読み込む。
		/// </summary>
		/// <param name="args">拡張アップダウンボタン変数</param>
		protected virtual void OnUpDownClick( ExtUpDownEventArgs args )
		{
			// With no subscribers the click is still handled by the base control and no event is
			// raised.
			if ( this._upDown != null )
				this._upDown(this, args);
		}

		/// <summary>
		/// 上ボタンを押した場合のイベント処理。
		/// </summary>
		public override void UpButton()
		{
			// The previous value is captured before base.UpButton() changes Value, so handlers can
			// compare old and new values; reading it afterwards would give the new value.
			ExtUpDownEventArgs args = new ExtUpDownEventArgs(UpDownButton.Up);
			//前の値を入れる
			args.BeforeValue = this.Value;
			// The event is raised after the base step, so Value already holds the result when
			// handlers run, including when the value was already at Maximum and did not change.
			base.UpButton();
			OnUpDownClick(args);
		}

		/// <summary>
		/// 下ボタンを押した場合のイベント処理。
		/// </summary>
		public override void DownButton()
		{
			// BeforeValue is read before base.DownButton() for the same reason as in UpButton; at
			// Minimum the before and current values are equal.
			ExtUpDownEventArgs args = new ExtUpDownEventArgs(UpDownButton.Down);
			//前の値を入れる
			args.BeforeValue = this.Value;
			base.DownButton();
			OnUpDownClick(args);
		}
	}
}
