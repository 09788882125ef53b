/*
 * Renders the trace information, and optionally the measurement comments, to bitmaps and sends
 * them to the clipboard, a print preview or a printer. Each entry point builds FrmPrint, and
 * FrmPrintComment when comments are passed, and shows them. It captures each form's PrintControl
 * through CreateImage into the static bitmaps and disposes the forms. It then hands a
 * PrintDocument to preview or print, and pdoc_PrintPage draws those bitmaps into the page margins.
 * The static flags isPrevCommentPrint and is2Page decide between one and two pages. Because every
 * bitmap and flag is static and shared, only one capture and print should run at a time, or one
 * call will overwrite another's images.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06000.PrintManager
{
	/// <summary>
	/// トレース印刷管理クラス
	/// </summary>
	public class TracePrintManager
	{
		// 2ページ目（コメント）の印刷中か
		private static bool is2Page = false;
		// コメントも印刷するか
		private static bool isPrevCommentPrint = false;

		/// ++++++++++++++++++++++++++
		/// メモリ版印刷関連
		private static Bitmap memoryImage1; // ← 固有情報
		/// <summary>
		/// This field is filled only by the two-control CreateImage and is read only when
		/// pdoc_PrintPage draws the second page.
		/// </summary>
		private static Bitmap memoryImage2; // ← コメント

		/// <summary>
		/// クリップボードのコピー
		/// </summary>
		public static void ProcCopyToClipBord(ClsPrintInfo pinfo)
		{
			FrmPrint frmPrint = null;

			try
			{
				// CreateImage sizes the bitmap from the control's current Width and Height, so the
				// form is shown first and disposed only after the capture.
				frmPrint = new FrmPrint(pinfo);
				frmPrint.StartPosition = FormStartPosition.CenterParent;
				frmPrint.Show();

				CreateImage(frmPrint.PrintControl);
				Clipboard.SetImage(memoryImage1);
			}
			finally
			{
				if (frmPrint != null)
				{
					frmPrint.Dispose(); frmPrint = null;
				}
				if (memoryImage1 != null)
				{
					memoryImage1.Dispose(); memoryImage1 = null;
				}
			}
		}

		/// <summary>
		/// プレビュー表示を行う
		/// </summary>
		public static void ProcPreview(ClsPrintInfo pinfo, PageSettings pageSettings)
		{
			// This flag is reset so that pdoc_PrintPage draws a single trace page, even if an
			// earlier comment run left it true.
			isPrevCommentPrint = false;

			FrmPrint frmPrint = null;
			PrintDocument pd = null;
			System.Windows.Forms.PageSetupDialog pageDialog = null;
			System.Windows.Forms.PrintPreviewDialog printPreviewDialog = null;

			try
			{
				try
				{
					frmPrint = new FrmPrint(pinfo);
					frmPrint.StartPosition = FormStartPosition.CenterParent;
					frmPrint.Show();
					// Only the image outlives this inner try; the form is disposed as soon as the
					// capture is done.
					CreateImage(frmPrint.PrintControl);
				}
				finally
				{
					if (frmPrint != null)
					{
						frmPrint.Dispose(); frmPrint = null;
					}
				}

				pd = new PrintDocument();

				if (!string.IsNullOrEmpty(pinfo.DocumentTitle)) pd.DocumentName = pinfo.DocumentTitle;
				// When pageSettings is null, the document keeps the printer's default page
				// settings.
				if (pageSettings != null) pd.DefaultPageSettings = pageSettings;
				// When no usable default printer exists, the user must pick one. Cancelling
				// returns early, and the outer finally still disposes the bitmap and the document.
				if (pd.PrinterSettings.IsValid == false)
				{
					using (PrintDialog printDialog = new PrintDialog())
					{
						printDialog.AllowPrintToFile = false;
						if (printDialog.ShowDialog() == DialogResult.Cancel) return;

						pd.PrinterSettings = printDialog.PrinterSettings;
					}
				}
				// Each call creates its own PrintDocument, so the static handler is attached once
				// per document and goes away when that document is disposed.
				pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);

				printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
				printPreviewDialog.Document = pd;
				printPreviewDialog.WindowState = FormWindowState.Maximized;
				// The preview asks pdoc_PrintPage for pages while the dialog is open, so
				// memoryImage1 has to stay alive until ShowDialog returns. That is why it is
				// disposed only in the outer finally.
				printPreviewDialog.ShowDialog();
			}
			finally
			{
				if (memoryImage1 != null)
				{
					memoryImage1.Dispose(); memoryImage1 = null;
				}

				if (pd != null)
				{
					pd.Dispose(); pd = null;
				}
				if (pageDialog != null)
				{
					pageDialog.Dispose(); pageDialog = null;
				}
				if (printPreviewDialog != null)
				{
					printPreviewDialog.Dispose(); printPreviewDialog = null;
				}
			}
		}

		/// <summary>
		/// 印刷を行う
		/// </summary>
		public static void ProcPrint(ClsPrintInfo pinfo, bool isPrintSetting, PageSettings pageSettings)
		{
			isPrevCommentPrint = false;

			FrmPrint frmPrint = null;
			PrintDocument pd = null;

			try
			{
				try
				{
					frmPrint = new FrmPrint(pinfo);
					frmPrint.StartPosition = FormStartPosition.CenterParent;
					frmPrint.Show();
					CreateImage(frmPrint.PrintControl);
				}
				finally
				{
					if (frmPrint != null)
					{
						frmPrint.Dispose(); frmPrint = null;
					}
				}

				pd = new PrintDocument();

				if (string.IsNullOrEmpty(pinfo.DocumentTitle) == false)
					pd.DocumentName = pinfo.DocumentTitle;
				if (pageSettings != null)
					pd.DefaultPageSettings = pageSettings;
				// With isPrintSetting true, the dialog appears even when the default printer is
				// valid. Any result other than OK ends without printing.
				if (isPrintSetting || pd.PrinterSettings.IsValid == false)
				{
					using (PrintDialog pdialog = new PrintDialog())
					{
						pdialog.AllowPrintToFile = false;
						if (pdialog.ShowDialog() == DialogResult.OK)
							pd.PrinterSettings = pdialog.PrinterSettings;
						else
							return;
					}
				}
				pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
				// Print raises PrintPage for each page before it returns, so the bitmaps are still
				// valid while pages are drawn.
				pd.Print();
			}
			finally
			{
				if (memoryImage1 != null)
				{
					memoryImage1.Dispose(); memoryImage1 = null;
				}

				if (pd != null)
				{
					pd.Dispose(); pd = null;
				}
			}
		}

		/// <summary>
		/// プレビュー表示を行う
		/// </summary>
		public static void ProcPreview(ClsPrintInfo pinfo, DSTraceInfo.MeasureCommentDataTable tbl, PageSettings pageSettings)
		{
			// The flag starts as true and is cleared below when the comment filter leaves no rows,
			// so a comment page is added only when there is something to show.
			isPrevCommentPrint = true;

			FrmPrint frmPrint = null;
			FrmPrintComment frmPrintComment = null;
			PrintDocument pd = null;
			System.Windows.Forms.PageSetupDialog pageDialog = null;
			System.Windows.Forms.PrintPreviewDialog printPreviewDialog = null;

			try
			{

				try
				{
					frmPrint = new FrmPrint(pinfo);
					frmPrint.StartPosition = FormStartPosition.CenterParent;
					frmPrint.Show();

					frmPrintComment = new FrmPrintComment(tbl);
					frmPrintComment.StartPosition = FormStartPosition.CenterParent;
					frmPrintComment.Show();

					// For example, if every comment row has its visibility flag false, only the
					// trace panel is captured, the flag becomes false and the document has one
					// page.
					if (frmPrintComment.IsDisplayedData)
					{
						CreateImage(frmPrint.PrintControl, frmPrintComment.PrintControl);
					}
					else
					{
						CreateImage(frmPrint.PrintControl);
						isPrevCommentPrint = false;
					}
				}
				finally
				{
					if (frmPrint != null)
					{
						frmPrint.Dispose(); frmPrint = null;
					}
					if (frmPrintComment != null)
					{
						// The comment form is needed only for its captured panel, so it is
						// disposed alongside the trace form before printing begins.
						frmPrintComment.Dispose(); frmPrintComment = null;
					}
				}

				pd = new PrintDocument();

				if (!string.IsNullOrEmpty(pinfo.DocumentTitle)) pd.DocumentName = pinfo.DocumentTitle;
				if (pageSettings != null)
					pd.DefaultPageSettings = pageSettings;
				if (pd.PrinterSettings.IsValid == false)
				{
					using (PrintDialog printDialog = new PrintDialog())
					{
						printDialog.AllowPrintToFile = false;
						if (printDialog.ShowDialog() == DialogResult.Cancel) return;

						pd.PrinterSettings = printDialog.PrinterSettings;
					}
				}
				pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);

				printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
				printPreviewDialog.Document = pd;
				printPreviewDialog.WindowState = FormWindowState.Maximized;
				printPreviewDialog.ShowDialog();
			}
			finally
			{
				if (memoryImage1 != null)
				{
					memoryImage1.Dispose(); memoryImage1 = null;
				}

				if (pd != null)
				{
					pd.Dispose(); pd = null;
				}
				if (pageDialog != null)
				{
					pageDialog.Dispose(); pageDialog = null;
				}
				if (printPreviewDialog != null)
				{
					printPreviewDialog.Dispose(); printPreviewDialog = null;
				}
			}
		}

		/// <summary>
		/// 印刷を行う
		/// </summary>
		public static void ProcPrint(ClsPrintInfo pinfo, DSTraceInfo.MeasureCommentDataTable tbl, bool isPrintSetting, PageSettings pageSettings)
		{
			isPrevCommentPrint = true;

			FrmPrint frmPrint = null;
			FrmPrintComment frmPrintComment = null;
			PrintDocument pd = null;

			try
			{
				try
				{
					frmPrint = new FrmPrint(pinfo);
					frmPrint.StartPosition = FormStartPosition.CenterParent;
					frmPrint.Show();

					frmPrintComment = new FrmPrintComment(tbl);
					frmPrintComment.StartPosition = FormStartPosition.CenterParent;
					frmPrintComment.Show();

					if (frmPrintComment.IsDisplayedData)
					{
						CreateImage(frmPrint.PrintControl, frmPrintComment.PrintControl);
					}
					else
					{
						CreateImage(frmPrint.PrintControl);
						isPrevCommentPrint = false;
					}
				}
				finally
				{
					if (frmPrint != null)
					{
						frmPrint.Dispose(); frmPrint = null;
					}
					if (frmPrintComment != null)
					{
						frmPrintComment.Dispose(); frmPrintComment = null;
					}
				}

				pd = new PrintDocument();

				if (string.IsNullOrEmpty(pinfo.DocumentTitle) == false)
					pd.DocumentName = pinfo.DocumentTitle;
				if (pageSettings != null)
					pd.DefaultPageSettings = pageSettings;
				// This follows the same rule as the single-page overload: an explicit setting
				// request or an invalid default printer opens the dialog.
				if (isPrintSetting || pd.PrinterSettings.IsValid == false)
				{
					using (PrintDialog pdialog = new PrintDialog())
					{
						pdialog.AllowPrintToFile = false;
						if (pdialog.ShowDialog() == DialogResult.OK)
							pd.PrinterSettings = pdialog.PrinterSettings;
						else
							return;
					}
				}
				pd.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);
				pd.Print();
			}
			finally
			{
				if (memoryImage1 != null)
				{
					memoryImage1.Dispose(); memoryImage1 = null;
				}

				if (pd != null)
				{
					pd.Dispose(); pd = null;
				}
			}
		}

		/// <summary>
		/// 印刷イベント処理
		/// </summary>
		private static void pdoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// With comments on, successive calls alternate between pages. The first call draws
			// memoryImage1, sets is2Page and asks for more pages. The second call draws
			// memoryImage2 and resets is2Page, so the next document starts on page one.
			if (isPrevCommentPrint == false)
			{
				// DrawImage into MarginBounds scales the bitmap to fill the margin rectangle, so
				// its aspect ratio is not kept. For example, an 800x600 capture in a 650x900
				// margin area is stretched vertically.
				e.Graphics.DrawImage(memoryImage1, e.MarginBounds);
				e.HasMorePages = false;
			}
			else
			{
				if (is2Page == false)
				{
					// HasMorePages being true makes the document raise PrintPage again for the
					// comment page.
					e.Graphics.DrawImage(memoryImage1, e.MarginBounds);
					e.HasMorePages = true;
					is2Page = true;
				}
				else
				{
					e.Graphics.DrawImage(memoryImage2, e.MarginBounds);
					e.HasMorePages = false;
					is2Page = false;
				}
			}
		}

		/// <summary>
		/// 任意のフォーム上にのコントロールをコントロールと同サイズのBitMapとして取得し保持します
		/// </summary>
		private static void CreateImage(Control target)
		{
			// The bitmap matches the control exactly; for example, a 1000x700 control gives a
			// 1000x700 bitmap filled from its origin.
			memoryImage1 = new Bitmap(target.Width, target.Height);
			target.DrawToBitmap(memoryImage1, new Rectangle(0, 0, target.Width, target.Height));
		}

		/// <summary>
		/// 任意のフォーム上にのコントロールをコントロールと同サイズのBitMapとして取得し保持します (2bitMap版)
		/// </summary>
		private static void CreateImage(Control target1, Control target2)
		{
			// The single-control overload is reused so that memoryImage1 always holds the trace
			// page and memoryImage2 holds the comment page.
			CreateImage(target1);

			memoryImage2 = new Bitmap(target2.Width, target2.Height);
			target2.DrawToBitmap(memoryImage2, new Rectangle(0, 0, target2.Width, target2.Height));
		}

	}
}
