/*
 * Lets work running on a BackgroundWorker report typed progress and read a cancel request, while
 * UI code listens to a typed event. ReportProgress hands the state to the worker as UserState, and
 * the worker's ProgressChanged handler casts it back to T and raises the adapter's own event.
 */
using System;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 処理の経過を報告する側のインターフェース
    /// </summary>
    /// <typeparam name="T">経過情報の型</typeparam>
    public interface IProgressAdapter<T>
    {
        /// <summary>経過を報告する</summary>
        void ReportProgress(T state);

        /// <summary>中断が要求されているか</summary>
        bool CancelRequired { get; }
    }

    /// <summary>
    /// 経過報告イベントの引数
    /// </summary>
    public class ProgressAdapterReportArgs<T> : EventArgs
    {
        public ProgressAdapterReportArgs(T state)
        {
            this.State = state;
        }

        /// <summary>報告された経過情報</summary>
        public T State { get; private set; }
    }

    /// <summary>
    /// BackgroundWorker を通して、作業スレッドからの経過を UI スレッドへ渡すアダプター
    /// </summary>
    public class BgWorkerProgressAdapter<T> : IProgressAdapter<T>
    {
        private readonly BackgroundWorker bgWorker;

        public BgWorkerProgressAdapter(BackgroundWorker bgWorker)
        {
            this.bgWorker = bgWorker;
            // Subscribed here and never removed, so every report on this worker reaches the
            // handler below, including reports not made through this adapter.
            this.bgWorker.ProgressChanged += this.bgWorker_ProgressChanged;
        }

        /// <summary>経過が報告されたとき（BackgroundWorker を生成したスレッドで発生）</summary>
        public event EventHandler<ProgressAdapterReportArgs<T>> ProgressChanged;

        /// <summary>中断が要求されているか（BackgroundWorker.CancellationPending）</summary>
        public bool CancelRequired
        {
            get { return this.bgWorker.CancellationPending; }
        }

        /// <summary>経過を報告する</summary>
        public void ReportProgress(T state)
        {
            // The percentage is always 0 and only UserState carries data; BackgroundWorker throws
            // InvalidOperationException here unless WorkerReportsProgress is true.
            this.bgWorker.ReportProgress(0, state);
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var handler = this.ProgressChanged;
            if (handler != null)
            {
                // A UserState that is not a T, for example from another caller of the same worker,
                // makes this cast throw.
                handler(this, new ProgressAdapterReportArgs<T>((T)e.UserState));
            }
        }
    }
}
