using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00031;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01021;
using CalvaVik.SetupSystem.SS01040;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    [Collection("Communication")]
    public class MiscTests
    {
        public MiscTests()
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
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// 開いたモーダル画面（パスワード入力）を、開いたら action で閉じる
        /// </summary>
        private static Timer CloseWhenOpen<TForm>(Action<TForm> action) where TForm : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TForm dlg = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (dlg != null && dlg.Visible)
                {
                    timer.Stop();
                    action(dlg);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// 環境設定：画面の値を OK で設定へ書き、利用者データベースの変更だけが再起動を求める
        /// </summary>
        [Fact]
        public void OptionsWindowSavesSettingsOnOk()
        {
            var asMgr = ApplicationSettingsManager.Instance;
            asMgr.Authority = 0;
            bool toolbar = asMgr.ToolbarClickDirect;
            string dbPath = asMgr.UserDatabasePath;
            try
            {
                using (var frm = new FrmOptionSettings())
                {
                    frm.Show();
                    Find<CheckBox>(frm, "dBehaviorToolbarClickDirect").Checked = !toolbar;
                    Find<Button>(frm, "dOkButton").PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.False(frm.NeedsRestart);
                    Assert.Equal(!toolbar, asMgr.ToolbarClickDirect);
                }
                using (var frm = new FrmOptionSettings())
                {
                    frm.Show();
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
            ApplicationSettingsManager.Instance.Authority = 0;
            using (var frm = new FrmOptionSettings())
            {
                frm.Show();
                var auth = Find<ComboBox>(frm, "dOpLevelAuthoritySelect");
                var level = Find<ComboBox>(frm, "dOpLevelValueSelect");
                Assert.Single(level.Items);

                using (CloseWhenOpen<FrmPasswordInput>(d => d.DialogResult = DialogResult.Cancel))
                {
                    auth.SelectedIndex = 2;
                    frm.GetType().GetMethod("opLevelAuthoritySelect_SelectionChangeCommitted",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frm, new object[] { auth, EventArgs.Empty });
                }
                Assert.Equal((byte)0, auth.SelectedValue);
                Assert.Single(level.Items);

                using (CloseWhenOpen<FrmPasswordInput>(d =>
                {
                    Find<TextBox>(d, "txtPassword").Text = "19161108";
                    Find<Button>(d, "btnOK").PerformClick();
                }))
                {
                    auth.SelectedIndex = 2;
                    frm.GetType().GetMethod("opLevelAuthoritySelect_SelectionChangeCommitted",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(frm, new object[] { auth, EventArgs.Empty });
                }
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
            Assert.Equal((byte)1, asMgr.Authority);
            Assert.Equal("Engineer", asMgr.OperationLevel.OperationName);
            asMgr.Authority = 0;
            asMgr.OperationLevel = asMgr.OperationLevelList.GetOperationLevelFromName("User");
        }

        /// <summary>
        /// 運用レベル変更：未入力の権限を選んでパスワードを断ると「A」に戻り、候補は A のもの
        /// </summary>
        [Fact]
        public void ChangeLevelRefusedPasswordFallsBackToA()
        {
            ApplicationSettingsManager.Instance.Authority = 0;
            using (var frm = new FrmSS01021())
            {
                frm.Show();
                using (CloseWhenOpen<FrmPasswordInput>(d => d.DialogResult = DialogResult.Cancel))
                {
                    Find<RadioButton>(frm, "rdoAuthorityC").Checked = true;
                }
                Assert.True(Find<RadioButton>(frm, "rdoAuthorityA").Checked);
                Assert.Single(Find<ComboBox>(frm, "cmbOperationLevel").Items);
            }
        }
    }
}
