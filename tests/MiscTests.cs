using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00031;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01021;
using CalvaVik.SetupSystem.SS01040;
using CalvaVik.SetupSystem.SS09000;
using CalvaVik.SetupSystem.SS07000;
using CalvaVik.SetupSystem.SS07000.UIParts;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00140;
using System.Data;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these tests need: they share the
    /// static database path, the ApplicationSettingsManager instance and its communication manager.
    /// </summary>
    [Collection("Communication")]
    public class MiscTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs again before each one.
        /// </summary>
        public MiscTests()
        {
            // Point the data layer at the database copied beside the test binaries before any
            // settings or forms are created.
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            // Shipped files must be in place before Create, which runs next and may read them.
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
        }

        /// <summary>
        /// Searches all nested children by control name; Single throws when the name matches no
        /// control or more than one, so a renamed or duplicated control fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// 開いたモーダル画面（パスワード入力）を、開いたら action で閉じる
        /// </summary>
        private static Timer CloseWhenOpen<TForm>(Action<TForm> action) where TForm : Form
        {
            // WinForms timers tick on the UI thread, including inside a modal dialog's loop, so
            // the polling continues while the call that opened the dialog is still blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog may not exist yet, or may exist but not be shown yet; both cases wait
                // for a later tick.
                TForm dlg = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (dlg != null && dlg.Visible)
                {
                    // Stop before running the action, so the action runs at most once even if it
                    // does not close the dialog before the next tick.
                    timer.Stop();
                    action(dlg);
                }
            };
            timer.Start();
            // The caller wraps the returned timer in a using block, so the timer is disposed once
            // the step that opens the dialog has returned.
            return timer;
        }

        /// <summary>
        /// 環境設定：画面の値を OK で設定へ書き、利用者データベースの変更だけが再起動を求める
        /// </summary>
        [Fact]
        public void OptionsWindowSavesSettingsOnOk()
        {
            var asMgr = ApplicationSettingsManager.Instance;
            // Authority 0 keeps the password prompt out of this test.
            asMgr.Authority = 0;
            // Keep the original values so the finally block can put them back for later tests.
            bool toolbar = asMgr.ToolbarClickDirect;
            string dbPath = asMgr.UserDatabasePath;
            try
            {
                using (var frm = new FrmOptionSettings())
                {
                    frm.Show();
                    // Setting the opposite of the stored value guarantees a change whatever state
                    // earlier runs left behind.
                    Find<CheckBox>(frm, "dBehaviorToolbarClickDirect").Checked = !toolbar;
                    Find<Button>(frm, "dOkButton").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.False(frm.NeedsRestart);
                    Assert.Equal(!toolbar, asMgr.ToolbarClickDirect);
                }
                using (var frm = new FrmOptionSettings())
                {
                    frm.Show();
                    // Appending one character always yields a path different from the saved one,
                    // which is the change that must set NeedsRestart.
                    Find<Control>(frm, "dUserDatabaseFilePath").Text = dbPath + "x";
                    Find<Button>(frm, "dOkButton").PerformClick();
                    Assert.True(frm.NeedsRestart);
                    Assert.Equal(dbPath + "x", asMgr.UserDatabasePath);
                }
            }
            finally
            {
                asMgr.ToolbarClickDirect = toolbar;
                asMgr.UserDatabasePath = dbPath;
            }
        }

        /// <summary>
        /// 環境設定：権限の選択は操作レベルの候補を変え、パスワードを断ると元の権限へ戻る
        /// </summary>
        [Fact]
        public void OptionsAuthorityNeedsPasswordAndWidensLevels()
        {
            // Start from authority 0, where the level combo offers one entry; a higher authority
            // must pass the password prompt.
            ApplicationSettingsManager.Instance.Authority = 0;
            using (var frm = new FrmOptionSettings())
            {
                frm.Show();
                var auth = Find<ComboBox>(frm, "dOpLevelAuthoritySelect");
                var level = Find<ComboBox>(frm, "dOpLevelValueSelect");
                Assert.Single(level.Items);

                // Answer the prompt with Cancel; the using block disposes the polling timer once
                // the handler has returned.
                using (CloseWhenOpen<FrmPasswordInput>(d => d.DialogResult = DialogResult.Cancel))
                {
                    auth.SelectedIndex = 2;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the private handler is invoked directly; the handler shows the password
                    // prompt modally, and the timer answers it.
                    frm.GetType().GetMethod("opLevelAuthoritySelect_SelectionChangeCommitted",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frm, new object[] { auth, EventArgs.Empty });
                }
                // A refused password puts the combo back on the stored authority 0 and leaves the
                // single level entry.
                Assert.Equal((byte)0, auth.SelectedValue);
                Assert.Single(level.Items);

                using (CloseWhenOpen<FrmPasswordInput>(d =>
                {
                    // This is the password the test expects the prompt to accept for index 2.
                    Find<TextBox>(d, "txtPassword").Text = "19161108";
                    Find<Button>(d, "btnOK").PerformClick();
                }))
                {
                    auth.SelectedIndex = 2;
                    frm.GetType().GetMethod("opLevelAuthoritySelect_SelectionChangeCommitted",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frm, new object[] { auth, EventArgs.Empty });
                }
                // Once accepted, index 2 holds the value 2 and the level list grows from 1 entry
                // to 3.
                Assert.Equal((byte)2, auth.SelectedValue);
                Assert.Equal(3, level.Items.Count);
            }
        }

        /// <summary>
        /// 運用レベル変更：選んだ権限と運用レベルを OK で設定へ書く
        /// </summary>
        [Fact]
        public void ChangeLevelWindowSavesAuthorityAndLevel()
        {
            var asMgr = ApplicationSettingsManager.Instance;
            // A saved authority B counts as already entered, so the window opens with B selected
            // and no password prompt.
            asMgr.Authority = (byte)Authority.E_Authority.B;
            using (var frm = new FrmSS01021())
            {
                frm.Show();
                // 保存済みの権限は入力済み扱い：パスワードを聞かずに候補が広がる
                var combo = Find<ComboBox>(frm, "cmbOperationLevel");
                Assert.True(Find<RadioButton>(frm, "rdoAuthorityB").Checked);
                Assert.Equal(2, combo.Items.Count);
                combo.SelectedValue = "Engineer";
                Find<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // B is stored as 1, so OK wrote the radio choice back as a byte.
            Assert.Equal((byte)1, asMgr.Authority);
            Assert.Equal("Engineer", asMgr.OperationLevel.OperationName);
            // Restore a neutral state by hand; this only runs when every assertion above has
            // passed.
            asMgr.Authority = 0;
            asMgr.OperationLevel = asMgr.OperationLevelList.GetOperationLevelFromName("User");
        }

        /// <summary>
        /// 運用レベル変更：未入力の権限を選んでパスワードを断ると「A」に戻り、候補は A のもの
        /// </summary>
        [Fact]
        public void ChangeLevelRefusedPasswordFallsBackToA()
        {
            // With authority 0 saved, C has not been entered, so choosing it must ask for the
            // password.
            ApplicationSettingsManager.Instance.Authority = 0;
            using (var frm = new FrmSS01021())
            {
                frm.Show();
                using (CloseWhenOpen<FrmPasswordInput>(d => d.DialogResult = DialogResult.Cancel))
                {
                    // Checking the radio raises its change handler at once, which opens the prompt
                    // modally; the timer cancels it inside that call.
                    Find<RadioButton>(frm, "rdoAuthorityC").Checked = true;
                }
                // After the refusal the window falls back to A, whose level list has a single
                // entry.
                Assert.True(Find<RadioButton>(frm, "rdoAuthorityA").Checked);
                Assert.Single(Find<ComboBox>(frm, "cmbOperationLevel").Items);
            }
        }
        /// <summary>
        /// ダイレクトメモリ：EEPROM の先頭から読み、表に入力した二つの値を書き、前のページへ戻るとアンプから読み返した値が出る。
        /// モニタのページでは入力列を出さない。
        /// </summary>
        [Fact]
        public void DirectMemoryReadsWritesAndReadsBack()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var frm = new FrmSS09000())
                    {
                        frm.Axis = axis;
                        frm.Init();
                        Assert.True(frm.PrepareLoad());
                        frm.Show();
                        var grid = Find<DataGridView>(frm, "dgvList");
                        var tbl = (DataTable)grid.DataSource;
                        // Rows hold 2 bytes each, so row 0 is address 000000 and row 1 is 000002;
                        // row 3, edited below, is 000006.
                        Assert.Equal("000000", tbl.Rows[0]["colAddress"]);
                        Assert.Equal("000002", tbl.Rows[1]["colAddress"]);

                        // 新しい値は表のセルで、プロジェクトの 16 進入力コントロールで入れる（小文字は大文字で書く）
                        foreach (var edit in new[] { new { Row = 1, Text = "1234" }, new { Row = 3, Text = "abcd" } })
                        {
                            // The current cell must be on the editable column before BeginEdit,
                            // which opens the hex text control in that cell.
                            grid.CurrentCell = grid.Rows[edit.Row].Cells["colSettingValue"];
                            grid.BeginEdit(true);
                            Assert.IsType<Welverix.Framework.Controls.Windows.ExtDataGridViewHexTextControl>(grid.EditingControl).Text = edit.Text;
                            // EndEdit commits the typed text to the bound table; it returns false
                            // if the cell value is rejected.
                            Assert.True(grid.EndEdit());
                        }
                        // 一括書き込みの後は次のページへ進む（8 行 x 2 バイト）
                        Find<Button>(frm, "btnWriteAll").PerformClick();
                        // Eight rows of 2 bytes make 16 bytes, so the next page starts at 0x10,
                        // shown as 000010.
                        Assert.Equal("000010", tbl.Rows[0]["colAddress"]);
                        // Going back a page reads the first page again from the amplifier, so the
                        // current-value column now shows the written data.
                        Find<Button>(frm, "btnPre2").PerformClick();
                        Assert.Equal("000000", tbl.Rows[0]["colAddress"]);
                        Assert.Equal("1234", tbl.Rows[1]["colNowValue"]);
                        // The lower-case "abcd" typed into row 3 comes back in upper case.
                        Assert.Equal("ABCD", tbl.Rows[3]["colNowValue"]);
                        Assert.True(grid.Columns["colSettingValue"].Visible);

                        var tabs = Find<TabControl>(frm, "tabDirectMonitor");
                        // The tab at index 4 is the monitor page, where the input column is
                        // hidden.
                        tabs.SelectedIndex = 4;
                        Assert.False(grid.Columns["colSettingValue"].Visible);
                        frm.Close();
                    }
                }
                finally
                {
                    // Disconnect even when an assertion fails, so the next test can connect again.
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// フラッシュファイル転送：EEPROM 領域をファイルへ保存し、書き換えたファイルをアンプへ戻す
        /// </summary>
        [Fact]
        public void FlashFileSavesEepromAndWritesItBack()
        {
            // A unique folder per run keeps leftovers of earlier runs out of the test; the finally
            // block removes it.
            string folder = Path.Combine(Path.GetTempPath(), "flash-" + Guid.NewGuid().ToString("N"));
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    string path;
                    using (var frm = new FrmSS09010())
                    {
                        frm.Axis = axis;
                        frm.FilePath = folder;
                        // In ToFile mode the window saves amplifier memory to a file; the same
                        // form is opened in ToAmp mode further down.
                        frm.TransferMode = FrmSS00140.TypeTransferMode.ToFile;
                        frm.Init();
                        frm.Show();
                        path = Find<TextBox>(frm, "txtPath").Text;
                        // The proposed file name is Axis1 plus the flash extension, placed in the
                        // folder given through FilePath.
                        Assert.Equal(Path.Combine(folder, "Axis1." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.FLASH]), path);
                        Find<Button>(frm, "btnTransfer").PerformClick();
                        Assert.Equal(DialogResult.OK, frm.DialogResult);
                    }
                    // The file exists now only if btnTransfer saved it; the dialog result alone
                    // does not prove that.
                    string[] lines = File.ReadAllLines(path);
                    // EEPROM 0000-03FF を 32 バイトずつ
                    Assert.Equal(32, lines.Length);
                    Assert.Equal("000000:001E003200C80258" + new string('0', 48), lines[0]);   // 先頭はサーボゲインの標準値
                    // 32 lines of 32 bytes cover 1024 bytes, 0x000 to 0x3FF, so the last line
                    // starts at 31 × 32 = 992 = 0x3E0.
                    Assert.StartsWith("0003E0:", lines[31]);

                    // Replace the file with one line that puts three bytes at 0x10, so a
                    // write-back of only this line can be read back exactly.
                    File.WriteAllLines(path, new[] { "000010:A1B2C3" });
                    using (var frm = new FrmSS09010())
                    {
                        frm.Axis = axis;
                        frm.FilePath = folder;
                        frm.TransferMode = FrmSS00140.TypeTransferMode.ToAmp;
                        // PrepareLoad is called before Init in this mode; it must return true for
                        // the window to allow writing to the amplifier.
                        Assert.True(frm.PrepareLoad());
                        frm.Init();
                        frm.Show();
                        Find<TextBox>(frm, "txtPath").Text = path;
                        Find<Button>(frm, "btnTransfer").PerformClick();
                        Assert.Equal(DialogResult.OK, frm.DialogResult);
                    }
                    // Read the memory straight through the communication manager, bypassing the
                    // window, to check what actually reached the amplifier.
                    var req = new CalvaVik.SetupSystem.SS00050.RequestProcess(1);
                    // Reading 5 bytes from 0x0F covers 0x0F to 0x13: the three written bytes plus
                    // one byte on either side.
                    req.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(0x0F, 1, 5));
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
                    // The reply ends with 00 A1 B2 C3 00, so only the three bytes from the file
                    // changed and the bytes beside them stayed zero.
                    Assert.Equal("8100A1B2C300", req.RecvService[0]);
                }
                finally
                {
                    axis.DisConnect();
                    // Delete the folder recursively, since the test leaves the saved flash file
                    // inside it.
                    if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
                }
            }
        }
            /// <summary>
        /// アップロードウィザード：設定ページにアンプのデータ種類（隠し項目を除く）が並び、選んだデータとファイルで
        /// 「次へ」を押すとアンプを準備させて管理領域と書き込み先のアドレスを得る。アップロードのページで閉じると準備を取り消す。
        /// </summary>
        [Fact]
        public void UploadWizardAsksAmplifierForUploadAddresses()
        {
            string file = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N") + ".bin");
            // Four bytes are enough: the test checks that the file path is recorded, not what the
            // file holds.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4 });
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    using (var wizard = new FrmUploadWizard())
                    {
                        wizard.Axis = axis;
                        Assert.True(wizard.PrepareLoad());
                        string[] names = null;
                        Exception error = null;
                        // ShowDialog blocks the test below, so the wizard is driven from this
                        // timer's ticks inside its modal loop.
                        var timer = new Timer { Interval = 50 };
                        timer.Tick += (s, e) =>
                        {
                            // The first ticks can come before the wizard is shown; skip them.
                            if (!wizard.Visible) { return; }
                            timer.Stop();
                            try
                            {
                                // Listing the items before any change records the data kinds the
                                // amplifier reported, minus hidden ones.
                                var items = Find<DataUploadItems>(wizard, "dataUploadItems").Items;
                                names = items.Select(i => i.DataName).ToArray();
                                // Item 1 is the second visible entry, "Motor data"; it is checked
                                // and given the file before pressing Next.
                                items[1].Checked = true;
                                items[1].FilePath = file;
                                Find<Button>(wizard, "dNavigate_Next").PerformClick();
                            }
                            catch (Exception ex) { error = ex; }
                            // Closing from the tick always ends ShowDialog, even after a failure,
                            // so the test cannot hang; closing on the upload page also cancels the
                            // preparation.
                            wizard.Close();
                        };
                        // 思わぬメッセージボックスが出たら閉じてその文を残す（テストを止めない）
                        string unexpected = null;
                        // A second, slower timer watches for any other modal form, records its
                        // title and control texts and closes it, so an unexpected message box
                        // fails the test instead of blocking it.
                        var guard = new Timer { Interval = 200 };
                        guard.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                            {
                                if (f != wizard && f.Modal && f.Visible)
                                {
                                    unexpected += f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                                    f.Close();
                                }
                            }
                        };
                        guard.Start();
                        timer.Start();
                        // Returns only after the tick above closes the wizard.
                        wizard.ShowDialog();
                        timer.Dispose();
                        guard.Dispose();
                        Assert.Null(unexpected);
                        Assert.Null(error);
                        Assert.Equal(new[] { "Control program", "Motor data" }, names);
                        Assert.Equal(AmpStandIn.StandInAmplifier.AddrFlashManagement, wizard.CommonInfo.ManagementAddress);
                        var data = wizard.CommonInfo.UploadDataInfos.Single();
                        Assert.Equal(2, data.ID);
                        Assert.Equal(file, data.FilePath);
                        // The expected write address is the data area start plus two data sizes,
                        // the same 2 as the ID of the chosen item.
                        Assert.Equal(AmpStandIn.StandInAmplifier.AddrFlashData + 2 * AmpStandIn.StandInAmplifier.FlashDataSize, data.Address);
                    }
                    // 閉じたときに準備を取り消したので、アドレスは答えない
                    var req = new CalvaVik.SetupSystem.SS00050.RequestProcess(1);
                    req.SendService.Add(CalvaVik.SetupSystem.SS00051.Services.DataUploadService.CreateGetManageAddressServiceData());
                    ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
                    // With the preparation cancelled, the request for the management address gets
                    // the reply E501, not an address.
                    Assert.Equal("E501", req.RecvService[0]);
                }
                finally
                {
                    axis.DisConnect();
                    File.Delete(file);
                }
            }
        }
    }
}
