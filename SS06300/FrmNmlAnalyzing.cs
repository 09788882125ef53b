/*
 * Modal dialog shown while a normal-kind measurement is being converted. On load it starts an
 * elapsed-time thread that updates the label, and an ExtConvertThread over a FileManager of kind
 * Normal. Both threads raise their events on their own threads, so each handler switches to the UI
 * thread before it touches the form. On completion the result is read into the measurement info,
 * and the dialog closes with OK, or with Cancel if nothing was read. Cancel or any error stops
 * both threads and closes with Cancel.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS06300.Running;

namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// 標準測定の解析中画面：測定データを変換ツールで周波数応答に変換し、結果を測定情報に読み込む。
    /// 経過時間を表示し、キャンセルで中断する。
    /// </summary>
    public class FrmNmlAnalyzing : Form
    {
        /// <summary>
        /// Lets Proc_Error be passed to Invoke together with its exception argument.
        /// </summary>
        private delegate void ExceptionMethodInvoker(Exception ex);

        private readonly Label lblElapsedTime = new Label();
        private readonly Button btnCancel = new Button();
        private readonly MeasureInfo minfo;
        private readonly FileManager fileMng = new FileManager(FileManager.MeasKind.Normal);
        private SS06300.ElapsedTimeThread thread;
        private ExtConvertThread thConvert;

        public FrmNmlAnalyzing(MeasureInfo minfo)
        {
            this.minfo = minfo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(280, 90);
            lblElapsedTime.SetBounds(12, 12, 256, 30);
            btnCancel.SetBounds(100, 52, 80, 26);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(lblElapsedTime);
            Controls.Add(btnCancel);
            // Esc then runs btnCancel_Click as well, so it also stops both threads.
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            thread = new SS06300.ElapsedTimeThread();
            thread.ElapsedTime += new EventHandler<ElapsedTimeEventArgs>(thread_ElapsedTime);
            thread.start();

            thConvert = new ExtConvertThread(fileMng, minfo);
            thConvert.Error += new EventHandler<Running.ErrorEventArgs>(thConvert_Error);
            thConvert.Complite += new EventHandler(thConvert_Complite);
            // Handlers are attached before Start because the worker can raise Complite or Error as
            // soon as it runs.
            thConvert.Start();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Setting DialogResult in the handlers below closes the dialog and leads here, so both
            // threads are disposed on every way out; after a cancel or an error this repeats Stop,
            // which has nothing left to do.
            thread.Dispose();
            thConvert.Dispose();
            base.OnClosing(e);
        }

        private void thread_ElapsedTime(object sender, ElapsedTimeEventArgs e)
        {
            // BeginInvoke needs a window handle, so ticks that arrive before the handle exists or
            // after the form is disposed are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // For example, 2 minutes 5 seconds fills SS06300_002 with "02" and "05", while 45
            // seconds fills SS06300_001 with "45" alone.
            BeginInvoke(new MethodInvoker(() =>
            {
                // 分があれば「分:秒」、無ければ秒のみ
                lblElapsedTime.Text = (e.TmSpan.Minutes > 0)
                    ? ApplicationResourceManager.GetString("SS06300_002",
                        new string[] { e.TmSpan.Minutes.ToString("00"), e.TmSpan.Seconds.ToString("00") })
                    : ApplicationResourceManager.GetString("SS06300_001", new string[] { e.TmSpan.Seconds.ToString("00") });
            }));
        }

        private void thConvert_Error(object sender, Running.ErrorEventArgs e)
        {
            Proc_Error(e.exception);
        }

        private void thConvert_Complite(object sender, EventArgs e)
        {
            // Raised on the conversion thread; BeginInvoke reposts it to the UI thread without
            // making the worker wait.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(thConvert_Complite), sender, e);
                return;
            }
            try
            {
                // 変換結果を測定情報へ
                minfo.ResultData = fileMng.ReadResultData(minfo);
            }
            catch (Exception ex)
            {
                // A failed read is handled like a conversion error: both threads stop, the error
                // is logged, a message is shown, and the dialog is cancelled.
                Proc_Error(ex);
                return;
            }
            // A read that returns null without throwing still ends as Cancel, so a caller sees OK
            // only when ResultData is set.
            DialogResult = (minfo.ResultData == null) ? DialogResult.Cancel : DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            thread.Stop();
            thConvert.Stop();
            DialogResult = DialogResult.Cancel;
        }

        private void Proc_Error(Exception exception)
        {
            if (InvokeRequired)
            {
                // Unlike the BeginInvoke in thConvert_Complite, Invoke holds the calling thread
                // until the error has been handled on the UI thread.
                Invoke(new ExceptionMethodInvoker(Proc_Error), new object[] { exception });
                return;
            }
            thread.Stop();
            thConvert.Stop();
            LogManager.WriteErrorLog(exception);
            MessageManager.Show("MSG_06300_W200", Text);
            DialogResult = DialogResult.Cancel;
        }
    }
}
