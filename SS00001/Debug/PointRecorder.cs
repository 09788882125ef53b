/*
 * Records named checkpoints with milliseconds since construction in a fixed-size ring buffer and
 * can copy them to the clipboard as a tab-separated table. Record overwrites the oldest entry once
 * the buffer is full, and History replays entries oldest first whether or not it has wrapped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

namespace CalvaVik.SetupSystem.SS00001.Debug
{
    /// <summary>
    /// コードのあらゆるところにメッセージを打ちレポート化する
    /// </summary>
    public class PointRecorder
    {
        Stopwatch stopWatch;
        RecordInfo[] history;
        int recordPos;
        bool cycled;

        public struct RecordInfo
        {
            public string Name;
            public long Time;
        }

        /// <summary>
        /// historyCount must be at least 1; with 0 the first Record indexes an empty array and
        /// throws.
        /// </summary>
        public PointRecorder(int historyCount)
        {
            history = new RecordInfo[historyCount];
            recordPos = 0;
            cycled = false;

            stopWatch = Stopwatch.StartNew();
        }

        public void Record(string name)
        {
            history[recordPos].Name = name;
            history[recordPos].Time = stopWatch.ElapsedMilliseconds;
            recordPos++;
            // cycled marks that every slot now holds data, so History must start at recordPos,
            // which then points at the oldest entry.
            if (history.Length <= recordPos)
            {
                recordPos = 0;
                cycled = true;
            }
        }

        public IEnumerable<RecordInfo> History
        {
            get
            {
                if (cycled)
                {
                    for (int i = 0; i < history.Length; i++)
                    {
                        // Example with 3 slots and records A, B, C, D: D overwrote slot 0 and
                        // recordPos is 1, so this yields B, C, D.
                        yield return history[(recordPos + i) % history.Length];
                    }
                }
                else
                {
                    for (int i = 0; i < recordPos; i++)
                    {
                        yield return history[i];
                    }
                }
            }
        }
        public void ReportToClipboard()
        {
            var errInfo = new StringBuilder();
            errInfo.AppendFormat("{0}\t{1}\t{2}\n", "PointName", "ElapseTime", "DiffTime");
            long lastTime = 0;
            foreach (var rec in this.History)
            {
                errInfo.AppendFormat("{0}\t{1}\t{2}\n", rec.Name, rec.Time, rec.Time - lastTime);
                lastTime = rec.Time;
            }

            // Clipboard access needs an STA thread, so the text is set on a new one and Join
            // blocks until it finishes. The first row's DiffTime is measured from 0, so it equals
            // its elapsed time.
            var th = new Thread(() => Clipboard.SetText(errInfo.ToString()));
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            th.Join();
        }
    }
}
