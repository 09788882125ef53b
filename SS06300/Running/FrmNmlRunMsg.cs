/*
 * A progress dialog for a normal measurement run that callers may update from any thread. Setting
 * TIMES or MODE rebuilds the message label, and NowBufferPoint moves the progress bar. Both paths
 * move onto the UI thread first and stop updating once DialogResult is set. BufferingPoint must be
 * set before MaxTimes, because the bar maximum is computed only when MaxTimes is assigned.
 * Close(res) and the cancel button end the dialog by setting DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// 通常測定時の進捗FROM
    /// </summary>
    public partial class FrmNmlRunMsg : Form
    {
        private int _times;
        private int _maxtimes;
        private int _bufferingPointLength;
        private MODE_TYPE _mode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmNmlRunMsg()
        {
            InitializeComponent();
            // Runs SetLabel, so the label starts with the Measure text (the default mode) plus the
            // count for pass 1.
            TIMES = 1;
            prg.Value = 0;
            _bufferingPointLength = 1024;
        }

        /// <summary>
        /// グラフ測定回数
        /// </summary>
        public int MaxTimes
        {
            set
            {
                _maxtimes = value;
                SetProgressMax();
            }
        }
        /// <summary>
        /// 何回目かセットする
        /// </summary>
        public int TIMES
        {
            set
            {
                _times = value;
                SetLabel();
            }
        }

        /// <summary>
        /// 測定/読み込みか
        /// </summary>
        public MODE_TYPE MODE
        {
            get { return _mode; }
            set
            {
                _mode = value;
                SetLabel();
            }
        }

        /// <summary>
        /// バッファリング点数
        /// </summary>
        public int BufferingPoint
        {
            get { return _bufferingPointLength; }
            set { _bufferingPointLength = value; }
        }

        /// <summary>
        /// 進捗
        /// </summary>
        public int NowBufferPoint
        {
            set
            {
                //プログレスバー更新
                SetProgressValue(value);
            }
        }

        /// <summary>
        /// ラベルにメッセージを出す
        /// </summary>
        private void SetLabel()
        {
            //中断の場合いったん戻る
            if (this.DialogResult != DialogResult.None)
                return;

            // When called from a worker thread, re-runs itself on the label's UI thread and
            // returns.
            if (lblMsg.InvokeRequired)
            {
                lblMsg.Invoke(new MethodInvoker(SetLabel));
                return;
            }

            //メッセージ格納
            switch (_mode)
            {
                case MODE_TYPE.Measure:
                    lblMsg.Text = ApplicationResourceManager.GetString("SS06300_010");
                    break;
                case MODE_TYPE.Read:
                    lblMsg.Text = ApplicationResourceManager.GetString("SS06300_011");
                    break;
            }
            
            // A TIMES value of zero or less leaves only the mode text.
            if(_times > 0)
            {
                lblMsg.Text += ApplicationResourceManager.GetString("SS06300_012", _times.ToString());
            }

        }

        /// <summary>
        /// 最大値セット
        /// </summary>
        private void SetProgressMax()
        {
            // Each pass counts two buffers, one for Measure and one for Read, so 1024 points and
            // MaxTimes 3 give 6144. Changing BufferingPoint later does not recompute this.
            prg.Maximum = _bufferingPointLength * (_maxtimes * 2);
        }

        /// <summary>
        /// 進捗セット
        /// </summary>
        private void SetProgressValue(int value)
        {
            // Setting a Value outside 0..Maximum throws, and the catch below drops that update
            // silently.
            try
            {
                if (this.DialogResult != DialogResult.None)
                    return;
                if (prg.InvokeRequired)
                {
                    prg.Invoke(new Action<int>(SetProgressValue),value);
                    return;
                }
                //現在演算回数
                int times = 1;
                // With MaxTimes of one or less, TIMES is ignored and progress stays within the
                // first pass.
                if(_maxtimes > 1)
                {
                    times = _times;
                }

                //加算値の作成
                int progressSoFar = _bufferingPointLength * (times-1) * 2; //今までの進捗が入る
                // Read mode starts after the Measure half of the pass. With 1024 points, pass 2 in
                // Read gives 2048 + 1024 = 3072, so a value of 100 shows 3172.
                if(_mode == MODE_TYPE.Read)
                    progressSoFar += _bufferingPointLength;

                int now = value + progressSoFar;
                // The bar briefly takes one more than the target and is then set back. This
                // happens only while the target is below Maximum, so the higher value stays in
                // range.
                if (now < prg.Maximum)
                {
                    prg.Value = now + 1;
                }
                prg.Value = now;
            }
            catch
            {
            }
        }


        /// <summary>
        /// ウィンドウを消す
        /// </summary>
        public void Close(DialogResult res)
        {
            // Does nothing once disposed. Otherwise it moves to the UI thread and sets
            // DialogResult, which ends a ShowDialog call and makes later label and progress
            // updates return early.
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<DialogResult>(Close), res);
                return;
            }

            this.DialogResult = res;
        }

        /// <summary>
        /// 中断ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close(DialogResult.Cancel);
        }

        /// <summary>
        /// Selects the label text and whether the progress offset adds the Measure half of the
        /// current pass.
        /// </summary>
        public enum MODE_TYPE
        {
            /// <summary>
            /// 測定
            /// </summary>
            Measure = 0,
            /// <summary>
            /// 参照
            /// </summary>
            Read = 1
        }


    }
}
