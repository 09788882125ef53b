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
            foreach (string file in new[] { "setup.config", Path.Combine("MotorFiles", "MotorVersion") })
            {
                string target = Path.Combine(Application.StartupPath, file);
                if (!File.Exists(target))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), target);
                }
            }
            ApplicationSettingsManager.Create();
        }

        /// <summary>周波数 hz の正弦波（1 ms 周期で n 点）を DFT ファイルに保存する（FrmFFT の保存と同じ項目）</summary>
        private static string SaveSineDftFile(double hz, int n)
        {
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
                Assert.Equal(50.0, freq[peak], 6);
                frm.Close();
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>定義どおりの DFT</summary>
        private static Complex[] NaiveDft(Complex[] x)
        {
            int n = x.Length;
            var y = new Complex[n];
            for (int k = 0; k < n; k++)
            {
                for (int t = 0; t < n; t++)
                {
                    double a = -2 * Math.PI * k * t / n;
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
            var x = Enumerable.Range(0, n).Select(t => new Complex { Real = Math.Sin(2 * Math.PI * 5 * t / n) + 0.3 * Math.Cos(2 * Math.PI * 3 * t / n) + 0.1 * t }).ToArray();
            var expected = NaiveDft(x);
            var algorithms = new List<ICalcComplexDFT> { new CooleyTukeyMixedRadixFFT() };
            if (radix2) algorithms.Add(new CooleyTukeyFreqThinningRadix2());
            foreach (var dft in algorithms)
            {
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
                    Assert.Equal((decimal)Math.Round(100 * Math.Sin(2 * Math.PI * 10 * 3 / 1000.0), 6), dft.SourceData[3]);
                }

                // [SourceData] 以降を落とすと、必要な内容が足りない
                var lines = File.ReadAllLines(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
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
    }
}
