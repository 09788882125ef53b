using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06300;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.Running;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>システム解析（057 SS06300）を、FunctionManager（005）と同じ作り方の画面と実クラスで動かす。</summary>
    [Collection("Communication")]
    public class SystemAnalysisTests
    {
        public SystemAnalysisTests()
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

        /// <summary>一次遅れ 1/(1+s/wc) の周波数応答を結果に持つ標準測定（測定点は 4 点）</summary>
        private static MeasureInfo FirstOrderMeasurement(double fc)
        {
            var minfo = new MeasureInfo();
            minfo.MeasType = SysAna.MeasType.Normal;
            minfo.SamplingCycle = 0.0625;
            minfo.Torque = 10;
            minfo.Frequency = "0003";
            for (int i = 0; i < 6; i++)
            {
                minfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(i + 1));   // 標準測定の制御ループパラメータは 6 個
            }
            var md = new MeasureNormalData();
            md.Trigger = 0;
            for (int i = 0; i < 4; i++)
            {
                md.MeasureData1.Add("0000" + (i * 16).ToString("X4"));
                md.MeasureData2.Add("00000000");
            }
            minfo.MeasureNormalData.Add(md);
            minfo.NormalBufferingPoint = 4;
            var result = new List<MeasureResultData>();
            foreach (double f in new[] { 10.0, 100.0, 1000.0 })
            {
                double r = f / fc;
                result.Add(new MeasureResultData(f, -10 * Math.Log10(1 + r * r), -Math.Atan(r) * 180 / Math.PI));
            }
            minfo.ResultData = result;
            return minfo;
        }

        [Fact]
        public void SavedAnalysisReadsBackWithItsGainPhaseAndMeasureData()
        {
            // FrmSystemAnalysis の保存（SaveDataFile）と読み込み（LoadFileWindowShown）が使う FileManager で往復する
            string path = Path.Combine(Path.GetTempPath(), "sysana_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // 画面が軸から FileManager に入れる項目（FrmSystemAnalysis の AMP 起動時と同じ）
                var fm = new FileManager();
                fm.AxisNo = "01";
                fm.AxisName = "Axis1";
                fm.AmpID = "00960001";
                fm.AmpType = "STANDIN-AMP";
                fm.MotorType = "STANDIN-MOTOR";
                fm.SetupVersion = "1.0.0";
                fm.DatabaseVersion = "001.000";
                fm.SoftVersion = "0100";
                fm.ModuleVersion = "0100";
                fm.VariableDecimal1Unit = "";
                fm.VariableDecimal2Unit = "";
                fm.MeasInfo = FirstOrderMeasurement(100);
                fm.Date = DateTime.Now.ToString();
                fm.MeasureDate = DateTime.Now;
                fm.MeasureComment = "first order";
                fm.MeasureCtrlNo = "1";
                fm.Save(path, 0);

                var reread = new FileManager();
                reread.ReadFileInfo(path);
                Assert.Equal("00960001", reread.AmpID);
                Assert.Equal(SysAna.MeasType.Normal, reread.MeasInfo.MeasType);
                var rows = reread.MeasInfo.ResultData;
                Assert.Equal(3, rows.Count);
                Assert.Equal(100.0, rows[1].Frequency, 6);
                Assert.Equal(-3.0103, rows[1].OpenGain, 3);     // 遮断周波数で -3 dB
                Assert.Equal(-45.0, rows[1].OpenPhase, 3);
                Assert.Equal(4, reread.MeasInfo.MeasureNormalData[0].DataCount);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(SysAna.MeasType.Normal, 0)]
        [InlineData(SysAna.MeasType.ExtOpen, 1)]
        [InlineData(SysAna.MeasType.ExtClose, 2)]
        [InlineData(SysAna.MeasType.CurrentLoop, 3)]
        public void MeasureTypeWireValueRoundTrips(SysAna.MeasType type, int wire)
        {
            Assert.Equal(wire, (int)SysAna.ConvertMeasType(type).Value);
            Assert.Equal(type, SysAna.ConvertMeasType((decimal)wire));
        }

        [Fact]
        public void UnknownMeasureTypeHasNoWireValueAndUnknownWireValueIsNone()
        {
            Assert.Null(SysAna.ConvertMeasType(SysAna.MeasType.None));
            Assert.Equal(SysAna.MeasType.None, SysAna.ConvertMeasType(7m));
        }

        [Fact]
        public void RunMessageShowsTheRetryCountAfterTheStep()
        {
            using (var frm = new FrmNmlRunMsg())
            {
                frm.MODE = FrmNmlRunMsg.MODE_TYPE.Read;
                frm.TIMES = 2;
                var label = frm.Controls.Find("lblMsg", true).First();
                Assert.Equal("Reading data... (retry 2)", label.Text);
            }
        }
    }
}
