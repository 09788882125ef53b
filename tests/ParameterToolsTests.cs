using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Utils;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>パラメータ道具（バックアップ/リカバリ、安全パラメータ、比較、変換）のジョブとその規則</summary>
    [Collection("Communication")]
    public class ParameterToolsTests
    {
        public ParameterToolsTests()
        {
            // データベースと設定の準備は軸のテストと同じ
            new AxesTests();
            // 機能名称は FrmMain が起動時に入れる
            SS00000.SystemConstant.ModuleNames = new Dictionary<SS00000.SystemConstant.Module_Type, string>
            {
                { SS00000.SystemConstant.Module_Type.BACKUP, "Parameter backup" },
                { SS00000.SystemConstant.Module_Type.RECOVER, "Parameter recovery" },
            };
        }

        private static AxisManager Connect(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            Assert.True(axis.IsConnected);
            return axis;
        }

        /// <summary>
        /// FunctionManager.execFuncModeless と同じ順（Init, PrepareLoad, BeginLoad）で画面を起動し、破棄されるまで
        /// メッセージを回す。出たメッセージボックスは answer で答え、その本文を返す。
        /// </summary>
        private static List<string> RunWindow(FrmSS00101 frm, AxisManager axis, DialogResult answer = DialogResult.OK)
        {
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Mono の MessageBoxForm は本文を文字列フィールドに持つ
                        shown.Add(string.Join("|", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                frm.Init();
                if (frm.PrepareLoad())
                {
                    if (frm.IsDefaultLoad) frm.Show(); else frm.BeginLoad();
                }
                var sw = Stopwatch.StartNew();
                while (!frm.IsDisposed && frm.Visible | sw.ElapsedMilliseconds < 500 && sw.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(sw.ElapsedMilliseconds < 15000, "window did not finish");
            }
            return shown;
        }

        [Fact]
        public void BackupThenRecoverBringsBackTheBackedUpParameterValue()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    DSParameter.TBL_ParameterInfoRow tvi = axis.ParameterTable.DSParameter.SelectRow(4);
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 12.5m));

                    List<string> messages = RunWindow(new SS02050.FrmSS02051(), axis);
                    Assert.Contains(messages, m => m.Contains(" finished"));

                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 30.0m));
                    var recover = new SS02050.FrmSS02052();
                    int runEnd = 0;
                    recover.RunEnd += (s, e) => runEnd++;
                    messages = RunWindow(recover, axis);
                    Assert.Contains(messages, m => m.Contains(" finished"));
                    Assert.Equal(1, runEnd);
                    Assert.Equal(12.5m, AxisUtils.ReadParameterValue(axis.AxisNumber, tvi));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
