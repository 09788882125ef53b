/*
 * Tests parameter conversion in two ways. In the first, a conversion map and its conditions are
 * loaded, and each map row is run through ConversionManager against one offline ParameterTable. In
 * the second, the SS02100 conversion window is driven end to end: a WinForms timer fills in the
 * source, destination and motor file, clicks Convert and answers every modal form. The class is
 * itself the IConversionResultCollector, so converters report into the items dictionary, keyed by
 * address, and the tests then read each failure cause from it. Helpers save temporary parameter
 * files from a connected StandInAmplifier and write small motor files. Because of the
 * Communication collection, xUnit never runs these tests in parallel with others in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00200;
using CalvaVik.SetupSystem.SS00200.ConversionType;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>パラメータ変換（SS02100 画面と SS00200 の変換規則）</summary>
    [Collection("Communication")]
    public class ConversionTests : IConversionResultCollector
    {
        /// <summary>
        /// Holds one result per converted address. ConvertOffline puts a fresh item in before each
        /// address is converted, so a later run replaces that address's entry; addresses skipped by
        /// `only` keep whatever an earlier run left.
        /// </summary>
        private readonly Dictionary<int, ConversionResultItem> items = new Dictionary<int, ConversionResultItem>();

        /// <summary>
        /// Exposed through IConversionResultCollector because ConversionManager receives this
        /// instance. The tests read the same dictionary directly through items once a conversion
        /// has run.
        /// </summary>
        public Dictionary<int, ConversionResultItem> ResultItems { get { return items; } }

        /// <summary>
        /// The AxesTests instance is thrown away at once; only the side effects of its constructor
        /// are wanted.
        /// </summary>
        public ConversionTests()
        {
            // データベースと設定の準備は軸のテストと同じ
            new AxesTests();
        }

        /// <summary>
        /// Reads a non-public instance field by reflection, to reach controls and tables the forms
        /// do not expose. GetType().GetField with these flags does not find a private field
        /// declared on a base class, so a wrong name or level gives null, and GetValue then throws
        /// a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string TempFile(string ext)
        {
            // Builds a unique path in the temp folder. The GUID in "N" format (32 hex digits, no
            // dashes) keeps repeated runs apart. Nothing is created on disk here.
            return Path.Combine(Path.GetTempPath(), "conv-" + Guid.NewGuid().ToString("N") + "." + ext);
        }

        /// <summary>軸の全パラメータをパラメータファイルに保存する（パラメータ編集画面の保存と同じ ParameterFileManager で）</summary>
        private static string SaveAxisParameters(AxisManager axis)
        {
            // The path comes from TempFile, so every call writes a new file even for the same
            // axis.
            string path = TempFile("ap1");
            // Builds the parameter table for the axis; the table's DataSet is what Save writes
            // below.
            DSParameter.TBL_ParameterInfoDataTable table = ParamUtils.CreateLoadParameters(null, axis, null, "read");
            // The header fields come from the axis. A later test writes the AmpID line by hand to
            // make a file that claims to come from another amplifier.
            var file = new ParameterFileManager { AmpID = axis.AmpId, AmpType = axis.AmpModel, MotorType = axis.MotorModel };
            file.Open(path, false);
            // Save takes a progress bar and a count, so one is created just for this call and
            // disposed right after.
            using (var bar = new SS00030.FrmProcessBar())
            {
                file.Save(bar, 1, (DSParameter)table.DataSet, axis.AxisNo);
            }
            // The file is closed before the path is returned, so the conversion window can open
            // it.
            file.Close();
            return path;
        }

        /// <summary>スタンドインの型式 0096/0001 同士の変換マップと条件を読み、変換先のアドレスに分解する（FrmSS02100.GetConversionMap と同じ順）</summary>
        private static DSConversion LoadedMap()
        {
            // Returns a ready map: rows, condition tables and decomposed addresses, all for the
            // same model pair on both sides.
            var conv = new DSConversion();
            conv.LoadTBL_050_ConversionMap("0096", "0001", "0096", "0001");
            conv.LoadTBL_ConversionConditions();
            // Decomposition runs last, after both the map and the condition tables are loaded. The
            // tests then index the map rows by the addresses that result.
            conv.DecomposeString("01", "0096", "0001");
            return conv;
        }

        /// <summary>マップのアドレスごとに ConversionManager の変換を 1 回ずつ実行する（オフライン、変換元・変換先とも全パラメータ 0008）</summary>
        private Dictionary<int, string> ConvertOffline(DSConversion conv, Action<ParameterTable> prepare = null, int? only = null)
        {
            // Holds the converted string for each address, or "HOLD" when the converter deferred
            // it.
            var values = new Dictionary<int, string>();
            // A single ParameterTable is passed as both source and destination below, so one value
            // per address serves as both the file value and the amplifier value.
            var t = new ParameterTable("01", "00960001", 0, 0x3FF, 1, 0, "", 0, "");
            t.Load();
            // Every row with a parameter code and AreaKbn 1 gets 0008, so each rule starts from 8
            // on both sides. Rows without a code keep whatever Load gave them.
            foreach (DSParameter.TBL_ParameterInfoRow r in t.DSParameter.TBL_ParameterInfo) { if (!r.IsParameterCodeNull() && r.AreaKbn == 1) r.NowValue = "0008"; }
            // prepare runs after the 0008 fill, so it can override it. For example, clearing
            // address 0 takes away the value an amplifier-value condition compares against.
            if (prepare != null) prepare(t);
            foreach (DSConversion.TBL_050_ConversionMapRow m in conv.TBL_050_ConversionMap)
            {
                // With only set, every other map row is skipped and its items entry is left
                // untouched.
                if (only != null && only != m.Address) continue;
                var row = t.DSParameter.SelectRow(m.Address);
                // A fresh result item is made for each address, so a failure cause from an earlier
                // run in the same test cannot show up in this one.
                items[m.Address] = new ConversionResultItem();
                // The dictionary holds one converter per conversion type; only the converter for
                // this row's ConversionType is run.
                var dict = new ConversionManager(this, m, row, t.DSParameter, t.DSParameter, conv, null).CreateConversionDictionary();
                // The state starts as normal; ParamConvert reports a change back through the ref
                // argument.
                var st = ConversionBase.ConversionState.NomalConversion;
                values[m.Address] = dict[m.ConversionType].ParamConvert(ref st);
                // An Unconverted state is recorded as "HOLD" in place of the returned string. This
                // lets a test tell a deferred conversion apart from a failed one, which yields an
                // empty string.
                if (st == ConversionBase.ConversionState.Unconverted) values[m.Address] = "HOLD";
            }
            return values;
        }

        [Fact]
        public void OfflineRulesFromFileCalcDefaultBitPositionAndAmpValueConvertTheLoadedMap()
        {
            var conv = LoadedMap();
            // 13 map rows remain after decomposition; the assertions below check only the even
            // addresses 0 through 14.
            Assert.Equal(13, conv.TBL_050_ConversionMap.Count);
            var values = ConvertOffline(conv);
            Assert.Equal("0008", values[0]);    // 2 ファイルの値（条件1: アドレス "0"）
            // The results are hex strings: 8 x 2 = 16 = 0x10, hence "0010".
            Assert.Equal("0010", values[2]);    // 3 演算 8 x 2（条件2: "00960002:8,2" のうち変換先に当てはまるキーなしの 2）
            Assert.Equal("0008", values[4]);    // 4 ファイル値の条件 3: 0.8 >= 100.0 でないので優先 2 のファイルの値（使わない比較値 Operand2 は NULL）
            Assert.Equal("0008", values[6]);    // 5 条件で変換方法 4: FUNC 0008 は 0000 でないので優先 2 の変換方法 1 アンプの値
            // -5 in two bytes is 65536 - 5 = 65531 = 0xFFFB.
            Assert.Equal("FFFB", values[8]);    // 6 デフォルト値 -5（符号付き 2 バイト）
            Assert.Equal("0001", values[10]);   // 8 ビット位置 3（条件5: アンプIDの項目 "00960001:A"）
            // 0x64 = 100, the value of the priority-2 row once the KP1 comparison fails.
            Assert.Equal("0064", values[12]);   // 7 アンプ値の条件 7（デフォルト条件ID）: KP1 8 > 50 でないので優先 2 の 100
            Assert.Equal("0008", values[14]);   // 1 アンプの値（オフラインでは変換先の値のまま）
        }

        [Fact]
        public void AConditionChosenConversionLeavesTheMapRowForTheSecondPass()
        {
            var conv = LoadedMap();
            // Address 6 is the row whose condition picks another conversion type; the typed row is
            // kept so the test can inspect it after converting.
            var map = (DSConversion.TBL_050_ConversionMapRow)conv.TBL_050_ConversionMap.Select("Address = 6")[0];
            // The type and ConditionID are captured before converting. Afterwards they prove that
            // choosing a conversion through a condition left the map row unchanged.
            byte type = map.ConversionType;
            object id = map["ConditionID"];
            // 5 条件で変換方法 4（優先 2 の変換方法 1 へ）。保留の 2 回目も同じ行から条件を選び直す
            Assert.Equal("0008", ConvertOffline(conv, null, 6)[6]);
            // If the row had been changed, a second pass over held values would start from the
            // chosen method, not from the condition.
            Assert.Equal(type, map.ConversionType);
            Assert.Equal(id, map["ConditionID"]);
        }

        [Fact]
        public void AMissingConditionSourceAddressOrMatchingRuleGivesNoValueAndItsFailedCause()
        {
            var conv = LoadedMap();
            // Each of the three edits breaks exactly one rule, so each address's failure cause can
            // be checked on its own.
            conv.TBL_051_ConversionConditionType1.Select("ConditionID = 1")[0].Delete();                 // 2 ファイルの値: 条件の行が無い
            conv.TBL_052_ConversionConditionType2[0]["Address"] = 0x3FE;                                  // 3 演算: 取得元アドレスが変換元に無い
            conv.TBL_053_ConversionConditionType3.Select("ConditionID = 7 AND Priority = 2")[0].Delete(); // 7 アンプ値の条件: 当てはまる行が無い
            var values = ConvertOffline(conv);
            // A failure returns an empty string, not "HOLD", and the cause is written into the
            // item ConvertOffline created for that address.
            Assert.Equal("", values[0]);
            Assert.Equal(ConversionFailedCause.ConversionConditionError, items[0].FailedCause.ConversionFailedCause);
            Assert.Equal("", values[2]);
            Assert.Equal(ConversionFailedCause.AddressNotFound, items[2].FailedCause.ConversionFailedCause);
            Assert.Equal("", values[12]);
            Assert.Equal(ConversionFailedCause.OutOfConditions, items[12].FailedCause.ConversionFailedCause);
            // Address 8, the default value, is untouched by the edits, so its item's FailedCause
            // stays uninitialized.
            Assert.False(items[8].FailedCause.Initialized);

            // 比較する変換先の値がまだ無いアンプ値の条件は保留（2 回目の変換で再び行う）
            values = ConvertOffline(LoadedMap(), t => t.DSParameter.SelectRow(0).SetNowValueNull(), 12);
            Assert.Equal("HOLD", values[12]);
            // A hold is not a failure, so no cause is recorded.
            Assert.False(items[12].FailedCause.Initialized);
        }

        /// <summary>モータファイル（MOT-TYP / COMMENT / MOT-CNT と 2 バイトずつの値）を書く</summary>
        private static string MotorFile(params string[] values)
        {
            string path = TempFile("mot");
            // Three header lines; MOT-CNT gives the number of value lines that follow.
            var lines = new List<string> { "MOT-TYP,M1(12345-6789)", "COMMENT,a,b,c", "MOT-CNT," + values.Length };
            // Each value line is the index, the value with a 0x prefix, and the name P<i>. For
            // example, MotorFile("1234") gives the single line "0,0x1234,P0", which is 2 bytes.
            for (int i = 0; i < values.Length; i++) lines.Add(i + ",0x" + values[i] + ",P" + i);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// FunctionManager.Exec_ParameterConversion / execFuncModal と同じ順（Axis, ProjectManager, Init, PrepareLoad, ShowDialog）で
        /// 変換画面を開き、変換元ファイルとモータファイルを選んで「変換」を押す。出た結果画面の結果表とメッセージを返す。
        /// save があれば結果画面の保存と同じ処理でそこへ保存する。dest があれば変換先はそのデータファイル（axis は null）。
        /// </summary>
        private static DSConversion.TBL_ConversionResultDataTable ConvertInWindow(ProjectManager project, AxisManager axis, string src, string motor, List<string> messages, string save = null, string dest = null)
        {
            DSConversion.TBL_ConversionResultDataTable result = null;
            // The window is shown modally further down. Everything that happens inside it is done
            // by the timer, which ticks in ShowDialog's message loop on the UI thread.
            var frm = new SS02100.FrmSS02100();
            frm.Axis = axis;
            frm.ProjectManager = project;
            bool clicked = false;
            Exception error = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // On each tick, every visible modal form is handled except the conversion
                    // window and the progress bar. ToList takes a copy, because closing forms
                    // changes OpenForms while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != frm && f.Visible && f.Modal && !(f is SS00030.FrmProcessBar)).ToList())
                    {
                        var res = f as SS02100.FrmConversionResult;
                        // Only the first result window is captured; its private result table is
                        // what this method returns.
                        if (res != null && result == null)
                        {
                            result = Field<DSConversion.TBL_ConversionResultDataTable>(res, "result");
                            if (save != null)
                            {
                                // 保存はタイマーの外（保存中に出るメッセージにもタイマーが答えられるように）
                                res.BeginInvoke((Action)(() => res.GetType().GetMethod("conversionFileSave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(res, new object[] { save })));
                                // continue skips the cancel below, so the result window stays open
                                // while the save runs. On a later tick result is already set, so
                                // the same window falls through and is cancelled.
                                continue;
                            }
                        }
                        // A form with a msgbox_text field counts as a message box and its text is
                        // recorded. Every modal form is cancelled whether or not it has such a
                        // field.
                        var body = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (body != null) messages.Add((string)body.GetValue(f));
                        // Setting DialogResult on a modal form closes it and returns control from
                        // its ShowDialog.
                        f.DialogResult = DialogResult.Cancel;
                    }
                    // The click is queued only once, and only after the window is visible, so the
                    // fields it sets already exist.
                    if (clicked || !frm.Visible) return;
                    clicked = true;
                    // 押すのはタイマーの外（変換中に出る画面にもタイマーが答えられるように）
                    frm.BeginInvoke((Action)(() =>
                    {
                        Field<SS02100.ParameterConversionSrc>(frm, "ConversionSrcGroup").FilePath = src;
                        Control group = Field<Control>(frm, "ConversionDestGroup");
                        // With a destination file, the offline file and motor selectors are filled
                        // in; otherwise the motor selector for the connected amplifier is used.
                        if (dest != null) ((SS00020.FileSelector)group.Controls.Find("dOffFIleSelector", true)[0]).FilePath = dest;
                        ((SS02100.UIParts.MotorSelector)group.Controls.Find(dest == null ? "dOnMotSelector" : "dOffMotSelector", true)[0]).MotorFile = new SS00095.MotorFileManager(motor);
                        // An exception from the click is stored and asserted null after ShowDialog
                        // returns. The window is closed whether or not the click threw.
                        try { Field<Button>(frm, "dConvertBtn").PerformClick(); }
                        catch (Exception ex) { error = ex; }
                        frm.Close();
                    }));
                };
                // The timer is started before ShowDialog, so ticks begin as soon as the window's
                // message loop runs.
                timer.Start();
                frm.Init();
                Assert.True(frm.PrepareLoad());
                frm.ShowDialog();
                frm.Dispose();
            }
            // If clicked is false, the window never became visible and no conversion was
            // attempted.
            Assert.True(clicked);
            Assert.Null(error);
            // Null when no result window appeared, as when the conversion stops with a message.
            return result;
        }

        [Fact]
        public void ConvertInTheWindowConvertsTheSavedParametersForTheConnectedAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                var project = new ProjectManager();
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    // 変換元: KP1 40、KVP1 1500 のアンプのパラメータを保存したファイル
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(0), 40m));
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(2), 1500m));
                    string src = SaveAxisParameters(axis);
                    // 読んでいないパラメータも、変換先として軸から読んだ現在値で保存される
                    string saved = TempFile("ap1");
                    var messages = new List<string>();
                    // Passing saved makes the result window save the converted parameters there
                    // through its own save method.
                    var result = ConvertInWindow(project, axis, src, MotorFile("1234"), messages, saved);
                    Assert.True(result != null && messages.Count == 0, string.Join(" / ", messages));
                    // Lines read address, size, value, symbol: KP1 at address 0 is 2 bytes with
                    // value 0x0028.
                    Assert.Contains("0x000000,0x02,0x0028,KP1", File.ReadAllText(saved));
                    // Finds the one result row with a six-digit hex address; Single throws if it
                    // is missing or duplicated.
                    Func<string, DSConversion.TBL_ConversionResultRow> row = a => result.Single(r => r.Address == a);
                    Assert.Equal("0x0028", row("000000").Value);        // ファイルの値 40
                    Assert.Equal("0x05DC", row("000002").SrcValue);     // 演算 1500 x 2 = 3000 は KVP1 の上限 2000 を超える
                    // 0x07D0 = 2000, the limit the converted value is held to.
                    Assert.Equal("0x07D0", row("000002").Value);
                    Assert.True(row("000002").IsOutOfRange);
                    Assert.Equal("0xFFFB", row("000008").Value);        // デフォルト値 -5
                    Assert.Equal("0x1234", row("000100").Value);        // モータファイルの値
                    Assert.Equal((byte)DSConversion.CharacteristicTypes.DiffBetweenSeries, row("000008").CharacteristicType);
                }
                finally
                {
                    // Disconnecting in finally frees the amplifier even when an assertion fails.
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void TheMotorSelectorOffersTheShippedMotorFileOfTheStandInAmplifier()
        {
            TestHost.PlaceShippedFiles("MotorFiles/RS2/STANDIN-MOTOR.mt1");
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // 変換画面のモータ選択（アンプのモータファイルの決まり）で選択ボタンを押し、開いた一覧で OK を押す
                    var selector = new SS02100.UIParts.MotorSelector { MotFileInfo = SS00095.MotorParamUtils.GetAmpMotorFileInfo(axis.TBL500SetupApplicationAddress) };
                    using (var host = new Form())
                    using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        host.Controls.Add(selector);
                        host.Show();
                        // On each tick, OK is clicked on the motor list once it is enabled, and
                        // any other modal form is closed.
                        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != host && f.Modal).ToList().ForEach(f =>
                        {
                            Button ok = f.GetType().Name == "FrmMotorSelector" ? Field<Button>(f, "btnOK") : null;
                            if (ok != null && ok.Enabled) ok.PerformClick(); else f.Close();
                        });
                        timer.Start();
                        // PerformClick blocks inside the modal list until the timer answers it.
                        Field<Button>(selector, "dSelectButton").PerformClick();
                    }
                    // With ?. a missing selection fails as an unequal value instead of throwing a
                    // NullReferenceException.
                    Assert.Equal("STANDIN-MOTOR", selector.MotorFile?.MotorType);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void MotorParametersLongerThanTheContinuousAddressesStopTheConversionWithItsMessage()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                var project = new ProjectManager();
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    // モータパラメータ領域 0100-0113 の後（0114）にパラメータが無いので、22 バイトのモータファイルは写せない
                    var messages = new List<string>();
                    // 11 values of 2 bytes make 22 bytes, but 0x100 to 0x113 holds only 0x14 = 20
                    // bytes.
                    var result = ConvertInWindow(project, axis, SaveAxisParameters(axis), MotorFile(Enumerable.Repeat("1234", 11).ToArray()), messages);
                    // No result window opens, so the conversion stopped before producing results.
                    Assert.Null(result);
                    // Exactly one message is expected, and it is this warning.
                    Assert.Equal(new[] { SS00002.MessageManager.GetMessage("MSG_02000_W001") }, messages);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>スタンドインの全パラメータを保存したファイルを 2 つ（変換元と変換先）作る</summary>
        private static string[] SaveTwoParameterFiles()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Both files are saved from the same connection, so their contents match.
                    return new[] { SaveAxisParameters(axis), SaveAxisParameters(axis) };
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void AFailedConversionToADataFileLeavesThatFileFreeToSaveOver()
        {
            string[] files = SaveTwoParameterFiles();
            string src = files[0], dest = files[1];
            // 変換先はデータファイル。モータファイルが長すぎて変換は失敗する
            var messages = new List<string>();
            // With a null axis and a destination path, the window converts into that data file.
            Assert.Null(ConvertInWindow(new ProjectManager(), null, src, MotorFile(Enumerable.Repeat("1234", 11).ToArray()), messages, null, dest));
            Assert.Equal(new[] { SS00002.MessageManager.GetMessage("MSG_02000_W001") }, messages);
            // 変換先のファイルは閉じられていて、上書き保存できる
            var file = new ParameterFileManager();
            // The assertion is that Open and Close on the destination complete without an
            // exception.
            file.Open(dest, false);
            file.Close();
        }

        [Fact]
        public void ADestinationDataFileWithABrokenParameterLineStopsTheConversionWithItsMessage()
        {
            string[] files = SaveTwoParameterFiles();
            string src = files[0], dest = files[1];
            // 見出しは正しく、パラメータ行のデータ長が 16 進数でない変換先ファイル
            File.WriteAllText(dest, File.ReadAllText(dest).Replace("0x000000,0x02,", "0x000000,0xZZ,"), System.Text.Encoding.Unicode);
            var messages = new List<string>();
            Assert.Null(ConvertInWindow(new ProjectManager(), null, src, MotorFile("1234"), messages, null, dest));
            Assert.Equal(new[] { SS00002.MessageManager.GetMessage("MSG_W700") }, messages);
        }

        [Fact]
        public void AFileOfAnAmplifierOnTheExtraListStopsWithTheNoConditionMessage()
        {
            string src = TempFile("ap1"), dest = SaveTwoParameterFiles()[1];
            // 変換元は追加アンプ一覧にある型式表に無いアンプのファイル: パラメータはアドレスの続いたメモリの並び
            File.WriteAllText(src, "FILE_KBN:Parameter\r\n[FileInfo]\r\nAmpID=EEEE0001\r\n[KeyParameter]\r\n[Parameter]\r\n0x000000,0x02,0x0032\r\n0x000002,0x02,0x0064\r\n", System.Text.Encoding.Unicode);
            // The extra-amplifier list is a private field of the settings singleton. It is changed
            // in place, so the finally block must remove the ID again.
            var extraAmps = Field<List<string>>(ApplicationSettingsManager.Instance, "setupConfExtraAmpList");
            extraAmps.Add("EEEE0001");
            try
            {
                var messages = new List<string>();
                // 変換先はデータファイル。型式表に無いアンプからの変換マップは無い
                Assert.Null(ConvertInWindow(new ProjectManager(), null, src, MotorFile("1234"), messages, null, dest));
                Assert.Equal(new[] { SS00002.MessageManager.GetMessage("MSG_02100_E002") }, messages);
            }
            finally
            {
                extraAmps.Remove("EEEE0001");
            }
        }

        [Fact]
        public void AFileDroppedWhileTheConnectedAmplifierIsTheDestinationKeepsThatAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                var project = new ProjectManager();
                project.AxisInfo.Add(axis.AxisNo, axis);
                try
                {
                    string file = SaveAxisParameters(axis);
                    var dest = new SS02100.ParameterConversionDest();
                    using (var host = new Form())
                    {
                        host.Controls.Add(dest);
                        host.Show();
                        // 変換画面の OnLoad と同じ順で、変換先を接続中のアンプにする
                        dest.ProjectManager = project;
                        dest.Axis = axis;
                        dest.initParameterConversionDest();
                        Assert.Equal(FrmSS00101.OPEN_KBN.AMP, dest.DestSelectedType);
                        // ファイルを落としたとき（OnDragDrop）と同じく、ファイル欄にパスが入る
                        Field<SS00020.FileSelector>(dest, "dOffFIleSelector").FilePath = file;
                        // The file path must not replace the connected axis as the destination.
                        Assert.Same(axis, dest.Axis);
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
