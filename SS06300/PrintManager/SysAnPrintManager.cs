/*
 * Turns a print-layout form into a fixed-size bitmap, then copies it to the clipboard, shows it in
 * a print preview or sends it to a printer. Each public method creates an FrmPrintImage, calls
 * PrePrint, captures the Preview control with CreateImage and stretches it with
 * ResizeImageToPrintSize. The result goes into the static memoryImage1. pdoc_PrintPage draws that
 * bitmap, so it must stay alive until preview or printing finishes. Each method then disposes it
 * and sets it to null in its finally block.
 */
#region

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

#endregion

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// 印刷クラス
    /// </summary>
    public class SysAnPrintManager
    {
        #region メンバ変数

        /// <summary>
        /// Set by each Proc method, read by pdoc_PrintPage, and disposed and nulled in that
        /// method's finally block, so it only holds an image during one call.
        /// </summary>
        private static Bitmap memoryImage1;

        #endregion メンバ変数

        #region プロパティ

        /// <summary>
        ///     印刷するイメージを作成します
        /// </summary>
        /// <param name="target"></param>
        private static Bitmap CreateImage(Control target)
        {
            // The bitmap matches the control's current size, so a larger control gives a larger
            // source image before resizing.
            var bmp = new Bitmap(target.Width, target.Height);
            // Renders the whole control into the bitmap starting at its top-left corner, including
            // parts that may not be visible on screen.
            target.DrawToBitmap(bmp, new Rectangle(0, 0, target.Width, target.Height));
            return bmp;
        }

        /// <summary>
        ///     画像のサイズを変更します。
        /// </summary>
        /// <param name="srcbmp"></param>
        private static Bitmap ResizeImageToPrintSize(Bitmap srcbmp)
        {
            // The source is stretched to exactly this size whatever its shape; for example, a
            // 515x374 capture is doubled on both axes, while a 1030x500 one is only stretched
            // vertically.
            var printsize = new Size(1030, 748);

            var dstbmp = new Bitmap(printsize.Width, printsize.Height);
            var g = Graphics.FromImage(dstbmp);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(srcbmp, 0, 0, printsize.Width, printsize.Height);
            // 描き終えた Graphics はここで破棄する。残すと、印刷した画像を破棄したあとでファイナライザがこれを破棄し、
            // 解放済みの画素を読んで落ちる
            g.Dispose();
            // The caller owns the returned bitmap; every caller here stores it in memoryImage1 so
            // the finally block disposes it.
            return dstbmp;
        }

        #endregion プロパティ

        #region 静的メソッド

        public static void ProcCopyToClipBord(
            SS06300ClsPrintInfo pinfo,
            ContainerSystemAnalysis container
            )
        {
            FrmPrintImage frmPrint = null;

            try
            {
                // PrePrint must run before PrintControl so the form has built its print image when
                // it is captured.
                frmPrint = new FrmPrintImage(pinfo, container);
                   // 印刷イメージ作成。
                frmPrint.PrePrint();

                Bitmap bmp = CreateImage(frmPrint.PrintControl(FrmPrintImage.PrintType.Preview));
                memoryImage1 = ResizeImageToPrintSize(bmp);
                Clipboard.SetImage(memoryImage1);
            }
            finally
            {
                // The form and the image are released even if building, capturing or copying
                // throws.
                if (frmPrint != null)
                {
                    frmPrint.Dispose();
                    frmPrint = null;
                }
                if (memoryImage1 != null)
                {
                    memoryImage1.Dispose();
                    memoryImage1 = null;
                }
            }
        }


        /// <summary>
        ///     プレビュー表示します。
        /// </summary>
        /// <param name="pinfo">プリント情報クラス</param>
        public static void ProcPreview(
            SS06300ClsPrintInfo pinfo,
            PageSettings pageSettings,
            ContainerSystemAnalysis container
            )
        {
            FrmPrintImage frmPrint = null;
            PrintDocument pdoc = null;
            PageSetupDialog psd = null;
            PrintPreviewDialog previewDlg = null;

            try
            {
                // This inner try disposes the form as soon as the image is captured, so the form
                // is not kept alive while the dialogs are open.
                try
                {
                    frmPrint = new FrmPrintImage(pinfo, container);
                       // 印刷イメージ作成。
                    frmPrint.PrePrint();

                    Bitmap bmp = CreateImage(frmPrint.PrintControl(FrmPrintImage.PrintType.Preview));
                    memoryImage1 = ResizeImageToPrintSize(bmp);
                }
                finally
                {
                    if (frmPrint != null)
                    {
                        frmPrint.Dispose();
                        frmPrint = null;
                    }
                }
                pdoc = new PrintDocument();

                // A null or empty title leaves PrintDocument's default document name.
                if (!string.IsNullOrEmpty(pinfo.DocumentTitle))
                {
                    pdoc.DocumentName = pinfo.DocumentTitle;
                }


                // A null value keeps the default page settings of the PrintDocument.
                if (pageSettings != null)
                {
                    pdoc.DefaultPageSettings = pageSettings;
                }

                // If the current printer settings are not valid, the user must pick a printer.
                // Cancelling returns early, and the outer finally still disposes the image and the
                // document.
                if (!pdoc.PrinterSettings.IsValid)
                {
                    using (var printPreviewDialog1 = new PrintDialog())
                    {
                        printPreviewDialog1.AllowPrintToFile = false;
                        if (printPreviewDialog1.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                        pdoc.PrinterSettings = printPreviewDialog1.PrinterSettings;
                    }
                }
                // The handler reads memoryImage1 when the preview renders pages, so the image must
                // not be disposed before ShowDialog returns.
                pdoc.PrintPage += pdoc_PrintPage;


                
                // プレビューダイアログ
                previewDlg = new PrintPreviewDialog();
                previewDlg.Document = pdoc;
                previewDlg.WindowState = FormWindowState.Maximized;
                // This is a modal dialog, so the finally block runs only after the user closes the
                // preview.
                previewDlg.ShowDialog();

            }
            finally
            {
                if (memoryImage1 != null)
                {
                    memoryImage1.Dispose();
                    memoryImage1 = null;
                }
                if (pdoc != null)
                {
                    pdoc.Dispose();
                    pdoc = null;
                }
                if (psd != null)
                {
                    psd.Dispose();
                    psd = null;
                }
                if (previewDlg != null)
                {
                    previewDlg.Dispose();
                    previewDlg = null;
                }
            }
        }


        /// <summary>
        ///     印刷します
        ///     ドキュメント名は、プログラム内で作ります。
        /// </summary>
        /// <param name="pinfo">プリント情報クラス</param>
        /// <param name="pageSettings">印刷に使用するページ設定</param>
        public static void ProcPrint(
            SS06300ClsPrintInfo pinfo,
            bool isPrintSetting,
            PageSettings pageSettings,
            ContainerSystemAnalysis container)
        {
            FrmPrintImage frmPrint = null;
            PrintDocument pdoc = null;

            try
            {
                try
                {
                    frmPrint = new FrmPrintImage(pinfo, container);
                      // 印刷イメージ作成。
                    frmPrint.PrePrint();

                    // The print path captures the same Preview control as the preview and the
                    // clipboard, so all three produce the same image.
                    Bitmap bmp = CreateImage(frmPrint.PrintControl(FrmPrintImage.PrintType.Preview));
                    memoryImage1 = ResizeImageToPrintSize(bmp);
                }
                finally
                {
                    if (frmPrint != null)
                    {
                        frmPrint.Dispose();
                        frmPrint = null;
                    }
                }
                pdoc = new PrintDocument();

                if (!string.IsNullOrEmpty(pinfo.DocumentTitle))
                {
                    pdoc.DocumentName = pinfo.DocumentTitle;
                }

                // 印刷ページ設定を反映させます。
                if (pageSettings != null)
                {
                    pdoc.DefaultPageSettings = pageSettings;
                }

                // プリンタ設定していないか、強制設定指定されている場合はプリンタダイアログ表示
                if (isPrintSetting || !pdoc.PrinterSettings.IsValid)
                {
                    // プリンタを選択してないので設定ダイアログを表示
                    using (var printDialog1 = new PrintDialog())
                    {
                        printDialog1.AllowPrintToFile = false;
                        // Only OK applies the chosen printer. Any other result returns without
                        // printing, and the image and document are still disposed.
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            pdoc.PrinterSettings = printDialog1.PrinterSettings;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // Print raises PrintPage synchronously from here, and the handler uses
                // memoryImage1 before the finally block releases it.
                pdoc.PrintPage += pdoc_PrintPage;
                // 印刷
                pdoc.Print();
            }
            finally
            {
                // The image is released only after Print returns, because the handler uses it
                // until then.
                if (memoryImage1 != null)
                {
                    memoryImage1.Dispose();
                    memoryImage1 = null;
                }
                if (pdoc != null)
                {
                    pdoc.Dispose();
                    pdoc = null;
                }
            }
        }

        /// <summary>
        ///     プリント処理（ページ単位）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //用紙に合わせてをビットマップを印刷
            e.Graphics.DrawImage(memoryImage1, e.MarginBounds);
            // The image was drawn stretched into MarginBounds, the page area inside the margins,
            // so everything fits on one page and printing stops after the first page.
            e.HasMorePages = false;
        }

        #endregion メソッド
    }
}
