/*
 * Exercises the drive recorder screens and settings against an amplifier simulated by
 * StandInAmplifier on a local port. Every form is opened through Open, and a timer from
 * AnswerDialogs answers modal dialogs while messages are pumped. The first test raises alarm 21
 * with raw services and polls the alarm address until it appears. It then checks the record row,
 * opens the waveform through the child-form event, saves a temporary CSV and reopens it offline.
 * The other two tests load the model's address and item-value tables, then check condition
 * validation and the traceable-time display.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06400;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>ドライブレコーダ（058 SS06400）を FunctionManager（005）と同じ作り方の画面でスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class DriveRecorderTests
    {
        /// <summary>
        /// Each test gets a new instance, so the database path, shipped files, settings, version
        /// and external resources are set up again before every test, and the ProjectManager is
        /// created last.
        /// </summary>
        public DriveRecorderTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
            TestHost.SetApplicationVersion();
            SS00004.ExternalResourceManager.Create();
            project = new ProjectManager();
        }

        private readonly ProjectManager project;

        /// <summary>FunctionManager.execFuncModeless と同じ手順で開く</summary>
        private void Open(FrmSS00101 frm)
        {
            // PrepareLoad runs after Init and before Show; if it returns false, the test fails
            // before the form appears.
            frm.ProjectManager = project;
            frm.Init();
            Assert.True(frm.PrepareLoad());
            Exception error = null;
            // Exceptions raised on the UI thread during Show go to Application.ThreadException
            // instead of escaping. The handler keeps the last one so Assert.Null can fail the test
            // after the handler has been removed in finally.
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => error = e.Exception;
            Application.ThreadException += handler;
            try
            {
                frm.Show();
            }
            finally
            {
                Application.ThreadException -= handler;
            }
            Assert.Null(error);
        }

        /// <summary>確認には「はい」（無ければ OK）で答える。進捗画面は処理が閉じるので触らない</summary>
        private static Timer AnswerDialogs(params Form[] keep)
        {
            // Ticks are handled only while the UI thread pumps messages, for example inside
            // PumpUntil or a modal loop, so dialogs that block the test code still get answered.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, so forms closing during the loop do
                // not change what is being iterated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Skips forms passed in keep, non-modal forms and the progress screen.
                    if (keep.Contains(f) || !f.Modal || f.GetType().Name == "FrmProgress") continue;
                    Console.WriteLine("dialog: " + f.Text);
                    // A dialog counts as yes/no when any button has DialogResult.Yes or reads
                    // "Yes" once mnemonic ampersands are removed; for example "&Yes" matches.
                    bool yesNo = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                    // Setting DialogResult on a modal form ends its ShowDialog with that value.
                    f.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
            // The caller must dispose the returned timer to stop answering.
            return timer;
        }

        /// <summary>
        /// Sends one raw service string for the axis through the shared communication manager and
        /// fails unless the result is Success.
        /// </summary>
        private static void Service(AxisManager axis, string service)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(service);
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        private static string Read(AxisManager axis, int address, int size)
        {
            var req = new RequestProcess(axis.AxisNumber);
            // Reads a single item of size bytes at address; the byte cast truncates sizes above
            // 255.
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, (byte)size, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            // Only the first received service is decoded, into a string such as "21".
            return AddressParameterReadService.GetValueString(req.RecvService[0]);
        }

        [Fact]
        public void ReadsTheRecordOfAnAlarmFromTheAmplifierAndReopensItsSavedFile()
        {
            // A GUID in the file name avoids clashing with leftover files; the file is deleted in
            // finally.
            string path = Path.Combine(Path.GetTempPath(), "drec_" + Guid.NewGuid().ToString("N") + ".csv");
            // The amplifier is built with 0 and its Port is read back after Start to connect the
            // axis.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var axis = new AxisManager("1");
                axis.ConnectType = AxisManager.ConnectDeviceType.Network;
                axis.NetworkConnect = "127.0.0.1";
                axis.NetworkPort = amp.Port.ToString();
                axis.Connect();
                // Registering the axis in the project lets forms opened with this ProjectManager
                // find it.
                project.AxisInfo.Add(axis.AxisNo, axis);
                // Dialog answering starts before any service is sent, so confirmations raised
                // anywhere below are answered.
                var answer = AnswerDialogs();
                try
                {
                    // JOG でソフトリミットを越えさせると、スタンドインはアラーム 21 とその直前の波形を記録する
                    Service(axis, "A60101");
                    Service(axis, "A60103");
                    Service(axis, "A60104");
                    var watch = Stopwatch.StartNew();
                    // Polls every 200 ms until the alarm address reads "21", failing once 15 s
                    // have passed.
                    while (Read(axis, AmpStandIn.StandInAmplifier.AddrAlarm, 1) != "21")
                    {
                        Assert.True(watch.ElapsedMilliseconds < 15000);
                        System.Threading.Thread.Sleep(200);
                    }

                    // AMP mode with Axis makes the list read its records from the connected
                    // amplifier.
                    var frm = new FrmDriveRecordList { OpenKBN = FrmSS00101.OPEN_KBN.AMP, Axis = axis };
                    Open(frm);
                    var grid = (DataGridView)frm.Controls.Find("dDriveRecordsList", true).First();
                    // Records arrive while messages are pumped, so this waits up to 20 s for
                    // exactly one row.
                    Assert.True(PumpUntil(() => grid.Rows.Count == 1, 20000));
                    Assert.Equal("01:Position", grid.Rows[0].Cells["dDriveRecords_TriggerDataColumn"].FormattedValue);
                    Assert.Equal("Rising", grid.Rows[0].Cells["dDriveRecords_TriggerEdgeColumn"].FormattedValue);
                    // The time is kept to compare with the same row after the file is reopened.
                    object time = grid.Rows[0].Cells["dDriveRecords_TimeColumn"].FormattedValue;

                    // 波形ボタンで記録の波形画面が開く（FunctionManager.frm_ChildFormOpen と同じく機能画面として開く）
                    FrmSS00101 waveform = null;
                    // The handler opens the child form with the same Open steps and sets Launched.
                    frm.ChildFormOpen += (s, e) => { waveform = e.Form; Open(e.Form); e.Launched = true; };
                    // The protected OnCellContentClick is called by reflection to act as a click
                    // on the waveform button cell of row 0.
                    grid.GetType().GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["dDriveRecords_ShowWaveformColumn"].Index, 0) });
                    Assert.IsType<FrmDriveRecordWaveform>(waveform);
                    Assert.Contains("Record 1", waveform.Text);
                    waveform.Close();

                    // 保存（上書き確認に「はい」）
                    frm.FilePath = path;
                    // The save item is found by name among the drop-down items of all top-level
                    // menus; the timer answers the overwrite confirmation.
                    frm.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).First(i => i.Name == "dTopMenu_FileSave").PerformClick();
                    // Saving continues after PerformClick returns, so this waits up to 20 s for
                    // the file to exist.
                    Assert.True(PumpUntil(() => File.Exists(path), 20000));
                    frm.Close();

                    // 保存したファイルをオフラインで開く
                    var offline = new FrmDriveRecordList { OpenKBN = FrmSS00101.OPEN_KBN.FILE, FilePath = path };
                    // FILE mode with FilePath loads the saved CSV without an axis.
                    Open(offline);
                    var offGrid = (DataGridView)offline.Controls.Find("dDriveRecordsList", true).First();
                    Assert.True(PumpUntil(() => offGrid.Rows.Count == 1, 20000));
                    // The reopened row must show the same time as the row read from the amplifier.
                    Assert.Equal(time, offGrid.Rows[0].Cells["dDriveRecords_TimeColumn"].FormattedValue);
                    Assert.Equal("01:Position", offGrid.Rows[0].Cells["dDriveRecords_TriggerDataColumn"].FormattedValue);
                    offline.Close();
                }
                finally
                {
                    // File.Delete does nothing when the file was never written, so cleanup also
                    // succeeds after an earlier failure.
                    answer.Dispose();
                    axis.DisConnect();
                    File.Delete(path);
                }
            }
        }

        /// <summary>スタンドインの型式の記録条件（256 点、トリガ A1 立上り 50%、アナログは位置、デジタルはサーボオン）</summary>
        private static RecordCondition Condition(TraceMode mode)
        {
            // Samples every 0.125 base cycle, triggering on analog channel 1 rising through level
            // 0 with the trigger placed at 50%.
            var c = new RecordCondition { BaseSampling = 0.125, RecordMode = mode, SamplingCycle = 1, TriggerCh = Channel.AnalogChannel_1, TriggerSlope = TriggerSlope.Up, TriggerLevel = 0 };
            c.TriggerPercent = 50;
            // Every recordable channel is enabled with ParamID 1, so a 512-point condition starts
            // with channels beyond CH3 enabled.
            foreach (Channel ch in SS06000.Extensions.ChannelExtensions.RecordableAnyChannels)
            {
                c[ch].Enabled = true;
                c[ch].ParamID = 1;
            }
            return c;
        }

        [Fact]
        public void RecordConditionsAreCheckedAgainstTheModelsTables()
        {
            var ds = new DSAmpInfo();
            ds.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, null, 0, null);
            var tbl500 = ds.TBL_500_SetupApplicationAddress;
            // The item values for these IDs form the table the validator and settings panel check
            // channels against.
            var tbl121 = SS06000MDBMng.Get_ExtAmpTableItemValueTable("00960001", new short[] { 5812, 5813, 5814, 5820, 5826, 5840, 5846 });
            var list = new DSAmpInfo();
            list.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("190", "020", "191", "00960001", tbl500, 0, null, 0, null);
            // valid wraps the overload without the reason text.
            Func<RecordCondition, bool> valid = c => DriveRecordUtils.ValidateCondition(c, tbl500, tbl121, list.EXT_TBL_400_AddressList_ChannelSelPrm);

            string why;
            // The out reason is used as the assert message if the 256-point condition is rejected.
            Assert.True(DriveRecordUtils.ValidateCondition(Condition(TraceMode.Buffering256P), tbl500, tbl121, list.EXT_TBL_400_AddressList_ChannelSelPrm, out why), why);

            // 512 点では CH3 までしか記録しないので、CH4 が有効なら不正（トリガ CH でなく無効なら良い）
            var c512 = Condition(TraceMode.Buffering512P);
            Assert.False(valid(c512));
            // With CH4 to CH6 disabled, the same 512-point condition becomes valid.
            foreach (Channel ch in new[] { Channel.AnalogChannel_4, Channel.AnalogChannel_5, Channel.AnalogChannel_6 }) c512[ch].Enabled = false;
            Assert.True(valid(c512));

            // 表に無いパラメータ、点数を越えるトリガ位置（その値は消される）は不正
            var unknownParam = Condition(TraceMode.Buffering256P);
            // ParamID 9 is absent from the table, which makes the condition invalid.
            unknownParam[Channel.AnalogChannel_2].ParamID = 9;
            Assert.False(valid(unknownParam));
            var lateTrigger = Condition(TraceMode.Buffering256P);
            lateTrigger.IsTriggerPositionPercent = false;
            // With 256 points, an index of 256 lies past the last point.
            lateTrigger.TriggerIndex = 256;
            Assert.False(valid(lateTrigger));
            // Validation also clears the out-of-range index, which is why it is null afterwards.
            Assert.Null(lateTrigger.TriggerIndex);
        }

        /// <summary>記録モードが不明な条件に戻すと（保存失敗で表示を戻すときなど）、選んでいたモードのトレース可能時間は消える</summary>
        [Fact]
        public void AnUnknownRecordModeShowsNoTraceableTime()
        {
            var ds = new DSAmpInfo();
            ds.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, null, 0, null);
            var tbl500 = ds.TBL_500_SetupApplicationAddress;
            var tbl121 = SS06000MDBMng.Get_ExtAmpTableItemValueTable("00960001", new short[] { 5812, 5813, 5814, 5820, 5826, 5840, 5846 });
            var list = new DSAmpInfo();
            list.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("190", "020", "191", "00960001", tbl500, 0, null, 0, null);
            var condition = Condition(TraceMode.Buffering256P);
            // A null RecordMode is the unknown mode that the display must show no time for.
            condition.RecordMode = null;
            using (var form = new Form())
            {
                // FrmRecordSetting と同じく GroupingRecordSettings を置いて、表示してから条件を渡す
                var settings = new SS06400.Controls.SettingsPanel.GroupingRecordSettings { Dock = DockStyle.Fill };
                form.Controls.Add(settings);
                form.Show();
                // Data is set after Show, and EditMode only after the data.
                settings.SetControlData(tbl500, list.EXT_TBL_400_AddressList_ChannelSelPrm, tbl121, null, condition, null, null);
                settings.EditMode = true;
                var traceable = settings.Controls.Find("dTraceableTime", true).First();
                Assert.Equal(string.Empty, traceable.Text);

                ((ComboBox)settings.Controls.Find("dTraceModeSelect", true).First()).SelectedIndex = 1;
                Assert.NotEqual(string.Empty, traceable.Text);

                // ResetDisplay returns to the condition with a null mode, which clears the time
                // again.
                settings.ResetDisplay();
                Assert.Equal(string.Empty, traceable.Text);
            }
        }
    }
}
