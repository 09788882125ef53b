using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06200;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    [Collection("Communication")]
    public class ScrollTests
    {
        public ScrollTests()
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
            // 版数はエントリアセンブリ（本体の exe）から取る。テストホストにはそれが無いので、ファイルに書く版数をここで与える
            if (ApplicationSettingsManager.Instance.ApplicationVersion == null)
            {
                typeof(ApplicationSettingsManager).GetProperty("ApplicationVersion").SetValue(ApplicationSettingsManager.Instance, "001.000");
            }
            // 機能名の表は FrmMain が起動時に設定する（画面タイトルに使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string>
            {
                { SystemConstant.Module_Type.OPERATION_SCROLL, "Operation scroll" },
            };
        }

        private static T Find<T>(Control parent, string name) where T : Component
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        private static ProjectManager ProjectWithAxis(AmpStandIn.StandInAmplifier amp)
        {
            var project = new ProjectManager();
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            project.AxisInfo.Add(axis.AxisNo, axis);
            axis.Connect();
            Assert.True(axis.IsConnected);
            return project;
        }

        /// <summary>
        /// モーダルな画面（保存ダイアログ・確認）をタイマーで答える。保存ダイアログにはファイル名を入れて「保存」を押す。
        /// </summary>
        private static System.Windows.Forms.Timer AnswerDialogs(string saveAs, params Form[] keep)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (keep.Contains(f) || !f.Modal) continue;
                    Console.WriteLine("dialog: " + f.GetType().FullName + " " + f.Text);
                    // ファイル保存ダイアログ（Mono の画面）: ファイル名の欄に入れて「Save」を押す
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button save = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    if (saveAs != null && name != null && save != null)
                    {
                        name.Text = saveAs;
                        save.PerformClick();
                    }
                    else
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// スクロール：スタンドインから採取（開始・停止）、記録をファイルに保存し、オフラインで開き直す。
        /// </summary>
        [Fact]
        public void ScrollRecordsSavesAndReopensOffline()
        {
            int recorded;
            string file = Path.Combine(Path.GetTempPath(), "scroll-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                ProjectManager project = ProjectWithAxis(amp);
                try
                {
                    using (var frm = new FrmOperationScroll())
                    {
                        // FunctionManager.Exec_OperationScroll / execFuncModeless と同じ順
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.ProjectManager = project;
                        frm.Init();
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        Pump(200);
                        var graph = Find<GraphTrace>(frm, "dGraph");
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(1500);
                        Find<Button>(frm, "dGraphScrollExecute").PerformClick();
                        Pump(200);
                        Assert.True(graph.DataCount > 0);

                        using (AnswerDialogs(file, frm))
                        {
                            Find<MenuStrip>(frm, "dTopMenu").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                                .Single(i => i.Name == "dTopMenuItemFile_SaveAs").PerformClick();
                        }
                        Assert.Equal(file, frm.FilePath);
                        Assert.StartsWith("FILE_KBN:OperationScroll", File.ReadAllText(file));
                        recorded = graph.DataCount;
                        // 保存済みなので閉じるときに保存の確認は出ない（出れば OK = 閉じない）
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                        Assert.True(frm.IsDisposed);
                    }

                    // 保存したファイルをオフラインで開く（FunctionManager.Exec_DataWindow と同じ順）
                    using (var frm = new FrmOperationScroll())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                        frm.FilePath = file;
                        frm.ProjectFileInfo = null;
                        frm.ProjectManager = project;
                        frm.Init();
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        Pump(300);
                        Assert.Equal(recorded, Find<GraphTrace>(frm, "dGraph").DataCount);
                        using (AnswerDialogs(null, frm)) { frm.Close(); }
                        Assert.True(frm.IsDisposed);
                    }
                }
                finally
                {
                    project.AxisInfo["1"].DisConnect();
                }
            }
        }
    }
}
