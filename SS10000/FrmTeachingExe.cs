/*
 * Modal message dialog with a single OK button that closes it. The caller sets FormMsg as the
 * title and SetMsg as the label text before calling ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS10000
{
	/// <summary>
	/// ティーチング実行確認用フォーム
	/// </summary>
	public partial class FrmTeachingExe : Form
	{
		public FrmTeachingExe()
		{
			InitializeComponent();
		}

		/// <summary>
		/// メッセージラベルの取得・設定
		/// </summary>
		public string SetMsg
		{
			get { return this.lbMsg.Text; }
			set
			{
				this.lbMsg.Text = value;
				// Repaints the label at once instead of waiting for the next paint message.
				this.lbMsg.Refresh();
			}
		}

		/// <summary>
		/// フォームのメッセージの取得・設定
		/// </summary>
		public string FormMsg
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#region - event handler -
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The click handler is wired on load, so OK does nothing before the form loads.
			this.btnAbort.Click += new EventHandler(this.btnAbort_click);
		}

		/// <summary>
		/// Okボタンクリックイベント
		/// </summary>
		private void btnAbort_click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
