using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06100;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    [Collection("Communication")]
    public class TraceTests
    {
        public TraceTests()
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
            // 機能名の表は FrmMain が起動時に設定する（画面タイトルに使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string>
            {
                { SystemConstant.Module_Type.OPERATION_TRACE, "Operation trace" },
            };
        }

        private static AxisManager Connect(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            return axis;
        }

        private static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        private static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        [Fact]
        public void TraceConditionsLoadAndApplyOnStandIn()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (var frm = new FrmOperationTrace())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        Assert.Equal("Axis", Field(frm, "displayStatus").ToString());

                        // 条件：トリガ方式シングル、トリガ CH1 を設定パネルで編集して適用（アンプの 070/080 に書く）
                        var settings = (SS06100.SettingCtrl.TraceSettings)Field(frm, "dTraceSettings");
                        settings.EditMode = true;
                        var trigger = (SS06100.SettingCtrl.TraceTriggerSettings)Field(settings, "dSettingTriggerCtrl");
                        trigger.TriggerMode = SS06000.TriggerMode.Single;
                        trigger.TriggerCh = SS06000.Channel.AnalogChannel_1;
                        Assert.True(settings.IsChanged);
                        Assert.True(settings.Apply());
                        var traceInfo = (SS06000.Util.ClsTraceInfo)Field(frm, "traceInfo");
                        // 適用後の再読込はアンプから読み直すので、値がアンプに届いていることも確かめられる
                        Assert.Equal(SS06000.TriggerMode.Single, traceInfo.TriggerMode);
                        Assert.Equal(SS06000.Channel.AnalogChannel_1, traceInfo.TriggerCh);
                        Assert.False(settings.IsChanged);

                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
