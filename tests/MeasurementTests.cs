/*
 * Exercises measurement features: DFT files written and read back, the FFT window opened from a
 * saved file, the channel selection dialog, the FFT algorithms compared with a direct DFT, and
 * trace files saved and read back with their channels and comments. Each file goes to a uniquely
 * named temp path and is deleted in a finally block. The constructor sets the database path,
 * places the shipped files and creates the settings singleton, whose ApplicationEncoding every
 * file read and write here uses. The class shares the Communication collection with the main
 * window tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS05000;
using CalvaVik.SetupSystem.SS05000.Algorithm;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using Xunit;
using FILE_KBN = CalvaVik.SetupSystem.SS00000.SystemConstant.FILE_KBN;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>測定（053 DFT、054 測定共通）の機能を、FunctionManager（005）と同じ作り方の画面で動かす。</summary>
    [Collection("Communication")]
    public class MeasurementTests
    {
        public MeasurementTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
        }

        /// <summary>周波数 hz の正弦波（1 ms 周期で n 点）を DFT ファイルに保存する（FrmFFT の保存と同じ項目）</summary>
        private static string SaveSineDftFile(double hz, int n)
        {
            // A GUID in the name keeps runs from colliding with each other or with leftover files.
            string path = Path.Combine(Path.GetTempPath(), "measure_" + Guid.NewGuid().ToString("N") + ".dft");
            using (var dft = new DftFileManager())
            {
                dft.Date = DateTime.Now;
                dft.AppVersion = "1";
                dft.DatabaseVersion = "1";
                dft.Comment = "sine";
                dft.AxisNo = 1;
                dft.AxisName = "Axis1";
                dft.AmpID = "00960001";
                dft.AmpModel = "STANDIN-AMP";
                dft.MotorModel = "STANDIN-MOTOR";
                dft.WindowFunction = "Rectangular";
                dft.PreProcess = "None";
                dft.GraphColor = System.Drawing.Color.Blue;
                dft.CrsorColorH1 = System.Drawing.Color.Red;
                dft.CrsorColorH2 = System.Drawing.Color.Green;
                dft.DataName = "Speed";
                dft.DataUnit = "r/min";
                dft.SamplingPeriod = 1.0;
                dft.StationaryValue = 0;
                for (int i = 0; i < n; i++)
                {
                    // Dividing i by 1000 spaces the samples 1 ms apart, matching SamplingPeriod
                    // 1.0; each value is rounded to 6 decimals before it becomes a decimal.
                    dft.SourceData.Add((decimal)Math.Round(100 * Math.Sin(2 * Math.PI * hz * i / 1000.0), 6));
                }
                dft.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Write);
                dft.Write();
            }
            return path;
        }

        [Fact]
        public void DftWindowOpensASavedFileAndShowsThePeakAtTheSineFrequency()
        {
            string path = SaveSineDftFile(50, 1000);
            try
            {
                // FunctionManager.Exec_DataWindow(DataFileType.DFT, ...) と同じ作り方
                var frm = new FrmFFT();
                // Opening from a file takes only FilePath; ProjectFileInfo stays null because no
                // project is involved.
                frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;   // 005 の EXTENDED（ファイルから起動）
                frm.FilePath = path;
                frm.ProjectFileInfo = null;
                frm.Show();
                Application.DoEvents();
                var graph = (GraphFFT)frm.Controls.Find("dFFTGraph", true).First();
                double[] freq = graph.DataHorzValues;
                double[] psd = graph.DataVertValues;
                Assert.Equal(499, freq.Length);           // 1 Hz 刻み、1..499 Hz（直流とナイキストは除く）
                int peak = Array.IndexOf(psd, psd.Max());
                // 1000 samples over 1 s give 1 Hz bins, and 50 whole cycles put all of the energy
                // in the 50 Hz bin.
                Assert.Equal(50.0, freq[peak], 6);
                frm.Close();
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ChannelDialogOkButtonReturnsTheChosenChannel()
        {
            var items = new[] { Channel.AnalogChannel_1, Channel.AnalogChannel_2 }.Select(ch => new SS06000.Dialog.FrmChannelSelect.ChannelItem { Channel = ch, Display = ch.ToString(), Color = System.Drawing.Color.Red }).ToArray();
            using (var dialog = new SS06000.Dialog.FrmChannelSelect { ChannelItems = items, SelectedChannel = items[1] })
            {
                dialog.Show();
                Application.DoEvents();
                // 利用者が「OK」と書かれたボタンを押す：その場所にあるのは OK ボタンで、Cancel とは重ならない
                var ok = dialog.Controls.OfType<Button>().Single(b => b.Text == "OK");
                var cancel = dialog.Controls.OfType<Button>().Single(b => b.Text == "Cancel");
                Assert.False(ok.Bounds.IntersectsWith(cancel.Bounds));
                Assert.True(dialog.ClientRectangle.Contains(ok.Bounds) && dialog.ClientRectangle.Contains(cancel.Bounds));
                ((Button)dialog.GetChildAtPoint(new System.Drawing.Point(ok.Left + ok.Width / 2, ok.Top + ok.Height / 2))).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // items[1] was preselected, and OK must keep that choice.
                Assert.Equal(Channel.AnalogChannel_2, dialog.SelectedChannel.Channel);
            }
        }

        /// <summary>定義どおりの DFT</summary>
        private static Complex[] NaiveDft(Complex[] x)
        {
            // Computes y[k] as the sum over t of x[t]·e^(−2πikt/n) in O(n²) time; for example, n =
            // 4, k = 1 and t = 1 give the angle −π/2.
            int n = x.Length;
            var y = new Complex[n];
            for (int k = 0; k < n; k++)
            {
                for (int t = 0; t < n; t++)
                {
                    double a = -2 * Math.PI * k * t / n;
                    // The complex product (a+bi)(cos a + i sin a) expanded: the real part is a·cos
                    // − b·sin and the imaginary part is a·sin + b·cos.
                    y[k].Real += x[t].Real * Math.Cos(a) - x[t].Imaginary * Math.Sin(a);
                    y[k].Imaginary += x[t].Real * Math.Sin(a) + x[t].Imaginary * Math.Cos(a);
                }
            }
            return y;
        }

        [Theory]
        [InlineData(64, true)]     // 2 の冪: 基数2 も混合基数も
        [InlineData(60, false)]    // 2*2*3*5: 混合基数
        [InlineData(49, false)]    // 7*7
        public void FftAlgorithmsMatchTheDefinition(int n, bool radix2)
        {
            // Components in bins 5 and 3 plus a 0.1·t ramp, which spreads energy over every bin so
            // no output is trivially zero.
            var x = Enumerable.Range(0, n).Select(t => new Complex { Real = Math.Sin(2 * Math.PI * 5 * t / n) + 0.3 * Math.Cos(2 * Math.PI * 3 * t / n) + 0.1 * t }).ToArray();
            var expected = NaiveDft(x);
            var algorithms = new List<ICalcComplexDFT> { new CooleyTukeyMixedRadixFFT() };
            // The radix-2 algorithm is added only for power-of-two lengths.
            if (radix2) algorithms.Add(new CooleyTukeyFreqThinningRadix2());
            foreach (var dft in algorithms)
            {
                // Each algorithm gets a fresh copy, so an algorithm that works in place cannot
                // change what the next one receives.
                var y = dft.DFT((Complex[])x.Clone());
                for (int k = 0; k < n; k++)
                {
                    Assert.Equal(expected[k].Real, y[k].Real, 6);
                    Assert.Equal(expected[k].Imaginary, y[k].Imaginary, 6);
                }
            }
        }

        [Fact]
        public void DftFileReadsBackWhatWasSavedAndRejectsAFileWithoutSourceData()
        {
            string path = SaveSineDftFile(10, 100);
            try
            {
                using (var dft = new DftFileManager())
                {
                    dft.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Read);
                    dft.Read();
                    Assert.Equal(100, dft.SourceData.Count);
                    Assert.Equal(1.0, dft.SamplingPeriod);
                    Assert.Equal("Speed", dft.DataName);
                    Assert.Equal((byte)1, dft.AxisNo);
                    // Sample 3 is 100·sin(2π·10·3/1000), rounded to 6 decimals the same way the
                    // writer rounded it, so the decimals must match exactly.
                    Assert.Equal((decimal)Math.Round(100 * Math.Sin(2 * Math.PI * 10 * 3 / 1000.0), 6), dft.SourceData[3]);
                }

                // [SourceData] 以降を落とすと、必要な内容が足りない
                var lines = File.ReadAllLines(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
                // Keeps only the lines before the [SourceData] header, which drops the header and
                // all samples after it.
                File.WriteAllLines(path, lines.TakeWhile(l => !l.StartsWith("[SourceData]")), ApplicationSettingsManager.Instance.ApplicationEncoding);
                using (var dft = new DftFileManager())
                {
                    dft.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Read);
                    Assert.Throws<SetupApplicationException>(() => dft.Read());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
        [Fact]
        public void TraceFileSavedWithItsChannelsAndCommentsReadsBackOffline()
        {
            var axis = new DSTraceInfo.AxisInfoDataTable();
            var row = axis.NewAxisInfoRow();
            row.AxisNo = "01"; row.AxisNM = "Axis 1"; row.AmpID = "00960001"; row.AmpType = "STANDIN-AMP"; row.MotorType = "STANDIN-MOTOR";
            row.SoftVer = "1.00"; row.ModuleVer = "01"; row.ExType = string.Empty;
            axis.AddAxisInfoRow(row);
            var select = new DSTraceInfo.ChannelSelectDataTable();
            select.AddChannelSelectRow(Channel.AnalogChannel_1.ToHex(), "01", "FF", string.Empty, "00F104", "06", 0).NM_Value = "Speed";
            select.AddChannelSelectRow(Channel.DigitalChannel_1.ToHex(), "01", "FF", string.Empty, "00F10C", "00", 0).NM_Value = "Servo on";
            // The counts 6 and 4 match the 6 analog and 4 digital channel tables built below.
            select.AddChannelSelectRowNoExists(6, 4);   // 画面と同じく、全チャネルに行がある
            var info = new DSTraceInfo.ChannelInfoDataTable();
            info.ClearAddChannelInfoRow(6, 4);
            info.SelectChannelInfoRow(Channel.AnalogChannel_1).ChannelVisible = true;
            info.SelectChannelInfoRow(Channel.AnalogChannel_1).Range = 50;
            info.SelectChannelInfoRow(Channel.DigitalChannel_1).ChannelVisible = true;
            var comments = new DSTraceInfo.MeasureCommentDataTable();
            comments.AddMeasureCommentRow(true, 0, new DateTime(2026, 12, 13, 10, 0, 0), "first run");
            var trace = new ClsTraceInfo { TraceMode = TraceMode.Buffering256P, SamplingCycle = 2, SamplingStandard = 0.125, TriggerMode = TriggerMode.Normal,
                TriggerCh = Channel.AnalogChannel_1, TriggerSlope = TriggerSlope.Up, TriggerIndex = 50, TriggerLevel = 10,
                TraceModeName = "256 points", TriggerModeName = "Normal", TriggerChName = "CH1", TriggerSlopeName = "Rise", TriggerLevelUnit = "r/min" };
            // 画面の保存と同じく、全チャネルの表を渡す（測っていないチャネルは空）
            var analog = new Hashtable();
            var digital = new Hashtable();
            // Each channel gets its own inner table keyed by channel index; only channel 0 of each
            // kind receives data.
            for (int ch = 0; ch < 6; ch++) analog.Add(ch, new Hashtable());
            for (int ch = 0; ch < 4; ch++) digital.Add(ch, new Hashtable());
            ((Hashtable)analog[0]).Add(0, Enumerable.Range(0, 256).Select(i => (object)(decimal)(i * 2)).ToArray());
            ((Hashtable)digital[0]).Add(0, Enumerable.Range(0, 256).Select(i => (object)(decimal)(i / 128)).ToArray());

            string path = Path.Combine(Path.GetTempPath(), "measure_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                using (var file = new SS06000.FileManager.TraceFileManager())
                {
                    file.Date = "2026/12/13 10:00:00"; file.SetupVersion = "1"; file.DatabaseVersion = "1";
                    // The file is opened with false before Save and with true before reading it
                    // back.
                    file.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, false);
                    file.Save(FILE_KBN.OperationTrace, trace, axis, select, info, comments, analog, digital);
                }

                var readTrace = new ClsTraceInfo();
                var readAxis = new DSTraceInfo.AxisInfoDataTable();
                var readSelect = new DSTraceInfo.ChannelSelectDataTable();
                var readInfo = new DSTraceInfo.ChannelInfoDataTable();
                var readComments = new DSTraceInfo.MeasureCommentDataTable();
                Hashtable readAnalog = new Hashtable(), readDigital = new Hashtable();
                using (var file = new SS06000.FileManager.TraceFileManager())
                {
                    file.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, true);
                    file.ReadFileInfo(readTrace, readAxis, readSelect, readInfo, readComments, ref readAnalog, ref readDigital, true);
                }

                Assert.Equal("STANDIN-AMP", readAxis.SelectAxisInfoRow("01").AmpType);
                Assert.Equal(TriggerMode.Normal, readTrace.TriggerMode);
                Assert.Equal(TraceMode.Buffering256P, readTrace.TraceMode);
                // 50 % of 256 points is 128; the expected trigger buffer point is one less, 127.
                Assert.Equal(127, readTrace.TriggerBufferPoint);   // 256 点の 50 % の手前
                var speed = readSelect.SelectChannelSelectRow(Channel.AnalogChannel_1);
                Assert.Equal("FF", speed.Value);
                Assert.Equal("00F104", speed.Address);
                Assert.Equal("06", speed.DataType);
                // Channels that were not measured come back as rows whose value is null.
                Assert.True(readSelect.SelectChannelSelectRow(Channel.AnalogChannel_2).IsValueNull());   // 無いチャネルは空行
                Assert.Equal(50m, readInfo.SelectChannelInfoRow(Channel.AnalogChannel_1).Range);
                Assert.True(readInfo.SelectChannelInfoRow(Channel.DigitalChannel_1).ChannelVisible);
                Assert.False(readInfo.SelectChannelInfoRow(Channel.AnalogChannel_2).ChannelVisible);
                Assert.Equal("first run", readComments.SelectMeasureCommentRow(0).Comment);
                var points = (ArrayList)((Hashtable)readAnalog[0])[0];
                Assert.Equal(256, points.Count);
                // Point 127 was written as 127·2 = 254.
                Assert.Equal(254m, Convert.ToDecimal(points[127]));
                // Point 200 was written as 200/128 = 1.
                Assert.Equal(1m, Convert.ToDecimal(((ArrayList)((Hashtable)readDigital[0])[0])[200]));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
