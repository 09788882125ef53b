/*
 * Runs the Windows Forms start-up code in tests. The first test builds the axis chooser FrmSS01023
 * directly and checks its list items and SelectedValue. The second test places the shipped files,
 * writes a project that points at a local StandInAmplifier, and runs the private Program.Main on
 * its own STA thread. The test thread polls Application.OpenForms, reads state through Invoke,
 * opens the I/O monitor from the menu, then closes the main form and answers any modal prompts
 * until the UI thread ends. Assertions come only after cleanup, so a failure still stops the
 * thread and deletes the temporary project.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS01023;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// The "Communication" collection keeps these tests from running alongside other tests in that
    /// collection, which share static settings and network use.
    /// </summary>
    [Collection("Communication")]
    public class StartTests
    {
        /// <summary>
        /// 軸選択画面：許されたときだけ「オフライン」「オンライン」を出し、呼び出し元の軸を選んだ状態で開く。
        /// 該当する軸がない機能（FrmMain はオンラインを外して開く）ではオフラインだけが選べる。
        /// </summary>
        [Fact]
        public void AxisChooserOffersOfflineAndOnlineOnlyWhenAllowed()
        {
            // The last two arguments decide whether online and offline are offered. Here, two axes
            // plus offline give three items, with offline last, and the requested axis "2" starts
            // selected.
            using (var dlg = new FrmSS01023(new ArrayList { "1", "2" }, "2", false, true))
            {
                var list = (ListBox)dlg.Controls.Find("dAxisList", true).Single();
                Assert.Equal(3, list.Items.Count);
                Assert.Equal("2", dlg.SelectedValue);
                list.SelectedIndex = list.Items.Count - 1;
                Assert.Equal(FrmSS01023.VALUE_OFFLINE, dlg.SelectedValue);
            }
            // One axis plus online gives two items. "3" is not in the list, so the first axis is
            // selected.
            using (var dlg = new FrmSS01023(new ArrayList { "1" }, "3", true, false))
            {
                var list = (ListBox)dlg.Controls.Find("dAxisList", true).Single();
                Assert.Equal(2, list.Items.Count);
                // 指定の軸が選択肢にないときは先頭
                Assert.Equal("1", dlg.SelectedValue);
                list.SelectedIndex = 1;
                Assert.Equal(FrmSS01023.VALUE_ONLINE, dlg.SelectedValue);
            }
            // With no axes and offline allowed, the only possible choice is VALUE_OFFLINE.
            using (var dlg = new FrmSS01023(new ArrayList(), null, false, true))
            {
                Assert.Equal(FrmSS01023.VALUE_OFFLINE, dlg.SelectedValue);
            }
        }

        /// <summary>
        /// Program.Main がメイン画面を開き、前回のプロジェクト（スタンドインのネットワーク軸）を開いて起動時に接続する。
        /// </summary>
        [Fact]
        public void ProgramOpensMainWindowConnectedToStandIn()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string currentDirectory = Environment.CurrentDirectory;
            // This is set here as well because this class does not use the SettingsTests
            // constructor.
            DataManager.DatabasePath = Path.Combine(baseDir, "Database", "AmpDescription.db3");
            // Program は実行ファイル（テストでは SDK の testhost）のフォルダを読むので、そこへ置く
            string[] manual = Directory.GetFiles(Path.Combine(baseDir, "Manual")).Select(f => Path.Combine("Manual", Path.GetFileName(f))).ToArray();
            TestHost.PlaceShippedFiles(new[] { "setup.config", "ExternalString.xml", Path.Combine("MotorFiles", "MotorVersion") }.Concat(manual).ToArray());

            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                // A unique temporary name keeps parallel or repeated runs apart. The file is
                // deleted after the UI thread has been joined.
                string prj = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N") + ".prj");
                File.WriteAllText(prj, File.ReadAllText(Path.Combine(baseDir, "Settings", "StandIn.prj"))
                    .Replace("port=\"60000\"", "port=\"" + amp.Port + "\""));
                // These settings make start-up open the project written above and connect at once,
                // with the communication settings and USB assignment steps turned off.
                ApplicationSettingsManager.Create();
                var opt = ApplicationSettingsManager.Instance;
                opt.PreUseProject = prj;
                opt.StartupOpenPrevProject = true;
                opt.AutoConnectOnStartup = true;
                opt.StartupOpenCommSetting = false;
                opt.StartupAutoAssignUsbAmp = false;

                Assembly asm = typeof(ApplicationSettingsManager).Assembly;
                MethodInfo main = asm.GetType("CalvaVik.SetupSystem.SS01000.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                Exception error = null;
                // Any exception from Main is stored and checked only after cleanup. Invoke with
                // null works only because Main takes no parameters.
                var ui = new Thread(() => { try { main.Invoke(null, null); } catch (Exception e) { error = e; } });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();

                Form frmMain = null;
                bool connected = false;
                // The test polls every 200 ms for up to 60 seconds and stops early if the UI
                // thread has ended.
                DateTime until = DateTime.Now.AddSeconds(60);
                while (!connected && ui.IsAlive && DateTime.Now < until)
                {
                    Thread.Sleep(200);
                    frmMain = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmMain");
                    // Control.Invoke requires a created handle, so polling goes on until the form
                    // has one.
                    if (frmMain == null || !frmMain.IsHandleCreated) { continue; }
                    // Private state is read on the UI thread through the mFunctionManager field
                    // and the ProjectManager property. Connection means axis "1" exists and
                    // reports IsConnected.
                    connected = (bool)frmMain.Invoke(new Func<bool>(() =>
                    {
                        object fm = frmMain.GetType().GetField("mFunctionManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
                        var pm = (ProjectManager)fm.GetType().GetProperty("ProjectManager").GetValue(fm);
                        return pm != null && pm.AxisInfo.ContainsKey("1") && pm.AxisInfo["1"].IsConnected;
                    }));
                }
                bool ioMonitorOffered = false;
                Form ioMonitor = null;
                if (connected)
                {
                    // 機能 ▸ モニタ ▸ I/O モニタ（アンプが A0 09 に「対応」と答えると有効）: 軸選択に OK で答えると画面が開く
                    var item = (ToolStripMenuItem)frmMain.GetType().GetField("dTopMenu_FuncMonitorIO", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
                    ioMonitorOffered = (bool)frmMain.Invoke(new Func<bool>(() => item.Enabled));
                    // BeginInvoke is used because the click opens the modal FrmSS01023. A blocking
                    // Invoke would wait on that dialog, which this thread answers in the loop
                    // below.
                    frmMain.BeginInvoke(new Action(item.PerformClick));
                    until = DateTime.Now.AddSeconds(20);
                    while (ioMonitor == null && DateTime.Now < until)
                    {
                        Thread.Sleep(200);
                        frmMain.Invoke(new Action(() =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is FrmSS01023 && f.Modal).ToArray()) { f.DialogResult = DialogResult.OK; }
                            ioMonitor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmMonitorIO");
                        }));
                    }
                    if (ioMonitor != null) { frmMain.Invoke(new Action(ioMonitor.Close)); }
                }
                if (frmMain != null && ui.IsAlive)
                {
                    // Closing is queued so this thread stays free to answer the save prompt that
                    // appears during the close.
                    frmMain.BeginInvoke(new Action(frmMain.Close));
                    // 接続で変わったプロジェクトの保存確認（MSG_Q101）には「いいえ」で答える
                    until = DateTime.Now.AddSeconds(30);
                    // Join(500) both paces the loop and ends it as soon as the UI thread exits.
                    // Each pass answers every modal form except frmMain with No.
                    while (ui.IsAlive && DateTime.Now < until && !ui.Join(500))
                    {
                        try
                        {
                            frmMain.BeginInvoke(new Action(() =>
                            {
                                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frmMain && f.Modal).ToArray())
                                {
                                    f.DialogResult = DialogResult.No;
                                }
                            }));
                        }
                        catch (InvalidOperationException) { }
                    }
                }
                ui.Join(30000);
                File.Delete(prj);
                // The working directory is restored so later tests resolve relative paths as
                // before.
                Environment.CurrentDirectory = currentDirectory;   // Program.Main は実行ファイルのフォルダへ移る

                Assert.Null(error);
                Assert.True(connected);
                Assert.True(ioMonitorOffered);
                Assert.NotNull(ioMonitor);
                Assert.False(ui.IsAlive);
            }
        }
    }
}
