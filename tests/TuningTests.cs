/*
 * Runs the servo-tuning screens and helpers end to end against a StandInAmplifier. Each test
 * starts an amplifier, connects an axis over loopback and registers it in a per-test
 * ProjectManager. Write and ReadInt then set or check amplifier registers directly, bypassing the
 * screens. Modal message boxes are answered by a Windows Forms timer, which also records each
 * dialog's title and text in the dialogs list; tests assert on that list to catch unexpected
 * messages. TestHost.PumpUntil keeps the message loop running while conditions are polled, and
 * every form and connection is closed in finally blocks.
 */
using System;
using System.Collections.Generic;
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
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS01050;
using Xunit;
using static CalvaVik.SetupSystem.Tests.TestHost;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>サーボチューニング（039 SS01050）を FunctionManager（005）と同じ作り方でスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class TuningTests
    {
        /// <summary>
        /// One ProjectManager per test instance. Connect adds each axis to it, and OpenTuning hands
        /// it to the form.
        /// </summary>
        private readonly ProjectManager project;
        /// <summary>
        /// The Windows Forms timer ticks on the thread that pumps messages, so this list is written
        /// and read on the test thread.
        /// </summary>
        private readonly List<string> dialogs = new List<string>();

        public TuningTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
            project = new ProjectManager();
            // Maps every Module_Type value to its own enum name, so any lookup by module type
            // finds an entry.
            SystemConstant.ModuleNames = Enum.GetValues(typeof(SystemConstant.Module_Type)).Cast<SystemConstant.Module_Type>()
                .ToDictionary(t => t, t => t.ToString());
        }

        private AxisManager Connect(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            project.AxisInfo.Add(axis.AxisNo, axis);
            return axis;
        }

        /// <summary>出てきたモーダル画面を閉じ、その題名を残す（UI スレッドのタイマ）</summary>
        private Timer AnswerDialogs(DialogResult answer = DialogResult.OK)
        {
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied to an array first, because answering a dialog can change the
                // collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Non-modal forms, such as the tuning screen itself, are left alone.
                    if (!f.Modal) continue;
                    // Mono の MessageBox は本文を子コントロールでなく自前の欄に持つ
                    string body = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string).FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != f.Text);
                    // Each entry is "title: body", with an empty body when no such string field is
                    // found. Tests match on this text, for example with EndsWith.
                    dialogs.Add(f.Text + ": " + body);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Writes a hex value string of len bytes. The address is formatted as six hex digits, so
        /// 0xF800 becomes "00F800". A failed request fails the test immediately.
        /// </summary>
        private static void Write(AxisManager axis, int address, byte len, string value)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), len, value));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
        }

        /// <summary>
        /// Reads one item of size bytes and parses the hex reply, so a one-byte "0C" gives 12. A
        /// failed request fails the test immediately.
        /// </summary>
        private static int ReadInt(AxisManager axis, int address, int size)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(address, (byte)size, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return Convert.ToInt32(AddressParameterReadService.GetValueString(req.RecvService[0]), 16);
        }

        /// <summary>FunctionManager.Exec_ServoTuneExec* と execFuncModeless の手順でチューニング画面を開く</summary>
        private T OpenTuning<T>(T frm, AxisManager axis) where T : TuningExecExternal
        {
            // The form receives the amplifier open mode, the axis and the project before Init, and
            // PrepareLoad must then return true. On failure, the collected dialog texts explain
            // the reason.
            frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
            frm.Axis = axis;
            frm.StartupConfirm = false;
            frm.ProjectManager = project;
            frm.Init();
            Assert.True(frm.PrepareLoad(), string.Join(" | ", dialogs));
            // Forms with IsDefaultLoad are shown directly. The others start BeginLoad and become
            // visible later, which is why the method pumps messages until Visible is true.
            if (frm.IsDefaultLoad) frm.Show();
            else frm.BeginLoad();
            Assert.True(PumpUntil(() => frm.Visible), "visible " + string.Join(" | ", dialogs));
            return frm;
        }

        /// <summary>ウィザードの実行可否: アンプステータス 01 だけが実行可。ほかはそのステータスの名称が理由になる</summary>
        [Fact]
        public void WizardRunsOnlyWhenTheAmplifierStatusIsReady()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    string reason;
                    // Writes status 01 straight into the one-byte register at 0xF800. The check
                    // then reads it through the connected axis.
                    Write(axis, 0xF800, 1, "01");
                    Assert.True(TuningWizard.IsAmpStatusExecutable(axis, out reason));
                    Assert.Null(reason);

                    // With 02 the check fails, and the reason is the English status name for 02.
                    Write(axis, 0xF800, 1, "02");
                    Assert.False(TuningWizard.IsAmpStatusExecutable(axis, out reason));
                    Assert.Equal("Test operation running", reason);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>内部指令オートチューニング: サーボオンし、正方向の往復 1 回を測定してアンプの位置が動き、推定した負荷慣性モーメント比が出るのを見る</summary>
        [Fact]
        public void InternalAutoTuningMovesTheAxis()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // The timer covers the whole life of the form, so any message raised during
                    // the run is recorded; the final assertion expects none.
                    using (AnswerDialogs())
                    {
                        var frm = OpenTuning(new TuningExecInternal(), axis);
                        try
                        {
                            var servoOn = (RadioButton)frm.Controls.Find("dMeasureServoOn", true).Single();
                            // Checking the radio button alone makes the form turn the servo on.
                            // The test waits until the servo register reads 1.
                            servoOn.Checked = true;
                            Assert.True(PumpUntil(() => ReadInt(axis, AmpStandIn.StandInAmplifier.AddrServoOn, 1) == 1), "servo " + string.Join(" | ", dialogs));

                            var count = (NumericUpDown)frm.Controls.Find("dConditionCountValue", true).Single();
                            // Sets the reciprocation count to one, so the run ends quickly.
                            count.Value = 1;
                            int before = ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4);
                            var start = (CheckBox)frm.Controls.Find("dMeasureStart", true).Single();
                            // CheckBox has no PerformClick, and Control.OnClick is protected, so
                            // it is invoked by reflection. With AutoCheck this checks the box and
                            // starts the measurement. The box unchecks itself when the run ends,
                            // so the test waits up to 15 s for that.
                            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(start, new object[] { EventArgs.Empty });
                            Assert.True(PumpUntil(() => !start.Checked, 15000), "run " + string.Join(" | ", dialogs));
                            Assert.NotEqual(before, ReadInt(axis, AmpStandIn.StandInAmplifier.AddrPosition, 4));
                            // 結果: アンプが推定した負荷慣性モーメント比をモニタが表示する
                            var monitor = (SS00100.Control.NumberParameterGroup)frm.Controls.Find("dBasTuneMonitorGroup", true).Single();
                            // Polls for up to 5 s until the first monitored parameter reads 200;
                            // on failure the message shows the value last seen.
                            Assert.True(PumpUntil(() => monitor.GetValue(monitor.EditParams[0]) == 200m, 5000), "inertia " + monitor.GetValue(monitor.EditParams[0]));
                            Assert.True(dialogs.Count == 0, string.Join(" | ", dialogs));
                        }
                        finally
                        {
                            // Close is followed by Dispose, so the form's resources are released
                            // before the axis disconnects.
                            frm.Close();
                            frm.Dispose();
                        }
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 内部指令オートチューニングの動作条件: 移動量と速度（150/310・320）の欄がオプション欄に隠れず見える。アンプの速度 0 は範囲外で
        /// 決定を断り（MSG_W310）、値を直すと書き込んでアンプから読み直す
        /// </summary>
        [Fact]
        public void InternalAutoTuningConditionsAreShownAndApplied()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    using (AnswerDialogs())
                    {
                        var frm = OpenTuning(new TuningExecInternal(), axis);
                        try
                        {
                            // Rectangles are compared in screen coordinates, so the depth of
                            // nesting does not matter. Each edit must lie wholly inside the group
                            // and must not overlap the option panel.
                            Control group = frm.Controls.Find("dConditionGroup", true).Single(), option = frm.Controls.Find("dConditionOptionPanel", true).Single();
                            var distance = (SS00100.Control.NumberParameterEdit)frm.Controls.Find("dConditionNumEdit1", true).Single();
                            var speed = (SS00100.Control.NumberParameterEdit)frm.Controls.Find("dConditionNumEdit2", true).Single();
                            foreach (var edit in new[] { distance, speed })
                            {
                                System.Drawing.Rectangle r = edit.RectangleToScreen(edit.ClientRectangle);
                                Assert.True(edit.Visible && group.RectangleToScreen(group.ClientRectangle).Contains(r), edit.NameText + " outside its group");
                                Assert.False(option.RectangleToScreen(option.ClientRectangle).IntersectsWith(r), edit.NameText + " under the option panel");
                            }
                            var editButton = (Button)frm.Controls.Find("dCondCtrlEdit", true).Single();
                            var apply = (Button)frm.Controls.Find("dCondCtrlDecision", true).Single();
                            // Edit and then Decision with the values the amplifier currently
                            // holds. Its speed of 0 is rejected, and the one recorded dialog must
                            // end with the invalid-input text.
                            editButton.PerformClick();
                            apply.PerformClick();
                            Assert.True(PumpUntil(() => dialogs.Count > 0), "no message");
                            Assert.EndsWith("An input value is invalid. Check the settings.", dialogs.Single());
                            // After 2500 and 1200 are entered, Decision writes them without
                            // another message. Reading 0xF304 and 0xF308 confirms that the
                            // amplifier holds them, and the speed edit still shows 1200 after the
                            // reload.
                            distance.Value = 2500m;
                            speed.Value = 1200m;
                            apply.PerformClick();
                            Assert.Equal(2500, ReadInt(axis, 0xF304, 4));
                            Assert.Equal(1200, ReadInt(axis, 0xF308, 4));
                            Assert.Equal(1200m, speed.Value);
                            // Only the earlier rejection is in the list, so the valid decision
                            // raised no dialog.
                            Assert.Single(dialogs);
                        }
                        finally
                        {
                            frm.Close();
                            frm.Dispose();
                        }
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>外部指令オートチューニング: アンプの剛性を読んで表示し、編集→決定でアンプに書き込む</summary>
        [Fact]
        public void ExternalAutoTuningShowsAndWritesTheRigidity()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // Hex 0C is 12, which the form has to show as the rigidity once it opens.
                    Write(axis, 0xF803, 1, "0C");
                    using (AnswerDialogs())
                    {
                        var frm = OpenTuning(new TuningExecExternal(), axis);
                        try
                        {
                            var rigidity = (NumericUpDown)frm.Controls.Find("dBasTuneParam_RigidityValue", true).Single();
                            Assert.Equal(12m, rigidity.Value);
                            var edit = (Button)frm.Controls.Find("dBasTuneParam_Edit", true).Single();
                            // The same button is clicked twice: the first click allows editing,
                            // and the second commits the value. The one-byte register must then
                            // read 20.
                            edit.PerformClick();
                            rigidity.Value = 20m;
                            edit.PerformClick();
                            Assert.Equal(20, ReadInt(axis, 0xF803, 1));
                            Assert.True(dialogs.Count == 0, string.Join(" | ", dialogs));
                        }
                        finally
                        {
                            frm.Close();
                            frm.Dispose();
                        }
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>周波数応答チューニングの結果の転送: パラメータファイル（AP1）の値をアンプへ書き戻す</summary>
        [Fact]
        public void FreqResTuningResultIsTransferredToTheAmplifier()
        {
            // A GUID in the name keeps this file from clashing with files left by other runs.
            string path = Path.Combine(Path.GetTempPath(), "tuning-" + Guid.NewGuid().ToString("N") + ".ap1");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 0123 is written first, so the saved AP1 holds it. Overwriting the register
                    // with 0456 and then transferring the file has to restore 0x0123, which is
                    // 291.
                    Write(axis, 0x0002, 2, "0123");
                    // パラメータ転送（SS00140）のファイル保存で AP1 を作る
                    using (var save = new SS01061.Util.ATuningTransferToAmp())
                    {
                        save.Axis = axis;
                        save.TransferMode = SS00140.FrmSS00140.TypeTransferMode.ToFile;
                        // Show and one DoEvents let the form process pending messages before the
                        // private TransferToFile writes the file.
                        save.Show();
                        Application.DoEvents();
                        typeof(SS00140.FrmSS00140).GetMethod("TransferToFile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(save, new object[] { path });
                        save.Close();
                    }

                    Write(axis, 0x0002, 2, "0456");
                    using (AnswerDialogs())
                    {
                        Assert.True(SS01061.Util.ATuningUtility.TransferAP1ToAmp(path, axis, null, false), string.Join(" | ", dialogs));
                    }
                    Assert.Equal(0x0123, ReadInt(axis, 0x0002, 2));
                }
                finally
                {
                    axis.DisConnect();
                    // The temporary AP1 is removed even when the transfer or an assertion failed.
                    File.Delete(path);
                }
            }
        }

        /// <summary>チューニング条件の一覧: ウィザードが保存する条件ファイルを読んで、チューニングモードと応答性を表示する</summary>
        [Fact]
        public void ConditionViewShowsASavedTuningConditionFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "tuning-" + Guid.NewGuid().ToString("N") + "."
                + SystemConstant.GetDataFileExtension(SystemConstant.FILE_KBN.TuningCondition));
            var file = new SS01050.Data.TuningConditionFileManager();
            file.FileInfo.Date = DateTime.Now;
            file.FileInfo.AppVersion = "1.0.0.0";
            file.FileInfo.DatabaseVersion = "1.0";
            file.AxisInfo.AxisNo = 1;
            file.AxisInfo.AxisName = "Axis1";
            file.AxisInfo.AmpID = "00960001";
            file.AxisInfo.AmpModel = "AMP-0096";
            file.AxisInfo.MotorModel = "MOTOR-1";
            // Mode 1 and responsiveness 12 are the values the view must later display through
            // their name lookups.
            file.TuningCondition = new SS01050.Data.TuningCommonInfo { TuneParamMode = 1, TuneParamResp = 12 };
            // データベースの共振抑制フィルタ（180/080 と 180/100 の一組）と同じ数
            file.TuningCondition.SpecMechResonance.Add(new SS01050.Data.TuningCommonInfo.ResonanceParam { FilterValue = 500, AdjustValue = 5 });
            file.Save(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
            try
            {
                // Cancel answers the file chooser that the view opens when shown.
                using (AnswerDialogs(DialogResult.Cancel))
                using (var view = new TuningConditionView())
                {
                    view.Show();
                    // 開くとファイル選択が出る（取り消す）。ファイルはドロップで渡す
                    Assert.True(PumpUntil(() => dialogs.Count > 0));
                    var drop = new DataObject(DataFormats.FileDrop, new[] { path });
                    // OnDragDrop is protected, so it is invoked by reflection with a FileDrop data
                    // object holding just this path and a Copy effect.
                    typeof(TuningConditionView).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                    Assert.Equal(SS01050.Data.TuningCommonInfo.GetTuneParamModeName(1), view.Controls.Find("dTuneParamModeValue", true).Single().Text);
                    Assert.Equal(SS01050.Data.TuningCommonInfo.GetTuneParamRespName(12), view.Controls.Find("dTuneParamRespValue", true).Single().Text);
                    // Only the cancelled chooser was recorded, so reading the dropped file raised
                    // no message.
                    Assert.True(dialogs.Count == 1, string.Join(" | ", dialogs));
                    view.Close();
                }
                // 同じファイル管理でもう一度読んでも、共振抑制フィルタはファイルの分だけ（前の読み込みに足されない）
                var loaded = new SS01050.Data.TuningConditionFileManager();
                loaded.Load(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
                // Loading twice into the same manager: Assert.Single fails if the second load
                // appended another filter.
                loaded.Load(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
                Assert.Equal(500m, Assert.Single(loaded.TuningCondition.SpecMechResonance).FilterValue);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>周波数特性チューニングの条件（テーブル型）: 選んだ項目の値（16 進の "11"）がそのまま 17 として読み戻される</summary>
        [Fact]
        public void FreqResTableConditionReadsBackTheChosenItemAsHex()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = Connect(amp);
                try
                {
                    // 105/000 アップロードデータ種類（0x2050）: テーブル型、選択肢 01, 02, 11
                    var row = axis.ParameterTable.DSParameter.SelectRow(0x2050);
                    // The table items for the axis's pattern code, amplifier ID and database
                    // language supply the choice list for the edit control.
                    var items = new SS00080.DSTableItemManager(axis.TBL010Amp[0].PatternCode, axis.AmpId, ApplicationSettingsManager.Instance.DbLanguageCode);
                    using (var ctrl = new SS01061.ConditionSetting.CtrlTuningConditionEdit())
                    {
                        ctrl.InitControl(axis, row, items);
                        // 0x11 is 17 in decimal. The control has to return 17 and must not read
                        // the text "11" as decimal eleven.
                        ctrl.Value = 0x11;
                        Assert.Equal(17m, ctrl.Value);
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
