/*
 * Tests of the main window that reach its private handlers, fields and methods through reflection,
 * without running its load or close events. The constructor sets the database path, places the
 * listed files and the files from the output Manual folder, and creates the settings singleton.
 * The helpers build an FrmMain, store it in main so that Dispose can detach what closing would
 * have detached, and register a file on axis 1 of a new project. The file is then opened through
 * the top menu or the side panel, while a timer answers and records any modal dialog that appears.
 * Other tests cover communication-setting input checks, a finalizer run on another thread, a
 * link-error message and bitmap resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00052;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS01000;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS01020;
using CalvaVik.SetupSystem.SS03000;
using CalvaVik.SetupSystem.SS05000;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>メイン画面（021）のデータファイル メニューとサイドパネル（035）、通信設定（037）、終了時の後始末（008）</summary>
    [Collection("Communication")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Flags for every reflection lookup of a non-public instance member of the form, its panel
        /// or dialogs.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Set only by NewMainWindow and SnapshotPanelWithOneSnapshot; it stays null in tests that
        /// never build the main window, so Dispose then does nothing.
        /// </summary>
        private FrmMain main;

        public MainWindowTests()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            DataManager.DatabasePath = Path.Combine(baseDir, "Database", "AmpDescription.db3");
            // Each file in the output Manual folder becomes a relative path "Manual/<name>", so it
            // is placed beside the fixed list of shipped files.
            string[] manual = Directory.GetFiles(Path.Combine(baseDir, "Manual")).Select(f => Path.Combine("Manual", Path.GetFileName(f))).ToArray();
            TestHost.PlaceShippedFiles(new[] { "setup.config", "ExternalString.xml", Path.Combine("MotorFiles", "MotorVersion") }.Concat(manual).ToArray());
            // xUnit builds a new instance of this class for each test, so this setup and Create
            // run again before every test.
            ApplicationSettingsManager.Create();
        }

        public void Dispose()
        {
            if (main == null) { return; }
            // 閉じずに捨てるので、OnClosed が外す共有のイベントとデータベースのアンカーはここで外す
            var settings = ApplicationSettingsManager.Instance;
            // CreateDelegate with the same target and method gives a delegate equal to the one the
            // form subscribed, so -= really removes it; a new lambda would not match and would
            // leave the disposed form attached to the shared settings.
            settings.OperationLevelChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "ApplicationSettingsManager_OperationLevelChanged");
            settings.CommunicationManager.AmpStateChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "mFunctionManager_AmpStateChanged");
            ((IDisposable)typeof(FrmMain).GetField("dbAnchor", Private).GetValue(main)).Dispose();
            main.Dispose();
        }

        /// <summary>メイン画面を作り、新しいプロジェクトを開く</summary>
        private FunctionManager NewMainWindow()
        {
            main = new FrmMain(null);
            // The FunctionManager is the form's private field, so the test works on the same
            // instance the menus use.
            var fm = (FunctionManager)typeof(FrmMain).GetField("mFunctionManager", Private).GetValue(main);
            // The tests need a new project to exist; a false result fails the test here instead of
            // later in a less clear place.
            Assert.True(fm.Exec_NewProject());
            return fm;
        }

        /// <summary>データファイル メニューを開き、項目 itemName を返す</summary>
        private ToolStripMenuItem OpenDataFileMenu(string itemName)
        {
            // Calling the DropDownOpening handler directly, with a null sender, fills the submenus
            // as opening the menu would, without showing anything.
            typeof(FrmMain).GetMethod("mnuMainItem_DataFile_DropDownOpening", Private).Invoke(main, new object[] { null, EventArgs.Empty });
            return (ToolStripMenuItem)typeof(FrmMain).GetField(itemName, Private).GetValue(main);
        }

        /// <summary>モーダルの画面（ファイル選択・メッセージ）を記録して取り消す（answer を与えればそれで答える）</summary>
        private static Timer CancelDialogs(List<string> shown, DialogResult answer = DialogResult.Cancel)
        {
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped,
            // for example inside a modal dialog's loop or Application.DoEvents; every 100 ms it
            // checks for modal forms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot because setting DialogResult ends a modal form, which
                // changes OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Forms with a msgbox_text field are recorded with that text; any other modal
                    // form is recorded by its caption.
                    var text = f.GetType().GetField("msgbox_text", Private);
                    shown.Add(f.GetType().Name + " " + (text != null ? text.GetValue(f) : f.Text));
                    // Setting DialogResult on a modal form makes its ShowDialog return that
                    // result, Cancel unless the caller passes another.
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            // Callers wrap the timer in using, so disposing it stops it once the guarded action is
            // done.
            return timer;
        }

        /// <summary>
        /// メイン画面を作り、軸 1 のある新しいプロジェクトにファイルを置いて登録し（機能画面の保存とサイドパネルの追加と同じ）、
        /// データファイル メニューを開いて項目 itemName の唯一のファイルを選ぶ。開いた画面を返す（選べなければ null）。
        /// </summary>
        private FrmSS00101 OpenFromDataFileMenu(SystemConstant.FILE_KBN kbn, string axis, string name, Action<string> write, string itemName, List<string> shown)
        {
            FunctionManager fm = NewMainWindow();
            // Axis 1 is added before the file is registered on axis "1".
            fm.ProjectManager.AxisInfo.Add("1", new AxisManager("1"));
            string dir = fm.ProjectManager.GetTempFilePath(kbn, axis);
            Directory.CreateDirectory(dir);
            // The caller's write action creates the file contents in the project's temporary
            // folder for this kind and axis.
            write(Path.Combine(dir, name));
            fm.AddDataFile(kbn, name, axis);

            ToolStripMenuItem menu = OpenDataFileMenu(itemName);
            // Returns null when the submenu is disabled or lacks exactly one entry; the caller's
            // type assertion then fails and prints the recorded dialogs.
            if (!menu.Enabled || menu.DropDownItems.Count != 1) { return null; }
            using (CancelDialogs(shown))
            {
                menu.DropDownItems[0].PerformClick();
                // DoEvents pumps messages so that the timer can tick if the click raised a dialog
                // before returning.
                Application.DoEvents();
            }
            // The newest child form that is not disposed is taken as the one the click opened.
            return fm.ChildForms.OfType<FrmSS00101>().LastOrDefault(f => !f.IsDisposed);
        }

        /// <summary>データファイル ▸ DFT: 保存した DFT ファイルを選ぶと、そのファイルの波形（50 Hz の正弦波のピーク）が出る</summary>
        [Fact]
        public void DataFileMenuOpensTheChosenFileWithItsValues()
        {
            var shown = new List<string>();
            Action<string> write = path =>
            {
                using (var dft = new DftFileManager())
                {
                    dft.Date = DateTime.Now;
                    dft.AxisNo = 1;
                    dft.WindowFunction = "Rectangular";
                    dft.PreProcess = "None";
                    dft.SamplingPeriod = 1.0;
                    // 1000 samples with phase 2π·50·i/1000 give one cycle every 20 samples, 50
                    // cycles in all, at amplitude 100, rounded to 6 decimals.
                    for (int i = 0; i < 1000; i++) { dft.SourceData.Add((decimal)Math.Round(100 * Math.Sin(2 * Math.PI * 50 * i / 1000.0), 6)); }
                    // Open in Write mode comes after all header fields and samples are set; Write
                    // then stores them.
                    dft.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, DftFileManager.AccessMode.Write);
                    dft.Write();
                }
            };
            var frm = OpenFromDataFileMenu(SystemConstant.FILE_KBN.DFT, "1", "sine.dft", write, "dTopMenu_DataFileDFT", shown);
            // On failure the message lists every dialog recorded while the file was being opened.
            Assert.True(frm is FrmFFT, string.Join(" | ", shown));
            var graph = (GraphFFT)frm.Controls.Find("dFFTGraph", true).First();
            // The index of the largest vertical value picks the peak bin; its horizontal value
            // must be 50 to 6 decimals.
            Assert.Equal(50.0, graph.DataHorzValues[Array.IndexOf(graph.DataVertValues, graph.DataVertValues.Max())], 6);
            frm.Close();
        }

        /// <summary>データファイル ▸ モニタスナップショット: 軸に登録されたスナップショットを挙げ、選ぶとその項目が出る</summary>
        [Fact]
        public void DataFileMenuListsAndOpensTheAxissSnapshots()
        {
            var shown = new List<string>();
            var frm = OpenFromDataFileMenu(SystemConstant.FILE_KBN.SnapShot, "1", "snap.snp", WriteSnapshot, "dTopMenu_DataFileMonitor", shown);
            AssertShowsTheSnapshot(frm, shown);
        }

        /// <summary>軸 1 のスナップショット（項目 SNAP1）を書く</summary>
        private static void WriteSnapshot(string path)
        {
            using (var snap = new SnapShotFileManager())
            {
                snap.Open(path, SnapShotFileManager.AccessMode.Write);
                snap.FileInfo.AxisNo = 1;
                snap.FileInfo.Date = DateTime.Now;
                snap.FileInfo.AmpID = AmpStandIn.StandInAmplifier.AmpId;
                snap.FileInfo.AmpModel = AmpStandIn.StandInAmplifier.AmpModel;
                snap.FileInfo.MotorModel = AmpStandIn.StandInAmplifier.MotorModel;
                // A single monitor entry; its Symbol SNAP1 is the value AssertShowsTheSnapshot
                // looks for in the list.
                snap.Monitor.Values.Add(new SnapShotFileManager.MonitorData {
                    ParamID = 0, Symbol = "SNAP1", Address = 0xF100, DataTypeCode = "04", Value = "01", ValueDisplay = "01", DataType = "HEX", ParameterLevel = "1" });
                snap.Save();
                snap.Close();
            }
        }

        private static void AssertShowsTheSnapshot(FrmSS00101 frm, List<string> shown)
        {
            Assert.True(frm is FrmSS03005, string.Join(" | ", shown));
            var rows = (DataGridView)frm.Controls.Find("dgvParamList", true).First();
            // The symbol column is read through FormattedValue, so the text the grid displays is
            // what is checked.
            Assert.Contains("SNAP1", rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colSymbol"].FormattedValue as string));
            frm.Close();
        }

        /// <summary>
        /// メイン画面のサイドパネルを作り（OnLoad と同じ）、軸 1 のある新しいプロジェクトを開いてスナップショットを置いて登録し
        /// （モニタの保存と同じ）、サイドメニューのデータファイル ▸ モニタスナップショットを選んで、そのパネルの一覧の唯一の行を選ぶ
        /// </summary>
        private DataFilePanelBase SnapshotPanelWithOneSnapshot(out FunctionManager fm, out DataGridView list)
        {
            main = new FrmMain(null);
            fm = (FunctionManager)typeof(FrmMain).GetField("mFunctionManager", Private).GetValue(main);
            // initSideMenu normally runs from OnLoad, which never runs here, so it is invoked
            // directly before the project is created.
            typeof(FrmMain).GetMethod("initSideMenu", Private).Invoke(main, null);
            Assert.True(fm.Exec_NewProject());
            fm.ProjectManager.AxisInfo.Add("1", new AxisManager("1"));
            string dir = fm.ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.SnapShot, "1");
            Directory.CreateDirectory(dir);
            WriteSnapshot(Path.Combine(dir, "snap.snp"));
            fm.AddDataFile(SystemConstant.FILE_KBN.SnapShot, "snap.snp", "1");

            var menu = (TreeView)typeof(FrmMain).GetField("dFunctionMenu", Private).GetValue(main);
            // Selecting the tree node shows the MonitorSnapShot panel; Single also fails if the
            // node or the panel is missing or duplicated.
            menu.SelectedNode = menu.Nodes.Find("DataFile_MonitorSnapShot", true).Single();
            var panel = (DataFilePanelBase)main.Controls.Find("MonitorSnapShot", true).Single();
            list = (DataGridView)panel.Controls.Find("dManagedFileList", true).Single();
            // Assert.Single returns the only row, which is then selected so that the context-menu
            // actions act on it.
            Assert.Single(list.Rows.Cast<DataGridViewRow>()).Selected = true;
            return panel;
        }

        /// <summary>パネルの一覧の右クリック メニューの項目 itemName を押す</summary>
        private static void ClickFileMenu(DataFilePanelBase panel, string itemName)
        {
            ((ToolStripMenuItem)typeof(DataFilePanelBase).GetField(itemName, Private).GetValue(panel)).PerformClick();
        }

        /// <summary>サイドパネルのデータファイル ▸ モニタスナップショット: 軸に登録されたスナップショットを挙げ、開くとその項目が出る</summary>
        [Fact]
        public void SnapshotPanelListsAndOpensTheAxissSnapshots()
        {
            FunctionManager fm;
            DataGridView list;
            DataFilePanelBase panel = SnapshotPanelWithOneSnapshot(out fm, out list);
            // Column 0 holds the axis number and column 1 the file name without its extension.
            Assert.Equal(new object[] { "1", "snap" }, new[] { list.Rows[0].Cells[0].Value, list.Rows[0].Cells[1].Value });

            var shown = new List<string>();
            using (CancelDialogs(shown))
            {
                ClickFileMenu(panel, "dManagedFilesMenuItem_Open");
                Application.DoEvents();
            }
            AssertShowsTheSnapshot(fm.ChildForms.OfType<FrmSS00101>().LastOrDefault(f => !f.IsDisposed), shown);
        }

        /// <summary>サイドパネルでの名前の変更と削除は、軸に登録されたスナップショットとそのファイルに及ぶ</summary>
        [Fact]
        public void SnapshotPanelRenamesAndRemovesTheAxissSnapshot()
        {
            FunctionManager fm;
            DataGridView list;
            DataFilePanelBase panel = SnapshotPanelWithOneSnapshot(out fm, out list);
            string dir = fm.ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.SnapShot, "1");
            // The extension comes from FILE_EXT, indexed by the file-kind enum, matching how the
            // name is stored after a rename.
            string renamed = "motorA." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SnapShot];

            list.CurrentCell = list.Rows[0].Cells[1];
            Assert.True(list.BeginEdit(true));
            list.EditingControl.Text = "motorA";
            // EndEdit commits the typed name; that must rename both the registered entry and the
            // file on disk.
            Assert.True(list.EndEdit());
            Assert.Equal(renamed, Assert.Single(fm.ProjectManager.AxisInfo["1"].DataFile.GetAllFiles()).FILE_NAME);
            Assert.True(File.Exists(Path.Combine(dir, renamed)));

            var shown = new List<string>();
            // OK answers the removal confirmation; the later Assert.Single checks that exactly one
            // dialog was shown.
            using (CancelDialogs(shown, DialogResult.OK))
            {
                // No DoEvents is needed here, because the confirmation's modal loop pumps the
                // messages that let the timer tick.
                ClickFileMenu(panel, "dManagedFilesMenuItem_Remove");
            }
            Assert.Single(shown);
            Assert.Empty(fm.ProjectManager.AxisInfo["1"].DataFile.GetAllFiles());
            Assert.False(File.Exists(Path.Combine(dir, renamed)));
            Assert.Equal(0, list.Rows.Count);
        }

        /// <summary>サイドパネルの名前を付けて保存は、保存ダイアログで上書きを認めた既存のファイルをスナップショットの写しにする</summary>
        [Fact]
        public void SnapshotPanelSavesACopyOverAnExistingFile()
        {
            FunctionManager fm;
            DataGridView list;
            DataFilePanelBase panel = SnapshotPanelWithOneSnapshot(out fm, out list);
            string snapshot = Path.Combine(fm.ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.SnapShot, "1"), "snap.snp");
            // GetTempFileName creates an empty file, so the save path has to overwrite an existing
            // file.
            string target = Path.GetTempFileName();
            // The method is called with the source and target paths directly, skipping the save
            // dialog in which the overwrite would be confirmed.
            typeof(DataFilePanelBase).GetMethod("OnSaveAsProjectDataFile", Private).Invoke(panel, new object[] { snapshot, target });
            Assert.Equal(File.ReadAllBytes(snapshot), File.ReadAllBytes(target));
        }

        /// <summary>軸の列にカーソルがあっても、右クリック メニューの名前の変更は名前のセルを編集にする</summary>
        [Fact]
        public void SnapshotPanelRenameFromTheAxisCellEditsTheName()
        {
            FunctionManager fm;
            DataGridView list;
            DataFilePanelBase panel = SnapshotPanelWithOneSnapshot(out fm, out list);
            // The cursor is put on the axis column, column 0, before Rename is chosen.
            list.CurrentCell = list.Rows[0].Cells[0];

            ClickFileMenu(panel, "dManagedFilesMenuItem_Rename");
            Assert.True(list.IsCurrentCellInEditMode);
            // Editing must move to column 1, the name cell, whatever column was current.
            Assert.Equal(1, list.CurrentCell.ColumnIndex);
        }

        /// <summary>データファイル ▸ ポイントデータ: プロジェクトのポイントデータファイルを挙げる</summary>
        [Fact]
        public void DataFileMenuListsThePointDataFiles()
        {
            // Only the registration is needed for the menu; no file or axis is created, and the
            // entry shows as "[axis] name without extension".
            NewMainWindow().AddDataFile(SystemConstant.FILE_KBN.PointData, "points.csv", "1");
            ToolStripMenuItem menu = OpenDataFileMenu("dTopMenu_DataPointData");
            Assert.True(menu.Enabled);
            Assert.Equal("[1] points", Assert.Single(menu.DropDownItems.Cast<ToolStripItem>()).Text);
        }

        /// <summary>データファイルのサイドパネルは選択中の軸を示す</summary>
        [Fact]
        public void DataFilePanelShowsTheSelectedAxis()
        {
            // A bare FunctionManager is enough: the panel is tested without the main window.
            var fm = new FunctionManager();
            Assert.True(fm.Exec_NewProject());
            fm.ProjectManager.AxisInfo.Add("1", new AxisManager("1"));
            using (var panel = new ParameterDataFilePanel())
            {
                panel.FunctionManager = fm;
                // The axis is selected after the panel is attached, so the label must follow the
                // selection change.
                fm.SelectAxis("1");
                Assert.Equal("1", panel.Controls.Find("dLabelAxisNo", true).First().Text);
            }
        }

        /// <summary>終了後に USB の変化通知の窓がファイナライザ（別スレッド）で片付けられても例外にならない</summary>
        [Fact]
        public void DeviceChangeListenerIsFinalizedWithoutException()
        {
            var listener = new DeviceChangeListener();
            // SuppressFinalize keeps the garbage collector from finalizing the object again after
            // the manual call below.
            GC.SuppressFinalize(listener);
            Exception error = null;
            var finalizer = new System.Threading.Thread(() =>
            {
                // Finalize is protected and is found with the non-public flags; Invoke wraps any
                // exception it throws in TargetInvocationException, whose inner exception is kept.
                try { typeof(DeviceChangeListener).GetMethod("Finalize", Private).Invoke(listener, null); }
                catch (TargetInvocationException e) { error = e.InnerException; }
            });
            finalizer.Start();
            finalizer.Join();
            Assert.Null(error);
        }

        /// <summary>通信設定の入力チェックは、それぞれ自分の誤りを言うメッセージを出す</summary>
        [Fact]
        public void CommunicationSettingsChecksShowTheirOwnMessages()
        {
            using (var frm = new FrmSS01020USB())
            {
                // Show creates the form and its controls, so Find and the handlers work on real
                // controls.
                frm.Show();
                Action<string, string> set = (name, value) => frm.Controls.Find(name, true).First().Text = value;
                Func<string, string> click = handler =>
                {
                    var shown = new List<string>();
                    using (CancelDialogs(shown))
                    {
                        typeof(FrmSS01020USB).GetMethod(handler, Private).Invoke(frm, new object[] { null, EventArgs.Empty });
                    }
                    // Each click must raise exactly one dialog; its recorded text is returned for
                    // comparison.
                    return Assert.Single(shown);
                };
                Func<string, string> msg = id => "MessageBoxForm " + MessageManager.GetMessage(id);

                set("dIPAddress", "999.1.1.1");
                set("dPort", "60000");
                // 999 is not a valid IPv4 octet, so the address check must report W003.
                Assert.Equal(msg("MSG_01020_W003"), click("dAddNetwork_Click"));
                set("dIPAddress", "127.0.0.1");
                set("dPort", "70000");
                // With a valid address, 70000 is above 65535, the largest TCP port, so the port
                // check must report W004.
                Assert.Equal(msg("MSG_01020_W004"), click("dAddNetwork_Click"));

                set("dSearchStartIP", "127.0.0.2");
                set("dSearchEndIP", "127.0.0.1");
                set("dSearchStartPort", "60000");
                set("dSearchEndPort", "60001");
                // A start address after the end address must report MSG_01040_W001.
                Assert.Equal(msg("MSG_01040_W001"), click("dSearch_Click"));
                set("dSearchEndIP", "127.0.0.2");
                set("dSearchStartPort", "60002");
                // With equal addresses, start port 60002 after end port 60001 must report
                // MSG_01040_W002.
                Assert.Equal(msg("MSG_01040_W002"), click("dSearch_Click"));

                var com = (ComboBox)frm.Controls.Find("dComPort", true).First();
                com.SelectedItem = null;
                // With no COM port selected, adding must report W001.
                Assert.Equal(msg("MSG_01020_W001"), click("dAddCom_Click"));
                com.Items.Add("COM9");
                com.SelectedItem = "COM9";
                ((ComboBox)frm.Controls.Find("dBaudrate", true).First()).SelectedIndex = 0;
                var axisNo = (ComboBox)frm.Controls.Find("dAxisNo", true).First();
                axisNo.SelectedIndex = 0;
                // The axis chosen in dAxisNo is put into AxisList first, so adding the COM entry
                // for it must report W002.
                frm.AxisList.Add((string)axisNo.SelectedItem, new AxisManager((string)axisNo.SelectedItem));
                Assert.Equal(msg("MSG_01020_W002"), click("dAddCom_Click"));
                frm.Close();
            }
        }

        /// <summary>回線の故障（送受信の例外 = HardwareError）はアンプに届かなかったと伝える</summary>
        [Fact]
        public void LinkFailureSaysTheAmplifierCouldNotBeReached()
        {
            // HardwareError is set directly on the request; the test checks only the text built
            // for it.
            var req = new RequestProcess(1) { Result = CommunicationResult.HardwareError };
            Assert.Contains("could not be reached", CommunicationThreadManager.GetComErrorMessage(req));
        }

        /// <summary>メイン画面が読む画像はどれも入っている（無いと軸のタイルに Mono のエラー画像が出る）</summary>
        [Fact]
        public void MainWindowImagesAreAllPresent()
        {
            // The resources class is found by its full name, because it need not be public outside
            // that assembly.
            Type resources = typeof(FrmMain).Assembly.GetType("CalvaVik.SetupSystem.SS01000.Properties.Resources");
            // Each Bitmap property is read; a getter that returns null means the image is missing.
            var missing = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(System.Drawing.Bitmap) && p.GetValue(null) == null).Select(p => p.Name);
            Assert.Empty(missing);
        }
    }
}
