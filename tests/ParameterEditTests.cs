using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS02000;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// Shares the Communication collection with the other amplifier tests, so none of them run at
    /// the same time against the shared settings and communication manager.
    /// </summary>
    [Collection("Communication")]
    public class ParameterEditTests
    {
        /// <summary>
        /// Runs before every test, because xUnit creates a new instance for each one.
        /// </summary>
        public ParameterEditTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
            // 機能名の表は FrmMain が起動時に設定する（画面タイトルに使う）
            SystemConstant.ModuleNames = new System.Collections.Generic.Dictionary<SystemConstant.Module_Type, string>
            {
                { SystemConstant.Module_Type.PARAMETER_SETIING, "Parameter settings" },
                { SystemConstant.Module_Type.PARAMETER_FORWARD_A_TO_F, "Parameter transfer" },
            };
        }

        /// <summary>
        /// GetMethod with NonPublic does not return private methods declared on base types, so the
        /// loop asks each class up the chain for a method it declares itself.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            // Starting at the runtime type means a handler overridden or declared in a subclass is
            // found before a base version.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            // Thrown only when no class in the chain declares the name, so a renamed handler fails
            // loudly instead of being skipped.
            throw new MissingMethodException(method);
        }

        [Fact]
        public void OnlineEditReadsAllWritesChangedParameter()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmParamListEdit())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        // Pumping messages lets the load work queued by Show run before the table
                        // is checked.
                        Application.DoEvents();
                        var table = axis.ParameterTable.DSParameter.TBL_ParameterInfo;
                        // Every row in area 1 has a current value, so opening online read the
                        // whole parameter area.
                        Assert.All(table.Where(r => r.AreaKbn == 1), r => Assert.False(r.IsNowValueNull()));

                        // 速度ループ積分時定数（アドレス 4、小数 1 桁）に 12.5 を入力して書き込む
                        var row = axis.ParameterTable.DSParameter.SelectRow(4);
                        // 0x007D is 125; with one decimal place that is 12.5, the value read back
                        // below.
                        row.InputValue = "007D";
                        // The private write handler returns true when the write succeeded; true is
                        // passed as its single argument.
                        Assert.True((bool)Call(frm, "writeAmpParameter", true));
                        Assert.Equal(12.5m, AxisUtils.ReadParameterValue(axis.AxisNumber, row));
                        frm.Close();
                    }
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    
        [Fact]
        public void MaintenancePageEditsARowAndWritesIt()
        {
            var settings = ApplicationSettingsManager.Instance;
            var level0 = settings.OperationLevel;
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                // The level is raised after connecting, and is restored in the finally block so
                // later tests keep their level.
                settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("Maintenance");
                try
                {
                    using (var frm = new FrmParamListEdit())
                    using (var timer = new Timer { Interval = 100 })
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        // PrepareLoad must return true before Show, or the window would open
                        // without write access.
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        Application.DoEvents();
                        try
                        {
                            // メンテナンスのページで TVI1 の行を選び、[編集...] で 33.5 にして書き込む
                            var tree = (TreeView)typeof(FrmParamListEdit).GetField("dParameterEditMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                            // Nodes walks the whole tree, so the maintenance page is found at any
                            // depth; it is matched by the node's runtime type name.
                            TreeNode node = Nodes(tree.Nodes).First(n => n.GetType().Name == "MaintenanceTableParameterEditNode");
                            tree.SelectedNode = node;
                            Application.DoEvents();
                            // Each page node exposes its editor as EditorPanel; the node must be
                            // selected first, so the page is built and shown.
                            var page = (Control)node.GetType().GetProperty("EditorPanel").GetValue(node);
                            var grid = Descendants(page).OfType<CtrlMaintenancePanel>().Single();
                            var edit = Descendants(page).OfType<Button>().Single(b => b.Name == "dParameterEditButton");
                            // Checks the layout: the grid must not overlap the panel that holds
                            // the edit button.
                            Assert.False(grid.Bounds.IntersectsWith(edit.Parent.Bounds));
                            grid.DataGridView.CurrentCell = grid.DataGridView.Rows.Cast<DataGridViewRow>()
                                .First(r => "TVI1".Equals(r.Cells["colSymbol"].Value)).Cells["colSymbol"];
                            // The edit dialog is modal and PerformClick below blocks until it
                            // closes, so this timer fills it in from inside its message loop.
                            timer.Tick += (s, e) =>
                            {
                                var dlg = Application.OpenForms.OfType<FrmParameterModify>().FirstOrDefault(f => f.Visible);
                                // Until the dialog is visible, ticks do nothing; after it closes
                                // they find none and do nothing again.
                                if (dlg == null) return;
                                Descendants(dlg).OfType<NumericUpDown>().Single().Value = 33.5m;
                                Descendants(dlg).OfType<Button>().Single(b => b.Name == "dOKButton").PerformClick();
                            };
                            timer.Start();
                            // Opens the modify dialog for the current row, TVI1; it returns after
                            // the timer has pressed OK.
                            edit.PerformClick();
                            timer.Stop();
                            Assert.True((bool)Call(frm, "writeAmpParameter", true));
                        }
                        finally
                        {
                            frm.Close();   // 閉じてから動作レベルを戻す（開いた画面はレベル変更で読み直す）
                        }
                    }
                    // Read back after the window is closed: 33.5 came from the dialog, through the
                    // grid row, to the amplifier.
                    Assert.Equal(33.5m, AxisUtils.ReadParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(4)));
                }
                finally
                {
                    // Restore the level before disconnecting, whatever happened above.
                    settings.OperationLevel = level0;
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// A random name in the temp folder per call, so parallel or repeated runs never share a
        /// file; callers delete it.
        /// </summary>
        private static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "paramedit-" + Guid.NewGuid().ToString("N") + "." + ext);
        }

        /// <summary>FrmSS02030 でアンプのパラメータをファイルへ送る（[転送] ボタンがファイル名を得た後の処理）</summary>
        private static void TransferToFile(AxisManager axis, string path)
        {
            using (var frm = new FrmSS02030())
            {
                frm.TransferMode = SS00140.FrmSS00140.TypeTransferMode.ToFile;
                frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                frm.Axis = axis;
                frm.Show();
                Application.DoEvents();
                // Calls the private transfer with a ready path, so no save dialog is shown.
                Call(frm, "TransferToFile", path);
                frm.Close();
            }
        }

        [Fact]
        public void TransferAmpToFileAndFileBackToAmp()
        {
            // The extension comes from the parameter entry of the file-extension table, which the
            // transfer windows expect.
            string path = TempFile(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter]);
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    var row = axis.ParameterTable.DSParameter.SelectRow(4);
                    // Store a known value, save it to the file, then overwrite it on the
                    // amplifier, so only the file can bring it back.
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, row, 33.3m));
                    TransferToFile(axis, path);
                    Assert.True(File.Exists(path));

                    // アンプ側を変えてから、ファイルの値をアンプへ戻す（全クラスを選ぶ）
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, row, 50.0m));
                    using (var frm = new FrmSS02030())
                    {
                        frm.TransferMode = SS00140.FrmSS00140.TypeTransferMode.ToAmp;
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        foreach (var name in new[] { "chkGeneralParam", "chkSystemParam", "chkMotorParam" })
                        {
                            ((CheckBox)typeof(FrmSS02030).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Checked = true;
                        }
                        // OnCheckToAmp must accept the selection before the condition is built;
                        // both are the steps the transfer button would run.
                        Assert.True((bool)Call(frm, "OnCheckToAmp"));
                        // With all three classes checked the condition must not be null; null
                        // would mean nothing was selected.
                        string condition = (string)Call(frm, "OnGetToAmpCondition");
                        Assert.NotNull(condition);
                        // Sends the parameters from the file that match the condition.
                        Assert.True((bool)Call(frm, "TransferToAmp", condition, path));
                        frm.Close();
                    }
                    // 33.3 again means the value from the file replaced the 50.0 written after the
                    // save.
                    Assert.Equal(33.3m, AxisUtils.ReadParameterValue(axis.AxisNumber, row));
                }
                finally
                {
                    axis.DisConnect();
                    File.Delete(path);
                }
            }
        }

        /// <summary>画面が編集中のパラメータテーブル</summary>
        private static ParameterTable EditTable(FrmParamListEdit frm)
        {
            // The window keeps its own parameter table inside a private edit-info object; in file
            // mode no axis is attached to hold one.
            object info = typeof(FrmParamListEdit).GetField("mParameterEditInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            // The table is read from the object's runtime type, because the type of the edit info
            // is not referenced here.
            return (ParameterTable)info.GetType().GetProperty("ParameterTable").GetValue(info);
        }

        private static FrmParamListEdit OpenFile(string path)
        {
            // Callers own the returned form and dispose it with using; FilePath must be set before
            // Show, which loads the file.
            var frm = new FrmParamListEdit();
            frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
            frm.FilePath = path;
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void OfflineEditOpensFileChangesOneAndSavesIt()
        {
            string path = TempFile(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter]);
            try
            {
                using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
                {
                    AxisManager axis = TestHost.Connect(amp);
                    try
                    {
                        // The file is made from the amplifier first; after the disconnect the rest
                        // of the test runs with no amplifier.
                        Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(4), 33.3m));
                        TransferToFile(axis, path);
                    }
                    finally { axis.DisConnect(); }
                }

                // The window loads the file written above.
                using (FrmParamListEdit frm = OpenFile(path))
                {
                    var row = EditTable(frm).DSParameter.SelectRow(4);
                    Assert.Equal("014D", row.NowValue);   // 33.3（小数 1 桁）
                    row.InputValue = "0190";              // 40.0
                    // Calling the save handler with a null sender writes straight to the opened
                    // path.
                    Call(frm, "dMenuItem_FileSave_Click", null, EventArgs.Empty);   // [ファイル]-[保存]
                    frm.Close();
                }
                // A fresh window reads the file from disk, so a value that only lived in the first
                // window's memory would fail here.
                using (FrmParamListEdit frm = OpenFile(path))
                {
                    // 0x0190 is 400, so 40.0 with one decimal was saved.
                    Assert.Equal("0190", EditTable(frm).DSParameter.SelectRow(4).NowValue);
                    frm.Close();
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void PrintPreviewListsGroupWithCurrentValues()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(4), 33.3m));
                    using (var frm = new FrmParamListEdit())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // [ファイル]-[印刷プレビュー] が作るレポートを、同じ FrmPreview で表示する
                        var report = (RptParameterList)Call(frm, "createReport");
                        // The preview is given the report object itself, and its text box holds
                        // the rendered lines.
                        using (var preview = new SS00032.FrmPreview(report))
                        {
                            preview.Show();
                            Application.DoEvents();
                            // Split on CRLF with empty entries removed, so blank lines between
                            // groups do not shift lines[0].
                            string[] lines = Descendants(preview).OfType<TextBox>().Single().Text
                                .Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            preview.Close();
                            Assert.StartsWith("Parameter list", lines[0]);
                            Assert.Contains(lines, l => l.StartsWith("Servo gain"));
                            // The TVI1 line must carry the 33.3 written before the window opened,
                            // proving the report uses current amplifier values.
                            Assert.Contains(lines, l => l.Contains("TVI1") && l.Contains("33.3"));
                        }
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
        /// 保守レベルの [ファイル]-[CSV エクスポート]: パラメータ領域の全アドレスを 1 行ずつ、再起動フラグ（電源再投入）と
        /// 自動機属性の列（DB に無ければ 0）つきで書く。機能選択 FUNC は DB で再起動フラグ 1・自動機属性 1、レベルは System
        /// </summary>
        [Fact]
        public void ExportCsvAtMaintenanceLevelWritesEveryParameterWithRebootFlagAndCheckProperty()
        {
            string path = TempFile("csv");
            var settings = ApplicationSettingsManager.Instance;
            var level0 = settings.OperationLevel;
            var messages = new System.Collections.Generic.List<string>();
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // The CSV export menu item is used at Maintenance level, so the level is set
                    // before the window opens and restored in finally.
                    settings.OperationLevel = settings.OperationLevelList.GetOperationLevelFromName("Maintenance");
                    using (var frm = new FrmParamListEdit())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // Answers the file dialog with path and OK and collects the text of any
                        // message box into messages; disposing it stops the answering once the
                        // click has returned.
                        using (ScrollTests.AnswerDialogs(path, DialogResult.OK, messages, frm))
                        {
                            ((ToolStripMenuItem)typeof(FrmParamListEdit).GetField("dMenuItem_ExportCsv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).PerformClick();
                        }
                        frm.Close();
                    }
                    // No message box may have appeared during the export.
                    Assert.Empty(messages);
                    // Each line is trimmed of its outer quotes and split on "," with the quotes,
                    // so quoted fields become plain strings.
                    string[][] lines = File.ReadAllLines(path).Select(l => l.Trim('"').Split(new[] { "\",\"" }, StringSplitOptions.None)).ToArray();
                    // The header is the first line that has the reboot-flag column; any lines
                    // above it are skipped.
                    string[] header = lines.First(l => l.Contains("電源再投入"));
                    // All lines after the header are data rows.
                    string[][] rows = lines.SkipWhile(l => l != header).Skip(1).ToArray();
                    var table = axis.ParameterTable.DSParameter.TBL_ParameterInfo;
                    // One row per distinct address in area 1, so rows that share an address are
                    // exported once.
                    Assert.Equal(table.Where(r => r.AreaKbn == 1).Select(r => r.Address).Distinct().Count(), rows.Length);
                    // Column 3 holds the symbol; the helper finds the one row for a symbol and
                    // reads the named column, so missing or duplicated symbols fail.
                    Func<string, string, string> field = (symbol, column) => rows.Single(r => r[3] == symbol)[Array.IndexOf(header, column)];
                    // FUNC carries 1 and 1 from the database and level System; KP1, below, has no
                    // database entry, so both flags are 0.
                    Assert.Equal(new[] { "1", "1", "System" }, new[] { field("FUNC", "電源再投入"), field("FUNC", "自動機属性"), field("FUNC", "Level") });
                    Assert.Equal(new[] { "0", "0", "General" }, new[] { field("KP1", "電源再投入"), field("KP1", "自動機属性"), field("KP1", "Level") });
                }
                finally
                {
                    settings.OperationLevel = level0;
                    axis.DisConnect();
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void TransferToAmpWritesOnlyTheCheckedParameterClasses()
        {
            string path = TempFile(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter]);
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    // Addresses 4 and 8 fall in classes 1 and 2, so a transfer restricted to class
                    // 1 must change only the first.
                    var general = axis.ParameterTable.DSParameter.SelectRow(4);   // TVI1: 一般パラメータ（クラス 1）
                    var system = axis.ParameterTable.DSParameter.SelectRow(8);    // AOFS: システムパラメータ（クラス 2）
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, general, 33.3m));
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, system, 100m));
                    TransferToFile(axis, path);
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, general, 50.0m));
                    // Both values are changed after the save, so afterwards each shows whether the
                    // file's value was sent.
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, system, -200m));

                    using (var frm = new FrmSS02030())
                    {
                        frm.TransferMode = SS00140.FrmSS00140.TypeTransferMode.ToAmp;
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();
                        Application.DoEvents();
                        // アンプへ送る画面は書き込むパラメータのクラスを選ばせる
                        Assert.True(((GroupBox)typeof(FrmSS02030).GetField("grpParamClass", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Visible);
                        // Only the general-parameter box ends up checked; the other two are set to
                        // false.
                        foreach (var name in new[] { "chkGeneralParam", "chkSystemParam", "chkMotorParam" })
                        {
                            ((CheckBox)typeof(FrmSS02030).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Checked = name == "chkGeneralParam";
                        }
                        string condition = (string)Call(frm, "OnGetToAmpCondition");
                        // Only class 1 is checked, so the condition lists just '1'.
                        Assert.Equal(" ('1')", condition);
                        Assert.True((bool)Call(frm, "TransferToAmp", condition, path));
                        frm.Close();
                    }
                    // The general parameter got the file's 33.3 back, and the system parameter
                    // kept the -200 written after the save.
                    Assert.Equal(33.3m, AxisUtils.ReadParameterValue(axis.AxisNumber, general));
                    Assert.Equal(-200m, AxisUtils.ReadParameterValue(axis.AxisNumber, system));
                }
                finally
                {
                    axis.DisConnect();
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void FunctionEditChangesValueOnPanelAndWritesIt()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmParamFuncEdit())
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        frm.Show();

                        // 機能ツリーで「位置決め状態」のパネルを選び、インポジション範囲に 250 を入れて書き込む（ツリーは Shown で作られる）
                        var tree = (TreeView)typeof(FrmParamFuncEdit).GetField("dFunctionTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                        // The tree is filled when the form is shown, so the test pumps messages
                        // until the node whose Tag is the operate-state panel appears; PumpUntil
                        // returns false if it never does.
                        TreeNode node = null;
                        Assert.True(TestHost.PumpUntil(() => (node = Nodes(tree.Nodes).FirstOrDefault(n => n.Tag != null && n.Tag.GetType().Name == "OperateStatePanel")) != null));
                        tree.SelectedNode = node;
                        Application.DoEvents();
                        // The input control is a private field of the panel held in the node's
                        // Tag.
                        var input = (SS00020.ExtDecimalHexaInput)node.Tag.GetType()
                            .GetField("dPosState_InpValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(node.Tag);
                        Assert.True(input.Visible);
                        input.Value = 250m;
                        // The amplifier-write handler is called with a null sender.
                        Call(frm, "dTopMenu_AmpWrite_Click", null, EventArgs.Empty);   // [アンプ]-[書き込み]
                        frm.Close();
                    }
                    // Address 12 is the parameter behind the in-position range input, and 250
                    // reached the amplifier.
                    Assert.Equal(250m, AxisUtils.ReadParameterValue(axis.AxisNumber, axis.ParameterTable.DSParameter.SelectRow(12)));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        [Fact]
        public void FunctionEditOfflineChangesValueInFileAndSavesIt()
        {
            string path = TempFile(SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter]);
            try
            {
                using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
                {
                    AxisManager axis = TestHost.Connect(amp);
                    // Only the file is needed from the amplifier; it is disconnected before the
                    // offline edit.
                    try { TransferToFile(axis, path); } finally { axis.DisConnect(); }
                }

                using (var frm = new FrmParamFuncEdit())
                {
                    // FILE mode loads from FilePath instead of the amplifier, so no axis is set.
                    frm.OpenKBN = FrmSS00101.OPEN_KBN.FILE;
                    frm.FilePath = path;
                    frm.Show();
                    Application.DoEvents();
                    var tree = (TreeView)typeof(FrmParamFuncEdit).GetField("dFunctionTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                    TreeNode node = Nodes(tree.Nodes).First(n => n.Tag != null && n.Tag.GetType().Name == "OperateStatePanel");
                    tree.SelectedNode = node;
                    Application.DoEvents();
                    var input = (SS00020.ExtDecimalHexaInput)node.Tag.GetType()
                        .GetField("dPosState_NearValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(node.Tag);
                    input.Value = 640m;
                    // The save is called with the same path, so the opened file is overwritten
                    // without the overwrite prompt.
                    Call(frm, "saveDataFile", path);   // [ファイル]-[保存] が上書きの確認の後に呼ぶ処理
                    frm.Close();
                }
                using (FrmParamListEdit frm = OpenFile(path))
                {
                    // 0x0280 is 640, the value typed into the near-range input, now stored at
                    // address 14 in the file.
                    Assert.Equal("0280", EditTable(frm).DSParameter.SelectRow(14).NowValue);
                    frm.Close();
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// パラメータ設定のモータパラメータページ: 現在のモータはアンプの組合せ（出荷のモータファイルのもの）。[モータ選択...] で
        /// 別のモータファイルを選んで書き込むと、そのモータパラメータと組合せがアンプに届き、読み返した組合せが現在のモータになる
        /// </summary>
        [Fact]
        public void MotorChosenOnTheMotorPageIsWrittenToTheAmplifier()
        {
            // The shipped motor file must be in place, because the amplifier's current motor is
            // read from it.
            TestHost.PlaceShippedFiles(Path.Combine("MotorFiles", "RS2", "STANDIN-MOTOR.mt1"));
            // The extra motor file goes in the same folder, so the selection dialog lists it; the
            // finally block deletes it.
            string tryFile = Path.Combine(Application.StartupPath, "MotorFiles", "RS2", "TRY-MOTOR-002.mt1");
            // MOT-CNT 10 lists ten words; written to the amplifier they fill 20 bytes from address
            // 256 (0x100), and the final check expects these words in file order: 0012 0002 0003
            // 5452 592D 4D4F 544F 522D 3030 3207.
            File.WriteAllLines(tryFile, new[] { "MOT-TYP,TRY-MOTOR-002(0002-0003)", "COMMENT,try,,", "MOT-CNT,10", "0,0x0012,P0", "1,0x0002,P1",
                "2,0x0003,P2", "3,0x5452,P3", "4,0x592D,P4", "5,0x4D4F,P5", "6,0x544F,P6", "7,0x522D,P7", "8,0x3030,P8", "9,0x3207,P9" });
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmParamListEdit())
                    using (var timer = new Timer { Interval = 50 })
                    {
                        frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;
                        frm.Axis = axis;
                        // Must come before Show, as the window's level of access is settled there.
                        Assert.True(frm.PrepareLoad());   // FunctionManager が開く前に呼ぶ（パスワードの確認、書き込み可）
                        frm.Show();
                        Application.DoEvents();
                        // ページの一覧で「モータパラメータ」を選ぶ
                        var pages = (TreeView)frm.Controls.Find("dParameterEditMenu", true)[0];
                        // The motor page is found among the top-level pages by the runtime type
                        // name of its editor.
                        pages.SelectedNode = pages.Nodes.Cast<TreeNode>().First(n => n.GetType().GetProperty("EditorPanel").GetValue(n).GetType().Name == "MotorParameterEditor");
                        Application.DoEvents();
                        var editor = (Control)pages.SelectedNode.GetType().GetProperty("EditorPanel").GetValue(pages.SelectedNode);
                        Control current = editor.Controls.Find("dCurrentMoterParamValue", true)[0];
                        // Before any choice the current motor is the one from the shipped file.
                        Assert.Equal("STANDIN-MOTOR(0001-0001)", current.Text);

                        // モータ選択の一覧で試しのモータファイルを選んで OK
                        timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "FrmSS02001").ToList().ForEach(f =>
                        {
                            // This runs on every tick while the selection form is open; that form
                            // is matched by type name.
                            var tree = (TreeView)f.Controls.Find("trvMotor", true)[0];
                            TreeNode tryNode = tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "TRY-MOTOR-002.mt1");
                            // Without the node, the tick returns and the next tick tries again.
                            if (tryNode == null) return;   // 一覧はまだ作られていない（次の刻みで選ぶ）
                            tree.SelectedNode = tryNode;
                            ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                        });
                        timer.Start();
                        ((Button)editor.Controls.Find("dMotorSelectButton", true)[0]).PerformClick();
                        // The click returns only after the dialog has closed with OK, so the timer
                        // can be stopped.
                        timer.Stop();
                        // The chosen motor is shown as input, not yet as current.
                        Assert.Equal("TRY-MOTOR-002(0002-0003)", editor.Controls.Find("dInputMotorParamValue", true)[0].Text);

                        // Writing sends the motor parameters and the combination; the window then
                        // reads the combination back from the amplifier.
                        Assert.True((bool)Call(frm, "writeAmpParameter", true));
                        // 書き込み後にアンプから読み返した組合せが現在のモータ
                        Assert.Equal("TRY-MOTOR-002(0002-0003)", current.Text);
                        frm.Close();
                    }
                    // アンプのモータパラメータ領域（0100 から 20 bytes）はモータファイルの値
                    Assert.Equal("0012000200035452592D4D4F544F522D30303207", AxisUtils.ReadParameter(axis.AxisNumber, 256, (byte)20));
                }
                finally
                {
                    axis.DisConnect();
                    File.Delete(tryFile);
                }
            }
        }

        /// <summary>
        /// Lazy depth-first walk in pre-order: a node is yielded before its children, at any depth.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
            }
        }

        /// <summary>
        /// Same pre-order walk over the control tree, so a control is found however deeply panels
        /// are nested.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }
}
}
