/*
 * Dumps whichever of an amplifier's NV, RAM and ROM address ranges the caller names in dumpTypes
 * into a text file the user picks. The ranges are hex strings from the axis's first amplifier
 * table row. Reading runs on a BackgroundWorker behind a modal processing form: the form's Load
 * handler starts the worker, and its FormClosing handler refuses to close while the worker is
 * busy. Each read is an address parameter read request sent through the shared communication
 * manager, and its reply is split into fixed-width hex values written one per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
namespace CalvaVik.SetupSystem.SS00140
{
    /// <summary>
    ///  パラメータベースユーティリティ クラス
    /// </summary>
    public static class ParamBaseUtils
    {
        /// <summary>
        /// アンプメモリのダンプを取る
        /// </summary>
        /// <param name="axisMngr">軸情報管理</param>
        public static void AmpMemoryDump(AxisManager axisMngr, string[] dumpTypes)
        {
            // 1回
            if (axisMngr == null || !axisMngr.IsConnected || axisMngr.IsSpecialAmp || dumpTypes == null)
                return;

            // 対象
            var memInfo = new[] { 
                new {
                    // Each From and To is an inclusive address parsed as hexadecimal, so a
                    // malformed string makes int.Parse throw here, before any dialog is shown.
                    Name = "NV",
                    From = int.Parse(axisMngr.TBL010Amp[0].EEPROMFrom, System.Globalization.NumberStyles.HexNumber),
                    To = int.Parse(axisMngr.TBL010Amp[0].EEPROMTo, System.Globalization.NumberStyles.HexNumber),
                },
                new {
                    Name = "RAM",
                    From = int.Parse(axisMngr.TBL010Amp[0].RAMFrom, System.Globalization.NumberStyles.HexNumber),
                    To = int.Parse(axisMngr.TBL010Amp[0].RAMTo, System.Globalization.NumberStyles.HexNumber),
                },
                new {
                    Name = "ROM",
                    From = int.Parse(axisMngr.TBL010Amp[0].ROMFrom, System.Globalization.NumberStyles.HexNumber),
                    To = int.Parse(axisMngr.TBL010Amp[0].ROMTo, System.Globalization.NumberStyles.HexNumber),
                }
            };

            // 希望する領域のみ
            var targetMemInfo = memInfo.Where(info => dumpTypes.Contains(info.Name)).ToArray();
            // Names in dumpTypes that match none of NV, RAM or ROM are ignored, so an empty or
            // unmatched list ends here without asking for a file.
            if (targetMemInfo.Length <= 0)
                return;

            // 出力ファイル名取得
            string filePath = null;
            using (var sfd = new SaveFileDialog())
            {
                sfd.OverwritePrompt = true;
                sfd.RestoreDirectory = true;
                sfd.Title = "アンプメモリダンプ 保存ファイル指定 [" + string.Join(", ", targetMemInfo.Select(info => info.Name).ToArray()) + "]";
                sfd.Filter = "メモリダンプファイル|*.txt";
                var result = sfd.ShowDialog();
                if (result == DialogResult.OK)
                    filePath = sfd.FileName;
            }
            // Cancelling the dialog leaves filePath null, so nothing is read or written.
            if (filePath == null)
                return;

            // フォームを閉じれないように
            var mainForm = Application.OpenForms.OfType<Form>().FirstOrDefault();
            if (filePath == null)
                return;

            // メモリダンプ取得
            EventHandler onLoad = null;
            FormClosingEventHandler onClose = null;
            using (var bgWorker = new BackgroundWorker())
            {
                // 処理中画面を表示
                using (var waitingForm = new FrmProcessingPlate())
                {
                    bgWorker.WorkerReportsProgress = false;
                    bgWorker.WorkerSupportsCancellation = false;
                    // This runs after DoWork ends, whether it succeeded or threw. The worker is no
                    // longer busy at that point, so the Close call passes the FormClosing check
                    // below.
                    bgWorker.RunWorkerCompleted += (s, a) =>
                    {
                        // フォームを閉じる
                        waitingForm.Close();
                        if (a.Error != null)
                            MessageBox.Show(a.Error.Message, "アンプメモリダンプ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    };
                    // DoWork runs on a worker thread; any exception here (parse, IOException, file
                    // access) surfaces only through RunWorkerCompleted, which closes the wait form
                    // and shows the error.
                    bgWorker.DoWork += (s, a) =>
                    {
                        // それぞれの戻り値は分割して読む
                        var axisNo = byte.Parse(axisMngr.AxisNo, System.Globalization.NumberStyles.HexNumber);
                        var readReq = new RequestProcess(axisNo);
                        var commMngr = ApplicationSettingsManager.Instance.CommunicationManager;
                        // Sends one read of count units of len bytes starting at addr. It returns
                        // the reply, after its first two characters, as hex strings of len*2
                        // characters each; integer division drops any trailing partial unit. The
                        // single readReq is reused, so SendService is cleared before each request.
                        Func<int, int, int, IEnumerable<string>> sendReadReq = (addr, len, count) =>
                        {
                            var request = AddressParameterReadService.CreateSendServiceString(addr.ToString("X6"), (byte)len, (byte)count);
                            readReq.SendService.Clear();
                            readReq.SendService.Add(request);
                            commMngr.EntryRequestProcess(readReq);
                            // Any non-success result aborts the whole dump with an IOException,
                            // and the file keeps whatever was written before it.
                            if (readReq.Result != CommunicationResult.Success)
                                throw new IOException();
                            var hexLen = len * 2;
                            var readData = readReq.RecvService[0];
                            var datas =
                                from i in Enumerable.Range(0, (readData.Length - 2) / hexLen)
                                select readData.Substring(2 + i * hexLen, hexLen);
                            return datas;
                        };
 
                        // Opening the writer creates or overwrites the chosen file; the dialog has
                        // already asked before overwriting.
                        using (var sw = new StreamWriter(filePath))
                        {
                            sw.WriteLine("[AxisInfo]");
                            sw.WriteLine("AxisNo," + axisMngr.AxisNo);
                            sw.WriteLine("AxisName," + axisMngr.AxisName);
                            sw.WriteLine("AmpId," + axisMngr.AmpId);
                            sw.WriteLine("AmpModel," + axisMngr.AmpModel);
                            sw.WriteLine("MotorModel," + axisMngr.MotorModel);
                            sw.WriteLine("ModuleVersion," + axisMngr.ModuleVersion);
                            sw.WriteLine("SoftwareVertion," + axisMngr.SoftwareVertion);
                            sw.WriteLine();
                            foreach (var memArea in targetMemInfo)
                            {
                                sw.WriteLine("[" + memArea.Name + "]");
                                // To is inclusive, hence the +1.
                                var targetSize = memArea.To - memArea.From + 1;
                                // 開始位置をそろえて、塊で読んだほうが効率がよい
                                var sizes = new byte[] { 8, 4, 2, 1 };
                                // The unit is the largest of 8, 4, 2 or 1 bytes that divides the
                                // start address. A size of 1 always matches, so First never
                                // throws. For From 0x1004, 0x1004 % 8 is 4 and 0x1004 % 4 is 0,
                                // giving 4-byte units.
                                var size = sizes.First(sz => memArea.From % sz == 0);
                                var bundleMemCount = targetSize / size;
                                var bundleMemFrom = memArea.From;
                                // Each request reads at most 8 units. For From 0x1004 and To
                                // 0x10FF there are 252 bytes, or 63 units of 4. That gives seven
                                // requests of 8 units and one of 7, each advancing the start by 32
                                // bytes.
                                for (var restMemCount = bundleMemCount; restMemCount > 0; )
                                {
                                    var memCount = restMemCount < 8 ? restMemCount : 8;
                                    var datas = sendReadReq(bundleMemFrom, size, memCount);
                                    var addr = bundleMemFrom;
                                    foreach (var data in datas)
                                    {
                                        // Each line holds the six-digit hex address, the unit size
                                        // in bytes and the value exactly as it came in the reply.
                                        sw.WriteLine("0x{0:X6},0x{1:X2},0x{2}", addr, size, data);
                                        addr += size;
                                    }
                                    restMemCount -= memCount;
                                    bundleMemFrom += size * memCount;
                                }

                                // 塊で読めなかった部分を1つずつ読む
                                var smallMemFrom = memArea.From + bundleMemCount * size;
                                // Bytes left past the last whole unit are read one per request.
                                // For example, From 0x2000 and To 0x200A is 11 bytes: one 8-byte
                                // unit, then 0x2008 to 0x200A read singly.
                                for (var addr = smallMemFrom; addr <= memArea.To; addr++)
                                {
                                    var data = sendReadReq(addr, 1, 1).First();
                                    sw.WriteLine("0x{0:X6},0x{1:X2},0x{2}", addr, 1, data);
                                }
                                sw.WriteLine();
                            }
                        }
                    };

                    // Starting the worker from Load means RunWorkerCompleted, which closes the
                    // form, cannot run before ShowDialog has shown it.
                    onLoad = (s, a) =>
                    {
                        bgWorker.RunWorkerAsync();
                    };
                    waitingForm.Load += onLoad;
                    onClose = (s, a) =>
                    {
                        // Cancels every close attempt, including one by the user, while the worker
                        // is still running.
                        a.Cancel = bgWorker.IsBusy;
                    };
                    waitingForm.FormClosing += onClose;
                    // ShowDialog blocks until RunWorkerCompleted closes the form, so the form and
                    // worker are disposed only after the dump has ended.
                    waitingForm.ShowDialog();
                }
            }
        }
    }
}
