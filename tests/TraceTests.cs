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

        [Fact]
        public void TraceWindowOpensOnStandIn()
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
                        Console.WriteLine("displayStatus=" + Field(frm, "displayStatus"));
                        var mi = typeof(FrmOperationTrace).GetMethod("updateTraceConditionsDisplayStrings", BindingFlags.Instance | BindingFlags.NonPublic);
                        Console.WriteLine("strings=" + mi.Invoke(frm, null));
                        var ti = Field(frm, "traceInfo");
                        foreach (var pr in ti.GetType().GetProperties().Where(q => q.Name.StartsWith("IsUnknown"))) Console.WriteLine(pr.Name + "=" + pr.GetValue(ti, null));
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
