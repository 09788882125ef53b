/*
 * Shows a modal progress dialog while a conversion runs in the background. On load it makes itself
 * visible and starts two threads. One is an elapsed-time thread whose ticks update a label. The
 * other is a conversion thread built from the file manager and measure info passed to the
 * constructor. Completion sets the result to OK; an error or the Cancel button stops both threads
 * and sets Cancel. Thread events arrive off the UI thread, so the display and error handlers
 * re-invoke themselves on it. Closing disposes both threads.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06300
{
    public partial class FrmAnalyzing : Form
    {
        #region 定数定義
        /// <summary>
        /// Lets Proc_Error pass its exception argument through Control.Invoke when called from a
        /// worker thread.
        /// </summary>
        private delegate void ExceptionMethodInvoker(Exception ex);

        #endregion

        #region 変数定義

        private ElapsedTimeThread thread = null;
        private ProcConversionToolThread thConvert = null;

        /// <summary>
        /// Written by the timer handler just before Displayed_ElapsedTime reads it, so the
        /// displayed value is always the latest tick.
        /// </summary>
        private TimeSpan span;

        private SystemAnalysisFileManager fileMng = null;

        private ClsMeasureInfo minfo = null;
        #endregion

        #region 初期化処理
        public FrmAnalyzing(SystemAnalysisFileManager _fileMng,ClsMeasureInfo _minfo)
        {
            InitializeComponent();

            this.fileMng = _fileMng;
            this.minfo = _minfo;
        }
        #endregion

        #region 初期処理
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //可視化
            this.Show();

            //タイマースレッド生成
            thread = new ElapsedTimeThread();
            thread.ElapsedTime += new EventHandler<ElapsedTimeEventArgs>(this.thread_ElapsedTime);
            thread.start();

            //変換ツールスレッド生成
            this.thConvert = new ProcConversionToolThread(this.fileMng, this.minfo);
            this.thConvert.Error += new EventHandler<ErrorEventArgs>(this.thConvert_Error);
            this.thConvert.Complite += new EventHandler(this.thConvert_Complite);
            this.thConvert.start();
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it, so the complete, cancel and error paths
        /// all end up here, where both threads are disposed.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            //スレッド破棄
            this.thread.Dispose();
            this.thConvert.Dispose();

            base.OnClosing(e);
        }

        private void thread_ElapsedTime(object sender, ElapsedTimeEventArgs e){
            this.span = e.TmSpan;
            this.Displayed_ElapsedTime();
        }
        private void thConvert_Error(object sender, ErrorEventArgs e){
            this.Proc_Error(e.exception);

        }
        /// <summary>
        /// Only sets the result; the threads are not stopped here but disposed when the resulting
        /// close reaches OnClosing.
        /// </summary>
        private void thConvert_Complite(object sender, EventArgs e){

            //終了
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e){

            //スレッド終了
            this.thread.Stop();
            this.thConvert.Stop();

            //終了
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Uses TimeSpan.Minutes and Seconds components, so hours are not shown: 1:05 picks
        /// SS06300_002 with "01","05", while 0:42 picks SS06300_001 with "42".
        /// </summary>
        private void Displayed_ElapsedTime()
        {
            //マルチスレッド呼び出し
            if (this.lblElapsedTime.InvokeRequired)
            {
                this.lblElapsedTime.Invoke(new MethodInvoker(Displayed_ElapsedTime));
                return;
            }

            if (this.span.Minutes > 0)
            {
                this.lblElapsedTime.Text = CalvaVik.SetupSystem.SS00000.ApplicationResourceManager.GetString("SS06300_002",
                    new string[] { this.span.Minutes.ToString("00"), this.span.Seconds.ToString("00") });
            }
            else
            {
                this.lblElapsedTime.Text = CalvaVik.SetupSystem.SS00000.ApplicationResourceManager.GetString("SS06300_001",
                    new string[] { this.span.Seconds.ToString("00") });
            }
        }


        /// <summary>
        /// A ThreadAbortException skips the log and the message; any other exception is written to
        /// the error log and warning MSG_06300_W200 is shown with the form caption.
        /// </summary>
        private void Proc_Error(Exception exception)
        {
            //マルチスレッド呼び出し
            if (this.InvokeRequired)
            {
                this.Invoke(new ExceptionMethodInvoker(Proc_Error), new object[] { exception });
                return;
            }

            //スレッド終了
            this.thread.Stop();
            this.thConvert.Stop();

            //例外なら、ログとメッセージ表示
            if (!(exception is System.Threading.ThreadAbortException))
            {
                CalvaVik.SetupSystem.SS00001.LogManager.WriteErrorLog(exception);
                CalvaVik.SetupSystem.SS00002.MessageManager.Show("MSG_06300_W200", this.Text);
            }


            //失敗として終了
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

        }


        #endregion
    }
}
