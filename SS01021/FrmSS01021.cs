/*
 * Lets the user pick an authority level and an operation level and writes both to the shared
 * ApplicationSettingsManager when OK is pressed. Load reads the B and C passwords from App.config,
 * checks the radio button for the saved authority and only then sets isLoad, so that check does
 * not prompt for a password. Each time a radio button becomes checked, the combo box is refilled
 * with the operation levels shown for that authority. Choosing B or C after load asks for that
 * level's password once per form instance; a wrong entry sends the choice back to A.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00031;

namespace CalvaVik.SetupSystem.SS01021
{
    public partial class FrmSS01021 : Form
    {
        /// <summary>
        /// Load時であるかを示すメンバ変数
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// パスワード入力済みかを示すフラグ配列
        /// </summary>
        private bool[] isInputPasswords = new bool[2];

        /// <summary>
        /// パスワード
        /// </summary>
        private string[] strPasswords = new string[2];

        public FrmSS01021()
        {
            InitializeComponent();
        }

        private void FrmSS01021_Load(object sender, EventArgs e)
        {
            // パスワードセット（権限ごとに App.config の設定から読む）
            strPasswords[0] = ConfigurationManager.AppSettings["ChangeLevelPasswordB"];
            // Slot 0 holds the B password and slot 1 the C password; PassowrdInput reads them at
            // index bAuth - 1.
            strPasswords[1] = ConfigurationManager.AppSettings["ChangeLevelPasswordC"];

            // 現在の権限により、ラジオボタンのチェックON/OFF
            byte bAuthority = ApplicationSettingsManager.Instance.Authority;
            // An unknown value is shown as A. Marking the saved level as entered means
            // re-selecting it later needs no password.
            switch (bAuthority)
            {
                case (byte)Authority.E_Authority.A:
                default:
                    rdoAuthorityA.Checked = true;
                    break;

                case (byte)Authority.E_Authority.B:
                    isInputPasswords[0] = true;
                    rdoAuthorityB.Checked = true;
                    break;

                case (byte)Authority.E_Authority.C:
                    isInputPasswords[1] = true;
                    rdoAuthorityC.Checked = true;
                    break;
            }

            isLoad = true;
        }

        /// <summary>
        /// Only this handler closes the form with OK, because btnOK has no DialogResult of its own.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 運用ﾚﾍﾞﾙ
            if (cmbOperationLevel.SelectedValue == null)
            {
                // With no operation level selected, nothing is saved and the dialog stays open.
                return;
            }

            ApplicationSettingsManager applicationSettingsManager 
                = ApplicationSettingsManager.Instance;

            // 権限
            applicationSettingsManager.Authority = this.GetSelectedAuthority();

            // 運用ﾚﾍﾞﾙ
            applicationSettingsManager.OperationLevel = applicationSettingsManager.OperationLevelList.GetOperationLevelFromName(cmbOperationLevel.SelectedValue.ToString());

            this.DialogResult = DialogResult.OK;
        }

        private byte GetSelectedAuthority()
        {
            if (rdoAuthorityA.Checked)
            {
                return (byte)Authority.E_Authority.A;
            }
            else if (rdoAuthorityB.Checked)
            {
                return (byte)Authority.E_Authority.B;
            }
            else if (rdoAuthorityC.Checked)
            {
                return (byte)Authority.E_Authority.C;
            }

            // Reached only if no radio button is checked, so the result falls back to A.
            return (byte)Authority.E_Authority.A;
        }

        /// <summary>
        /// Shared by all three radio buttons. It fires for both the button being unchecked and the
        /// one being checked, so only the checked one goes on.
        /// </summary>
        private void rdoAuthority_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoButton = (RadioButton)sender;

            // 選択時以外は、処理終了
            if (rdoButton.Checked != true)
            {
                return;
            }

            // 運用ﾚﾍﾞﾙ変更用へ
            string strOperationName = null;

            // During Load the combo box is still empty, so the saved operation level's name is
            // used to pick the entry.
            if (isLoad == false)
            {
                strOperationName = ApplicationSettingsManager.Instance.OperationLevel.OperationName;
            }
            else
            {
                // パスワード入力
                byte bAuthority = 0;

                if (rdoAuthorityB.Checked)
                {
                    bAuthority = (byte)Authority.E_Authority.B;
                }
                else if (rdoAuthorityC.Checked)
                {
                    bAuthority = (byte)Authority.E_Authority.C;
                }
                
                // A leaves bAuthority at 0 and is never prompted. Setting A on failure runs this
                // handler again for A, which refills the list, so this call just returns.
                if (bAuthority > 0 && this.PassowrdInput(bAuthority) == false)
                {
                    // 設定は「A」に戻す
                    rdoAuthorityA.Checked = true;
                    return;
                }

                // 運用ﾚﾍﾞﾙ変更用へ
                strOperationName = cmbOperationLevel.Text;
            }

            // ｺﾝﾎﾞﾎﾞｯｸｽの項目更新
            ArrayList arrayList
                = new ArrayList(ApplicationSettingsManager.Instance.OperationLevelList.GetDisplayOperationLevel(this.GetSelectedAuthority()));

            cmbOperationLevel.DataSource = arrayList;
            cmbOperationLevel.DisplayMember = "OperationName";
            cmbOperationLevel.ValueMember = "OperationName";

            if (strOperationName != null)
            {
                cmbOperationLevel.SelectedValue = strOperationName;
            }

            // When the previous name is not in the new list, the first entry is selected.
            if (cmbOperationLevel.SelectedIndex < 0)
            {
                cmbOperationLevel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// パスワード入力画面を開く
        /// </summary>
        private bool PassowrdInput(byte bAuth)
        {
            // 入力済みでない場合は、入力さてえる
            if (isInputPasswords[bAuth - 1] == false)
            {
                // If verification fails, the flag stays false, so the next try asks again.
                if (FrmPasswordInput.ShowVerifyPassword(this.strPasswords[bAuth - 1], this) == false)
                {
                    return false;
                }

                isInputPasswords[bAuth - 1] = true;
            }

            return true;
        }
    }
}
