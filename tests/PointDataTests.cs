using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS10000;
using CalvaVik.SetupSystem.SS10000.PointDataSetting;
using CalvaVik.SetupSystem.SS10000.Communication;
using CalvaVik.SetupSystem.SS10000.UIParts;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// ポイントデータ（061 SS10000）: スタンドインのアンプに対する編集・書き込み・読み込みと、ファイルの保存・読み込み
    /// </summary>
    [Collection("Communication")]
    public class PointDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each test and
        /// every test starts from freshly created application settings.
        /// </summary>
        public PointDataTests()
        {
            // Points DataManager at the amplifier description database copied beside the test
            // binaries, before any settings or point-data information is loaded.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            // Puts the shipped setup.config and the motor version file in place so that the Create
            // call below finds them.
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            // Creates the settings singleton; every helper below reaches the communication layer
            // through ApplicationSettingsManager.Instance, so this must run first.
            ApplicationSettingsManager.Create();
            TestHost.SetApplicationVersion();
        }

        /// <summary>開いたモーダル画面（確認・完了メッセージ、編集モードの選択）を OK で閉じる（OK ボタンがあればそれを押す）</summary>
        private static Timer AnswerDialogs(System.Collections.Generic.List<string> shown)
        {
            // A WinForms Timer ticks on the UI thread whenever a message loop runs, including the
            // loop of a modal dialog. So it can answer a dialog while ShowDialog is blocking the
            // test code.
            var timer = new Timer { Interval = 100 };
            // Each tick takes a snapshot with ToArray because answering a form can close it and
            // change Application.OpenForms while it is being enumerated.
            timer.Tick += (s, e) =>
            {
                // ファイル選択画面（Mono の DialogForm）は AnswerFileDialog が答える
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "DialogForm").ToArray())
                {
                    // Mono の MessageBox は本文をコントロールでなく msgbox_text に持つ
                    var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Records the form type, caption, message text when present, and the texts of
                    // its direct child controls. The caller then has a readable trail of every
                    // dialog that appeared.
                    shown.Add(f.GetType().Name + ": " + f.Text + " " + (text != null ? text.GetValue(f) + " " : "")
                        + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    // The search goes through all descendants. Pressing the real OK button runs
                    // the form's own OK handler, such as applying an edit-mode choice, which
                    // setting DialogResult alone would skip.
                    var ok = f.Controls.Find("btnOK", true).OfType<Button>().FirstOrDefault();
                    if (ok != null) ok.PerformClick();
                    else f.DialogResult = DialogResult.OK;
                }
            };
            // The caller wraps the timer in using, so disposing it at the end of the block stops
            // the answering.
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Searches every descendant by name. First throws if nothing matches, and the cast throws
        /// if the control is of another type, so a renamed control fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        private static ToolStripMenuItem Menu(Form frm, string name)
        {
            // Only looks at the drop-down items of each top-level menu entry, so items nested in a
            // deeper submenu are not found.
            return Find<MenuStrip>(frm, "dTopMenu").Items.Cast<ToolStripMenuItem>()
                .SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Name == name);
        }

        /// <summary>FunctionManager（005）の Exec_PointData と同じ手順で開く</summary>
        private static FrmPointDataSettings OpenSettings(AxisManager axis, string filePath)
        {
            // The properties must be set before Init, because Init and PrepareLoad decide from
            // them whether to read an amplifier, open a file or start a new set.
            var frm = new FrmPointDataSettings();
            frm.Axis = axis;
            // Without an axis the form opens in FILE mode even when filePath is null; the wizard
            // test uses that combination to reach new creation.
            frm.OpenKBN = axis != null ? FrmSS00101.OPEN_KBN.AMP : FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = filePath;
            frm.Init();
            // The test stops here if PrepareLoad reports that the screen cannot be opened.
            Assert.True(frm.PrepareLoad());
            // Show is non-modal, so control comes straight back to the test; DoEvents then handles
            // messages posted during loading.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>点 3 の目標位置を編集画面で変える（CtrlPointDataSetting が行のダブルクリックで開くのと同じ画面）</summary>
        private static void EditPosition(PointDataManager pointData, int point, decimal position)
        {
            // The modify form edits the given PointDataManager directly, so pressing OK changes
            // the same object the settings screen shows.
            using (var modify = new FrmPointDataModify { PointData = pointData, PointDataNum = point })
            {
                modify.Show();
                var group = Find<ParameterEditGroup_PointData>(modify, "parameterEditGroup_Position");
                // Sets the first edit parameter of the position group, which is the target
                // position that the grid's Position column later shows.
                PointDataUtil.SetEditControlValue(group[group.EditParams[0]], position);
                // OK applies the edited value to the point data; the using block then disposes the
                // form.
                Find<Button>(modify, "btnOK").PerformClick();
            }
        }

        private static string Cell(FrmPointDataSettings frm, int row, string column)
        {
            // Returns null if the cell holds something other than a string, which makes an
            // equality assertion fail instead of throwing.
            return Find<DataGridView>(frm, "dgvPointData").Rows[row].Cells[column].Value as string;
        }

        private static PointDataManager PointDataOf(FrmPointDataSettings frm)
        {
            // PointData is a private instance field of the form and is read by reflection;
            // renaming it makes GetField return null and the call throw.
            return (PointDataManager)typeof(FrmPointDataSettings)
                .GetField("PointData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// オンライン: アンプから 256 点を読み、点 3 の目標位置を編集してアンプへ書き、開き直すとアンプから同じ値が読める。
        /// ファイルへ保存し、オフラインでそのファイルを開くと同じ値と設定が出る。
        /// </summary>
        [Fact]
        public void PointDataIsEditedWrittenToTheAmplifierAndSavedToAFile()
        {
            // A GUID in the name keeps repeated runs from reusing or overwriting each other's
            // files.
            string path = Path.Combine(Path.GetTempPath(), "pnt-" + Guid.NewGuid().ToString("N") + ".pnt");
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                // Connect returns the axis used both by the screen and by the direct address reads
                // below.
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = OpenSettings(axis, null))
                    {
                        // A failed load closes and disposes the form, and the recorded dialog
                        // texts then explain why.
                        Assert.False(frm.IsDisposed, string.Join(" | ", shown));
                        // A full read from the amplifier fills one grid row for each displayable
                        // point.
                        Assert.Equal(PointDataManager.MaxPointDataDisplayCount, Find<DataGridView>(frm, "dgvPointData").RowCount);
                        Assert.Equal("0", Cell(frm, 3, "Position"));
                        // 位置の単位（表データ）はアンプ記述の表から選択肢を取り、読んだ値 00 の名前を出す
                        Assert.Equal("pulse", Find<TextBox>(Find<ParameterEditGroup_PointData>(frm, "grpParameter"), "dItemDisp").Text);

                        // The edit goes into the form's own PointDataManager, so the write that
                        // follows sends the changed value.
                        EditPosition(PointDataOf(frm), 3, -1234);
                        Menu(frm, "dMenuItem_AmpWrite").PerformClick();
                        // The grid shows the edited value after the write; the reopen below checks
                        // that the amplifier holds it too.
                        Assert.Equal("-1234", Cell(frm, 3, "Position"));

                        // FileSave then writes to this temp path; the dialog answerer in this test
                        // skips file selection forms.
                        frm.FilePath = path;
                        Menu(frm, "dMenuItem_FileSave").PerformClick();
                        frm.Close();
                    }

                    using (var frm = OpenSettings(axis, null))
                    {
                        Assert.Equal("-1234", Cell(frm, 3, "Position"));
                        // Point 4 still reads zero, which shows that only the edited point
                        // changed.
                        Assert.Equal("0", Cell(frm, 4, "Position"));
                        frm.Close();
                    }
                }
                finally
                {
                    // The connection is closed before the offline open, so the file read cannot
                    // fall back to the amplifier.
                    axis.DisConnect();
                }

                // With no axis and a path, the screen opens in FILE mode and loads the saved file.
                using (var frm = OpenSettings(null, path))
                {
                    Assert.False(frm.IsDisposed, string.Join(" | ", shown));
                    Assert.Equal("-1234", Cell(frm, 3, "Position"));
                    Assert.Equal("00960001", PointDataOf(frm).AmpID);
                    // 開いただけのファイルは、閉じるときに保存を尋ねない
                    int asked = shown.Count;
                    frm.Close();
                    Assert.Equal(asked, shown.Count);
                }
            }
            // The file is removed only after every screen that used it has been closed.
            File.Delete(path);
        }
            /// <summary>ファイル選択画面（Mono の FileDialog の画面）にファイル名を入れて保存・開くを押す</summary>
        private static Timer AnswerFileDialog(string path)
        {
            // Runs beside AnswerDialogs, which skips file selection forms, so each modal form is
            // handled by only one of the two timers.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Flattens only two levels, the form's children and their children, which is
                    // as deep as the file name box and the buttons are searched for.
                    var all = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToList();
                    // The exact type check excludes ComboBox subclasses; the editable DropDown
                    // style picks out the file name box among the drop-down lists.
                    var name = all.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    // The mnemonic ampersand is removed before comparing, so a button captioned
                    // "&Save" or "&Open" matches.
                    var ok = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                    // Forms without both a name box and a Save or Open button, such as message
                    // boxes, are left to the other timer.
                    if (name != null && ok != null)
                    {
                        name.Text = path;
                        ok.PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>FunctionManager（005）の Exec_PointDataTransfer と同じ手順で転送画面を開き、転送を押す</summary>
        private static void Transfer(AxisManager axis, FrmPointDataTransmission.TypeTransferMode mode, System.Collections.Generic.List<string> shown)
        {
            // The setup steps mirror the ones used by OpenSettings: mode and axis are set before
            // Init, then the form is shown non-modally.
            using (var trans = new FrmPointDataTransmission())
            {
                trans.TransferMode = mode;
                trans.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                trans.Axis = axis;
                trans.Init();
                trans.Show();
                // The transfer opens a file selection form, which AnswerFileDialog fills with the
                // temp path.
                Find<Button>(trans, "btnTransfer").PerformClick();
                // A successful transfer leaves DialogResult OK; on failure the recorded dialog
                // texts appear in the assertion message.
                Assert.True(trans.DialogResult == DialogResult.OK, string.Join(" | ", shown));
            }
        }

        private static PointDataManager ReadAmplifier(AxisManager axis)
        {
            // A fresh manager is used so that nothing cached from an earlier read can hide what
            // the amplifier holds now.
            var pointData = new PointDataManager();
            // The point-data information must be loaded before ReadAllPointData, which fills
            // PointDataValue according to it.
            pointData.LoadPointDataInfo(axis);
            new PointDataRWManager { Axis = axis, PointData = pointData }.ReadAllPointData();
            return pointData;
        }

        /// <summary>
        /// 転送: アンプのポイントデータをファイルへ転送し、そのファイルを別のアンプへ転送すると、同じポイントデータが読める
        /// </summary>
        [Fact]
        public void TransferCopiesThePointDataFromOneAmplifierToAnotherThroughAFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "pnt-" + Guid.NewGuid().ToString("N") + ".pnt");
            var shown = new System.Collections.Generic.List<string>();
            using (var amp1 = new AmpStandIn.StandInAmplifier(0).Start())
            using (var amp2 = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            using (AnswerFileDialog(path))
            {
                AxisManager axis1 = TestHost.Connect(amp1);
                try
                {
                    var source = ReadAmplifier(axis1);
                    // Values are held as 8-digit hex strings and are compared as strings after the
                    // round trip.
                    source.PointDataValue[7].Position = "000186A0";
                    source.PointDataValue[7].Speed = "000003E8";
                    new PointDataRWManager { Axis = axis1, PointData = source }.WritePointData(7);
                    // Transfer to file reads the amplifier through the screen and writes the temp
                    // file chosen in the file dialog.
                    Transfer(axis1, FrmPointDataTransmission.TypeTransferMode.ToFile, shown);
                }
                finally
                {
                    // The first amplifier is disconnected before the second is connected, so the
                    // copy can only travel through the file.
                    axis1.DisConnect();
                }
                Assert.True(File.Exists(path), string.Join(" | ", shown));

                AxisManager axis2 = TestHost.Connect(amp2);
                try
                {
                    Assert.Equal("00000000", ReadAmplifier(axis2).PointDataValue[7].Position);
                    Transfer(axis2, FrmPointDataTransmission.TypeTransferMode.ToAmp, shown);
                    var copied = ReadAmplifier(axis2).PointDataValue[7];
                    // Both the position and the speed of point 7 arrive unchanged in the second
                    // amplifier.
                    Assert.Equal("000186A0", copied.Position);
                    Assert.Equal("000003E8", copied.Speed);
                }
                finally
                {
                    axis2.DisConnect();
                }
            }
            File.Delete(path);
        }
            /// <summary>
        /// 移動モード（16進）をビット割付の各項目に分けた値は 16進で持つ。編集画面はそれを 16進として読むので、
        /// 10 以上になる 4 ビットの項目（b7-4 = A）も 10 と出る。
        /// </summary>
        [Fact]
        public void MoveModeIsSplitIntoItsBitFieldsAsHex()
        {
            var pointData = new PointDataManager();
            // Loads the point-data information by amplifier ID alone, with no connection.
            pointData.LoadPointDataInfo("00960001");
            var row = pointData.PointDataValue[0];
            row.MoveMode = "C5A3";
            // Splits the MoveMode hex value into the values of its bit-assigned items, which are
            // then held in hex.
            pointData.updateMoveModeAssign(row);

            Func<string, decimal> field = code => CalvaVik.SetupSystem.SS00090.AxisUtils.ParseParameterHexValue(
                pointData.GetMoveModeAssignValue(code, row), pointData.PointDataInfo[code]);
            // C5A3 is binary 1100 0101 1010 0011, so b15-14 = 11 gives 3, b13-12 = 00 gives 0, b10
            // and b8 are 1, b7-4 = 1010 gives 10, and b3-0 = 0011 gives 3.
            Assert.Equal(3, field("121"));    // b15-14
            Assert.Equal(0, field("122"));    // b13-12
            Assert.Equal(1, field("124"));    // b10
            Assert.Equal(1, field("126"));    // b8
            Assert.Equal(10, field("127"));   // b7-4
            Assert.Equal(3, field("128"));    // b3-0
        }

        /// <summary>アンプの総点数が 256 でなければ、ポイントデータは読まずにエラーにする</summary>
        [Fact]
        public void ReadingRefusesAnAmplifierWithAnotherNumberOfPoints()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    var pointData = new PointDataManager();
                    pointData.LoadPointDataInfo(axis);
                    // Builds the address information of the amplifier parameter that the reader
                    // checks as the total point count, taken from the setup application address
                    // table.
                    var count = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo(
                        pointData.dsAmpInfo.TBL_500_SetupApplicationAddress.SelectRow("401", "006"));
                    // Sets the total point count to 128 in the amplifier, so that the count check
                    // fails.
                    Assert.True(CalvaVik.SetupSystem.SS00090.AxisUtils.WriteParameterValue(axis.AxisNumber, count, 128));

                    var reader = new PointDataRWManager { Axis = axis, PointData = pointData };
                    // The read stops with SetupApplicationException before any point is read.
                    var ex = Assert.Throws<CalvaVik.SetupSystem.SS00001.SetupApplicationException>(() => reader.ReadAllPointData());
                    Assert.Equal("The number of point data is not valid.", ex.Message);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>スタンドインの現在位置（F100、4 バイト）</summary>
        private static int Position(AxisManager axis)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(AmpStandIn.StandInAmplifier.AddrPosition, 4, 1));
            // The result is checked right after this call, so the request has completed when it
            // returns.
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            // Convert.ToInt32 with base 16 reads eight hex digits as a two's-complement value, so
            // FFFFFD44 gives -700, as the point-move test expects.
            return Convert.ToInt32(AddressParameterReadService.GetValueString(req.RecvService[0]), 16);
        }

        private static void Write(AxisManager axis, int address, int size, string hex)
        {
            var req = new RequestProcess(axis.AxisNumber);
            // The address is sent as six hex digits, so 0xF3F1 becomes 00F3F1; the value is given
            // as a hex string of the stated byte size.
            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), (byte)size, hex));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        /// <summary>運転タブへ切り替え（タブの Selecting が運転を準備する）、サーボ ON を押して ON になるまで待つ</summary>
        private static T OpenOperationTab<T>(FrmPointDataSettings frm, string page, string control, bool realMouse = false) where T : BaseCtrlOperation
        {
            // Selecting the tab raises Selecting, which prepares the operation; the following
            // assertion fails if the switch is refused.
            var host = Find<TabControl>(frm, "dpointDataTabHost");
            host.SelectedTab = Find<TabPage>(frm, page);
            Assert.Same(Find<TabPage>(frm, page), host.SelectedTab);
            var ctrl = Find<T>(frm, control);
            // ボタンの離しを見る 100 ms ごとのキー状態の読み取り（GetAsyncKeyState、X サーバのマウス・キーの状態）は、
            // X のボタンを押さずに Checked で押したままにするテストでは離したと見るので止める
            if (!realMouse)
                ((Timer)typeof(BaseCtrlOperation).GetField("pollingTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(ctrl)).Stop();
            var on = Find<RadioButton>(ctrl, "rbServoOnCase");
            // The servo-ON choice becomes enabled only after the tab has prepared the operation.
            Assert.True(PumpUntil(() => on.Enabled));
            on.Checked = true;
            // Waiting for Checked and Enabled together lets the servo-ON request finish before any
            // operation button is pressed.
            Assert.True(PumpUntil(() => on.Checked && on.Enabled));
            return ctrl;
        }

        /// <summary>
        /// Depth-first search for the first control of type T whose Text equals the given text
        /// exactly; it returns null if none matches.
        /// </summary>
        private static T Button<T>(Control parent, string text) where T : ButtonBase
        {
            foreach (Control c in parent.Controls)
            {
                // The type test keeps, for example, a Button lookup from returning a CheckBox that
                // carries the same caption.
                var found = c is T && c.Text == text ? (T)c : Button<T>(c, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// 試験運転タブ: 1 ステップ送り（高速 +）で 1000 だけ進んで止まる。JOG（低速 -）は押している間動き、
        /// 動いている間はポイントデータタブへ移れず、停止で止まる。
        /// </summary>
        [Fact]
        public void TestOperationTabStepsAndJogsTheMotor()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = OpenSettings(axis, null))
                    {
                        var ctrl = OpenOperationTab<CtrlTestOperation>(frm, "tabPage_testOperation", "ctrlTestOperation");
                        // Operation buttons are found by caption because the test uses no names
                        // for them.
                        var step = Button<Button>(ctrl, "Step High +");
                        Assert.True(step.Enabled, string.Join(" | ", shown));
                        step.PerformClick();
                        // The step button is disabled while the step runs; it is enabled again
                        // when the motor has come to a stop 1000 away from zero.
                        Assert.True(PumpUntil(() => step.Enabled && Position(axis) == 1000), string.Join(" | ", shown));
                        Assert.False(ctrl.IsOperation());

                        var jog = Button<CheckBox>(ctrl, "JOG Low -");
                        // Setting Checked stands in for holding the button down; the stopped
                        // polling timer cannot see a release.
                        jog.Checked = true;
                        // Moving from 1000 to below 950 shows that the jog is running in the minus
                        // direction.
                        Assert.True(PumpUntil(() => Position(axis) < 950));
                        Find<TabControl>(frm, "dpointDataTabHost").SelectedTab = Find<TabPage>(frm, "tabPage_pointData");
                        // The tab switch is refused while the jog runs, so the test-operation tab
                        // stays selected.
                        Assert.Same(Find<TabPage>(frm, "tabPage_testOperation"), Find<TabControl>(frm, "dpointDataTabHost").SelectedTab);

                        Button<Button>(ctrl, "Stop").PerformClick();
                        // Stop ends the operation and releases the jog button.
                        Assert.True(PumpUntil(() => !ctrl.IsOperation() && !jog.Checked));
                        int stopped = Position(axis);
                        // Two reads 200 ms apart that agree show that the motor has really stopped
                        // and not just slowed down.
                        System.Threading.Thread.Sleep(200);
                        Assert.Equal(stopped, Position(axis));
                        // A normal run shows no dialog at all.
                        Assert.Empty(shown);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>
        /// Native X11 and XTest calls that let MouseButton press the real X server mouse button.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);
        [System.Runtime.InteropServices.DllImport("libXtst.so.6")]
        private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [System.Runtime.InteropServices.DllImport("libXtst.so.6")]
        private static extern int XTestFakeButtonEvent(IntPtr display, uint button, int press, ulong delay);

        /// <summary>X サーバのマウス左ボタンを画面の点で押す・離す（人の操作と同じく、X サーバの状態も変わる）</summary>
        private static void MouseButton(System.Drawing.Point at, bool down)
        {
            // A zero display name opens the display named by the DISPLAY environment variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // Screen -1 moves the pointer on the current screen to the given screen coordinates.
            XTestFakeMotionEvent(display, -1, at.X, at.Y, 0);
            // Button 1 is the left mouse button; press 1 means down and press 0 means up.
            XTestFakeButtonEvent(display, 1, down ? 1 : 0, 0);
            // Closing the display flushes the queued fake events to the server.
            XCloseDisplay(display);
        }

        /// <summary>
        /// 試験運転タブの JOG（低速 +）はマウスボタンを押している間だけ動く: 100 ms ごとのキー状態の読み取り
        /// （User32 のスタンドイン）が押したままと答える間は動き続け、離すと止まる
        /// </summary>
        [Fact]
        public void JogMovesWhileTheMouseButtonIsHeldDown()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = OpenSettings(axis, null))
                    {
                        // Passing true leaves the key-state polling running, so the jog follows
                        // the real X button state.
                        var ctrl = OpenOperationTab<CtrlTestOperation>(frm, "tabPage_testOperation", "ctrlTestOperation", true);
                        var jog = Button<CheckBox>(ctrl, "JOG Low +");
                        // The centre of the jog button, in screen coordinates, is where the press
                        // lands.
                        var at = jog.PointToScreen(new System.Drawing.Point(jog.Width / 2, jog.Height / 2));
                        MouseButton(at, true);
                        try
                        {
                            // Moving beyond 50 shows that the press started the jog.
                            Assert.True(PumpUntil(() => Position(axis) > 50), string.Join(" | ", shown));
                            int moving = Position(axis);
                            var held = Stopwatch.StartNew();
                            // Keeps the message loop running for half a second while the button
                            // stays down.
                            PumpUntil(() => held.ElapsedMilliseconds > 500);
                            Assert.True(jog.Checked);
                            // The position keeps rising while the button is held, so the jog did
                            // not stop after the first movement.
                            Assert.True(Position(axis) > moving);
                        }
                        finally
                        {
                            // The release is in finally so that the X server button never stays
                            // down after a failed assertion.
                            MouseButton(at, false);
                        }
                        // The polling sees the release, clears the jog button and ends the
                        // operation.
                        Assert.True(PumpUntil(() => !jog.Checked && !ctrl.IsOperation()));
                        int stopped = Position(axis);
                        System.Threading.Thread.Sleep(200);
                        Assert.Equal(stopped, Position(axis));
                        Assert.Empty(shown);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>試験運転（A6 型0A）の 1 ステップ送り（高速 +）で現在位置を 1000 動かしておく</summary>
        private static void StepAway(AxisManager axis)
        {
            // The three test-operation requests are sent in this order; each must succeed before
            // the next is sent.
            foreach (string request in new[] { "01", "03", "34" })
            {
                var req = new RequestProcess(axis.AxisNumber);
                req.SendService.Add("A60A" + request);
                ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
                Assert.Equal(CommunicationResult.Success, req.Result);
            }
            // The motor is waited for until it reaches 1000, so the later return or point move
            // starts away from zero.
            Assert.True(PumpUntil(() => Position(axis) == 1000));
            var end = new RequestProcess(axis.AxisNumber);
            // Ends test operation; the result of this request is not checked.
            end.SendService.Add("A60A00");
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(end);
        }

        /// <summary>原点復帰タブ: 開始で位置 0 へ戻り、着くと開始ボタンが戻る</summary>
        [Fact]
        public void ReturnToOriginTabBringsTheMotorBackToZero()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // The motor starts at 1000, so a return to zero can be observed.
                    StepAway(axis);
                    using (var frm = OpenSettings(axis, null))
                    {
                        var ctrl = OpenOperationTab<CtrlReturnToOrigin>(frm, "tabPage_returnOrigin", "ctrlReturnToOrigin");
                        var start = Find<CheckBox>(ctrl, "chkReturnOriginStart");
                        Assert.True(start.Enabled, string.Join(" | ", shown));
                        start.Checked = true;
                        // The operation is running as soon as start is checked, before the motor
                        // arrives.
                        Assert.True(ctrl.IsOperation());
                        Assert.True(PumpUntil(() => !ctrl.IsOperation() && !start.Checked), string.Join(" | ", shown));
                        // Arriving ends the operation, releases the start button and leaves the
                        // motor exactly at zero.
                        Assert.Equal(0, Position(axis));
                        Assert.Empty(shown);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// ポイント動作タブ: 点 0 の目標位置を編集してアンプへ書き、開始すると点 0 の目標位置まで動いて止まる。
        /// ステータス履歴（最新番号・件数）も読み続ける。
        /// </summary>
        [Fact]
        public void PointMoveTabMovesTheMotorToThePointsTargetPosition()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Sets a status-history count of 8, so the latest index is in range; contrast
                    // this with the out-of-range test.
                    Write(axis, 0xF3F1, 1, "08");   // ステータス履歴の件数
                    using (var frm = OpenSettings(axis, null))
                    {
                        EditPosition(PointDataOf(frm), 0, -700);
                        // The edited point is written to the amplifier before the start, so the
                        // move targets the new position.
                        Menu(frm, "dMenuItem_AmpWrite").PerformClick();
                        var ctrl = OpenOperationTab<CtrlPointMove>(frm, "tabPage_pointMove", "ctrlPointMove");
                        var start = Find<CheckBox>(ctrl, "chkPointMoveStart");
                        Assert.True(start.Enabled, string.Join(" | ", shown));
                        start.Checked = true;
                        Assert.True(PumpUntil(() => !ctrl.IsOperation() && !start.Checked), string.Join(" | ", shown));
                        // The negative target comes back through the two's-complement read in
                        // Position.
                        Assert.Equal(-700, Position(axis));
                        // A normal finish leaves the point-move tab selected, unlike the error
                        // case.
                        Assert.Same(Find<TabPage>(frm, "tabPage_pointMove"), Find<TabControl>(frm, "dpointDataTabHost").SelectedTab);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>原点復帰の動作中にサーボ OFF を選ぶと、停止を求めて運転を終え（開始ボタンが戻る）、サーボを切る</summary>
        [Fact]
        public void ServoOffDuringReturnToOriginEndsTheRunAndTheServo()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    StepAway(axis);
                    using (var frm = OpenSettings(axis, null))
                    {
                        var ctrl = OpenOperationTab<CtrlReturnToOrigin>(frm, "tabPage_returnOrigin", "ctrlReturnToOrigin");
                        var start = Find<CheckBox>(ctrl, "chkReturnOriginStart");
                        start.Checked = true;
                        // Switching off while the position is below 900 interrupts the return
                        // partway.
                        Assert.True(PumpUntil(() => Position(axis) < 900));
                        var off = Find<RadioButton>(ctrl, "rbServoOffCase");
                        Assert.True(off.Enabled);
                        off.Checked = true;
                        // Choosing servo OFF first ends the run and releases the start button; off
                        // becomes enabled again when this is done.
                        Assert.True(PumpUntil(() => !ctrl.IsOperation() && !start.Checked && off.Enabled), string.Join(" | ", shown));
                        var servo = new RequestProcess(axis.AxisNumber);
                        servo.SendService.Add(AddressParameterReadService.CreateSendServiceString(AmpStandIn.StandInAmplifier.AddrServoOn, 1, 1));
                        ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(servo);
                        Assert.Equal("00", AddressParameterReadService.GetValueString(servo.RecvService[0]));
                        int stopped = Position(axis);
                        // A position above zero shows that the motor stopped before it reached the
                        // origin.
                        Assert.True(stopped > 0, stopped.ToString());
                        System.Threading.Thread.Sleep(200);
                        Assert.Equal(stopped, Position(axis));
                        Assert.Empty(shown);
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>
        /// ポイント動作タブは、ステータス履歴の最新番号が件数の範囲外（件数 0）なら想定外のエラーを出し、
        /// 運転を終えてポイントデータタブへ戻る
        /// </summary>
        [Fact]
        public void PointMoveTabClosesWhenTheStatusHistoryIndexIsOutOfRange()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    Write(axis, 0xF3F1, 1, "00");   // ステータス履歴の件数 0: 最新番号 0 は範囲外
                    using (var frm = OpenSettings(axis, null))
                    {
                        var host = Find<TabControl>(frm, "dpointDataTabHost");
                        host.SelectedTab = Find<TabPage>(frm, "tabPage_pointMove");
                        // The tab switch back and at least two dialogs must both be seen before
                        // the error text is checked.
                        Assert.True(PumpUntil(() => host.SelectedTab == Find<TabPage>(frm, "tabPage_pointData") && shown.Count >= 2), string.Join(" | ", shown));
                        Assert.Contains(shown, m => m.Contains(CalvaVik.SetupSystem.SS00002.MessageManager.GetMessage("MSG_E000")));
                        // The point-move operation must not stay running after the error.
                        Assert.False(Find<CtrlPointMove>(frm, "ctrlPointMove").IsOperation());
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>
        /// オフラインの新規作成: 編集モード設定ウィザードでアンプ ID を選び（アンプ ID 選択画面）、ユーザ分周を 3 にして
        /// OK すると、そのアンプの 256 点の空のポイントデータと設定値で編集画面が開く
        /// </summary>
        [Fact]
        public void EditModeWizardCreatesNewPointDataForTheChosenAmplifier()
        {
            // Records the order in which the dialogs were answered; the order is asserted exactly
            // after the screen opens.
            var steps = new System.Collections.Generic.List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        var wizard = f as FrmEditModeSettingWizard;
                        var selector = f as FrmAmpIdSelector;
                        if (selector != null)
                        {
                            steps.Add("selector");
                            selector.SelectedAmpID = "00960001";
                            selector.DialogResult = DialogResult.OK;
                        }
                        else if (wizard != null && !steps.Contains("wizard"))
                        {
                            steps.Add("wizard");
                            // OK stays disabled until an amplifier has been chosen.
                            Assert.False(Find<Button>(wizard, "btnOK").Enabled);
                            // 選択画面は Tick の外（メッセージループ）で開く
                            wizard.BeginInvoke((Action)(() => Find<Button>(wizard, "dSelectButton").PerformClick()));
                        }
                        else if (wizard != null && steps.Contains("selector") && Find<Button>(wizard, "btnOK").Enabled)
                        {
                            steps.Add("ok");
                            var group = Find<CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup>(wizard, "grpParameterSettings");
                            // Parameter "004" is the user division, which is set to 3 before OK.
                            PointDataUtil.SetEditControlValue(group[wizard.PointData.ParameterSettingInfo["004"]], 3);
                            Find<Button>(wizard, "btnOK").PerformClick();
                        }
                        else if (wizard == null)
                        {
                            steps.Add(f.GetType().Name + ": " + f.Text);
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                // No axis and no path opens FILE mode without a file, and the wizard runs before
                // OpenSettings returns.
                using (var frm = OpenSettings(null, null))
                {
                    Assert.False(frm.IsDisposed, string.Join(" | ", steps));
                    Assert.Equal(new[] { "wizard", "selector", "ok" }, steps);
                    var pointData = PointDataOf(frm);
                    Assert.Equal("00960001", pointData.AmpID);
                    // The parameter value is stored in hex and parsed back to 3 using its
                    // parameter information.
                    Assert.Equal(3, CalvaVik.SetupSystem.SS00090.AxisUtils.ParseParameterHexValue(
                        pointData.ParameterSettingValue["004"], pointData.ParameterSettingInfo["004"]));
                    Assert.Equal(PointDataManager.MaxPointDataDisplayCount, Find<DataGridView>(frm, "dgvPointData").RowCount);
                    // A new set starts with zero at every point.
                    Assert.Equal("0", Cell(frm, 0, "Position"));
                    frm.Close();
                }
            }
        }
        /// <summary>
        /// オフラインで開くファイルがポイントデータでなければ、ウィザードはエラーを出して新規作成に戻り（OK は押せない）、
        /// キャンセルすると編集画面は開かない
        /// </summary>
        [Fact]
        public void OpeningAFileThatIsNotPointDataFallsBackToNewInTheWizard()
        {
            string path = Path.Combine(Path.GetTempPath(), "pnt-" + Guid.NewGuid().ToString("N") + ".pnt");
            // The content cannot be read as point data, so loading it fails inside the wizard.
            File.WriteAllText(path, "not point data\r\n");
            var shown = new System.Collections.Generic.List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        var wizard = f as FrmEditModeSettingWizard;
                        if (wizard == null)
                        {
                            // Records the error message box by its type name and closes it.
                            shown.Add(f.GetType().Name);
                            f.DialogResult = DialogResult.OK;
                            continue;
                        }
                        // 読み込み（ウィザードの Load）のエラーを待つ
                        if (!shown.Contains("MessageBoxForm")) continue;
                        // Records the edit mode, whether OK is enabled and whether the New choice
                        // is checked, in the form the final assertion expects.
                        shown.Add("wizard " + wizard.PointDataEditMode + " " + Find<Button>(wizard, "btnOK").Enabled + " " + Find<RadioButton>(wizard, "rbEditModeNew").Checked);
                        // Cancel leaves the wizard without creating point data, so the settings
                        // screen closes.
                        Find<Button>(wizard, "btnCancel").PerformClick();
                    }
                };
                timer.Start();
                // Built directly, without OpenSettings, so that the test can wait for the form to
                // close instead of continuing at once.
                using (var frm = new FrmPointDataSettings { OpenKBN = FrmSS00101.OPEN_KBN.FILE, FilePath = path })
                {
                    frm.Init();
                    Assert.True(frm.PrepareLoad());
                    frm.Show();
                    // The screen counts as closed when it is either disposed or hidden.
                    Assert.True(PumpUntil(() => frm.IsDisposed || !frm.Visible), string.Join(" | ", shown));
                }
            }
            File.Delete(path);
            // Exactly one message box, then the wizard back in New mode with OK disabled and New
            // checked.
            Assert.Equal(new[] { "MessageBoxForm", "wizard New False True" }, shown);
        }
        /// <summary>
        /// オンライン: パラメータ設定（ユーザ分周）を変えて確定し、閉じると、変更をアンプに反映するかを尋ねる
        /// </summary>
        [Fact]
        public void ClosingAfterAParameterSettingEditAsksToWriteItToTheAmplifier()
        {
            var shown = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (AnswerDialogs(shown))
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = OpenSettings(axis, null))
                    {
                        Assert.False(frm.IsDisposed, string.Join(" | ", shown));
                        var group = Find<ParameterEditGroup_PointData>(frm, "grpParameter");
                        // The first press enters edit mode in the group and the second press
                        // confirms the new value.
                        Find<Button>(group, "dOpEdit").PerformClick();
                        PointDataUtil.SetEditControlValue(group[PointDataOf(frm).ParameterSettingInfo["004"]], 3);
                        Find<Button>(group, "dOpEdit").PerformClick();
                        // The confirmed value 3 is stored in hex in the parameter settings of the
                        // point data.
                        Assert.Equal(3, CalvaVik.SetupSystem.SS00090.AxisUtils.ParseParameterHexValue(
                            PointDataOf(frm).ParameterSettingValue["004"], PointDataOf(frm).ParameterSettingInfo["004"]));
                        int asked = shown.Count;
                        frm.Close();
                        // Closing after the change shows at least one question, which
                        // AnswerDialogs answers.
                        Assert.True(shown.Count > asked, string.Join(" | ", shown));
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
        /// <summary>
        /// オンライン: 編集後に閉じて確認をキャンセルすると画面は開いたままで、アンプ状態の表示は更新され続ける
        /// </summary>
        [Fact]
        public void CancellingTheCloseQuestionKeepsTheAmplifierStatusUpdating()
        {
            bool cancelled = false;
            // The lambda captures this variable, so changing it later changes the answer given to
            // the next dialog.
            var answer = DialogResult.Cancel;
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        cancelled = true;
                        // Every modal form gets the current answer; the first is Cancel.
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = OpenSettings(axis, null))
                    {
                        // The first edit control of the amplifier status group shows a monitored
                        // value.
                        var status = Find<CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup>(frm, "ampStatusGroup")[0];
                        // Waits until the monitor has filled the status display for the first
                        // time.
                        Assert.True(PumpUntil(() => PointDataUtil.GetEditControlValue(status).HasValue));
                        var read = PointDataUtil.GetEditControlValue(status);
                        // Editing a point marks the data as changed, so closing asks first.
                        EditPosition(PointDataOf(frm), 3, -1234);
                        frm.Close();
                        Assert.True(cancelled);
                        // Cancelling the question keeps the form open and not disposed.
                        Assert.False(frm.IsDisposed);
                        // 状態表示を書き換えておくと、モニタが次の受信で読んだ値に戻す
                        PointDataUtil.SetEditControlValue(status, 77);
                        // The display returns to the value read earlier, which shows that
                        // monitoring continued after the cancelled close.
                        Assert.True(PumpUntil(() => PointDataUtil.GetEditControlValue(status) == read), status.GetType().Name + " " + read);
                        // From now on the close question is answered No, so the form closes
                        // without writing.
                        answer = DialogResult.No;
                        frm.Close();
                        Assert.True(frm.IsDisposed || !frm.Visible);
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
