using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// 状態取得可能なコントロール
	/// </summary>
	[Description("状態取得可能なボタン")]
	[ToolboxBitmap(typeof(System.Windows.Forms.Button))]
	[ToolboxItem(false)]
	public class StatusedButton : Button
	{
		#region フォールド メンバ変数
		/// <summary>
		/// Only a left-button press sets this, but a release of any button clears it.
		/// </summary>
		private bool isMousePressing;
		/// <summary>
		/// Follows mouse-move coordinates, so it also turns false while a pressed mouse is dragged
		/// outside. MouseLeave clears it too.
		/// </summary>
		private bool isMousePointing;
		/// <summary>
		/// Only Space sets this, and any key release clears it.
		/// </summary>
		private bool isKeyPressing;
		#endregion

		#region フォールド プロパティ
		/// <summary>
		/// ボタンが押されているかどうかを取得します。
		/// </summary>
		[Browsable(false)]
		public bool IsPressing
		{
			get
			{
				// A mouse press counts only while the pointer is inside, so dragging out and back
				// in shows pressed again. Space counts wherever the pointer is. A disabled button
				// always reports false.
				bool result = this.Enabled &&
								((this.isMousePressing && this.isMousePointing) ||
									this.isKeyPressing);
				return result;
			}
		}
		/// <summary>
		/// ボタンにマウスが指し示しているかどうかを取得します。
		/// </summary>
		[Browsable(false)]
		public bool IsPointing
		{
			get
			{
				bool result = this.Enabled &&
								this.isMousePointing;
				return result;
			}
		}
		#endregion

		#region フォールド イベント
		/// <summary>
		/// マウスクリックの状態を取得します。
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// クリックされたボタンが左かどうか
			if (mevent.Button == MouseButtons.Left)
			{
				// マウスが押されているフラグを立てる
				this.isMousePressing = true;
				// 再描画
				this.Invalidate();
			}

			// 基本操作を呼び出し
			base.OnMouseDown(mevent);
		}
		/// <summary>
		/// マウスクリックの解除を検知して状態を保持します。
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// マウスが押されているフラグを下ろす
			this.isMousePressing = false;
			// 再描画
			this.Invalidate();

			// 基本操作を呼び出し
			base.OnMouseUp(mevent);
		}
		/// <summary>
		/// マウスが移動した時の座標を検知して状態を保持します。
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			// マウスが指し示しているかどうかを取得
			this.isMousePointing = this.ClientRectangle.Contains(mevent.Location);
			// 再描画
			this.Invalidate();

			// 基本操作を呼び出し
			base.OnMouseMove(mevent);
		}
		/// <summary>
		/// マウスがフォーカスはずれた時の座標を検知して状態を保持します。
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseLeave(EventArgs eventargs)
		{
			// マウスが指し示してないフラグを立てる
			this.isMousePointing = false;
			// 再描画
			this.Invalidate();

			// 基本操作を呼び出し
			base.OnMouseLeave(eventargs);
		}
		/// <summary>
		/// キーボードが押された状態を判定して状態を保持します。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// 基本操作を呼び出し
			base.OnKeyDown(e);

			// Spacekeyが押されているかどうか
			if (e.KeyCode == Keys.Space)
			{
				// キーボードが押されているフラグを立てる
				this.isKeyPressing = true;
				// 再描画
				this.Invalidate();
			}
		}
		/// <summary>
		/// キーボードが離された状態を判定して状態を保持します。
		/// </summary>
		/// <param name="kevent"></param>
		protected override void OnKeyUp(KeyEventArgs kevent)
		{
			// 基本操作を呼び出し
			base.OnKeyUp(kevent);

			// キーボードが押されているフラグを下ろす
			this.isKeyPressing = false;
			// 再描画
			this.Invalidate();
		}
		#endregion
	}
}
