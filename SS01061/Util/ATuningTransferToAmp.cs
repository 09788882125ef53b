/*
 * A form derived from FrmSS00140 that reads a parameter file and writes its parameters to the
 * amplifier of the current axis. TransferAP1ToAmp builds a parameter-class condition and passes
 * it, with FilePath, to TransferToAmp. TransferToAmp does the work in order: it opens the file,
 * loads the file info, checks the amp ID, loads the parameters into a data set, and filters them
 * unless the axis is a special amp. It then closes the file, writes to the amp and refreshes the
 * axis parameter table. Each failing step logs or shows a message and returns false.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS06300;

namespace CalvaVik.SetupSystem.SS01061.Util
{
    /// <summary>
    /// パラメータファイルのアンプ転送処理  クラス
    /// </summary>
    public class ATuningTransferToAmp : FrmSS00140
    {
        /// <summary>Check transfer file is UTF8 or not.</summary>
        public bool IsUTF8;

        private System.ComponentModel.IContainer components;

        public ATuningTransferToAmp()
        {
            InitializeComponent();
        }

        ///<summary>
        /// アンプ転送処理
        ///</summary>
        /// <returns>処理結果</returns>
        public bool TransferAP1ToAmp()
        {
            // The form is shown under its owner and hidden at once, so it is not left visible
            // while the transfer runs.
            this.Show(this.Owner);
            this.Hide();
            string condition = OnGetToAmpCondition();
            return TransferToAmp(condition, this.FilePath);
        }

        #region モータ情報の取得


        /// <summary>
        /// アンプ情報の取得条件(WHERE句)を返します
        /// </summary>
        protected override string OnGetToAmpCondition()
        {
            // Collects the codes of classes flagged general or system parameter into a quoted,
            // parenthesised list; for example, codes A and B give " ('A','B')".
            StringBuilder strWhere = new StringBuilder();
            foreach (ParameterClassInfo item in ApplicationSettingsManager.Instance.ParameterClassList)
            {
                if (item.GeneralParameter || item.SystemParameter)
                {
                    if (strWhere.Length <= 0)
                    {
                        strWhere.Append(" ('");
                    }
                    else
                    {
                        strWhere.Append(",'");
                    }

                    strWhere.Append(item.ParameterClassCode + "'");
                }
            }


            // When no class qualifies, null is returned instead of an empty list, and the caller
            // passes that null on as the condition.
            if (strWhere.Length <= 0)
            {
                return null;
            }



            strWhere.Append(")");
            return strWhere.ToString();
        }


        /// <summary>
        /// パラメータファイルとアンプ情報の整合性チェック
        /// </summary>
        protected override bool CheckImport(ParameterFileManager mng)
        {
            // The axis amp ID must equal the file's amp ID exactly; on a mismatch, MSG_W502 is
            // shown and the import is refused.
            if (!base.Axis.AmpId.Equals(mng.AmpID))
            {
                //ファイルが異なる旨メッセージ表示
                MessageManager.Show("MSG_W502", this.Text);
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 転送処理
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="path">ファイル名</param>
        protected override bool TransferToAmp(string condition, string path)
        {

            // The using block disposes the progress form on every return path; progress moves by
            // one step at a time from 0 and is set to MaxValue at the end.
            using (FrmProcessBar frmProcessBar = new FrmProcessBar())
            {
                frmProcessBar.MaxValue = 100;

                this.AddOwnedForm(frmProcessBar);
                frmProcessBar.Text = this.Text;
                frmProcessBar.Show();
                frmProcessBar.Value = 0;

                ParameterFileManager mng = new ParameterFileManager();

                try
                {
                    // IsUTF8 selects the reader. An open failure is logged and reported as
                    // MSG_W030 before any data is read.
                    if (IsUTF8)
                        mng.OpenUTF8(path, true);
                    else
                        mng.Open(path, true);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W030", this.Text);
                    return false;
                }

                // These are declared outside the try because they are still needed after the
                // finally block has closed the file.
                DSParameter dsParam = null;
                DSParameter.TBL_ParameterInfoDataTable tclAddParam = null;

                try
                {
                    int RecordCount = 0;
                    try
                    {
                        // The record count returned here is later handed to LoadParameter.
                        RecordCount = mng.LoadFileInfo();
                    }
                    catch (SetupApplicationException ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                        return false;
                    }

                    frmProcessBar.Value += 1;

                    DSAmpInfo dsAmp = new DSAmpInfo();
                    // Amp IDs in the extra list skip the amp-table lookup and keep an empty
                    // DSAmpInfo. Other IDs are padded with '0' to eight characters and split into
                    // two four-character keys; for example, "1234AB" becomes "1234AB00", giving
                    // "1234" and "AB00". If no rows are found, MSG_W501 is shown.
                    if (!(ApplicationSettingsManager.Instance.IsExtraAmpList(mng.AmpID)))
                    {
                        string ampId = mng.AmpID.PadRight(8, '0');
                        dsAmp.LoadTBL_010_Amp(ampId.Substring(0, 4), ampId.Substring(4, 4));

                        if (dsAmp.TBL_010_Amp.Count <= 0)
                        {
                            MessageManager.Show("MSG_W501", this.Text);
                            return false;
                        }
                    }

                    
                    //ファイル整合性チェック
                    if (!CheckImport(mng))
                        return false;

                   
                    try
                    {
                        dsParam = GetParameterDataSet(mng, dsAmp);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show("MSG_E021", this.Text);
                        return false;
                    }

                    frmProcessBar.Value += 1;

                    try
                    {
                        mng.LoadParameter(frmProcessBar, 1, dsParam, RecordCount);
                    }
                    catch (SetupApplicationException ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                        return false;
                    }

                    //転送パラメータ取出
                    //Special Amp do not need this.
                    if (!base.Axis.IsSpecialAmp)
                    {
                        // Special amps skip this step and keep the full data set. The two
                        // delegates report whether the amp ID differs and whether the sub-ID
                        // comparison at 2 is non-negative. The call may fill tclAddParam, and a
                        // null result stops the transfer.
                        dsParam = GetTransferParameter(dsParam, Axis.ParameterTable, condition
                        , ref tclAddParam
                        , () => { return !isSameAmpID(mng); }   //アンプＩＤが異なる場合
                        , () => { return compareSubAmpID(mng, 2) >= 0; });  //ハード種別が異なる場合
                        if (dsParam == null)
                            return false;
                    }
                }
                finally
                {
                    // The file is closed on every exit once it has been opened, including the
                    // early returns, and before anything is written to the amp.
                    mng.Close();
                }

                //アンプ書き込み
                bool ret = WriteFileToAmp(dsParam, frmProcessBar, condition);

                //前回のモータ機種情報削除用パラメータ
                if (ret && tclAddParam != null)
                {
                    // The extra parameters are written only if the main write succeeded and the
                    // filtering step produced them.
                    ret = WriteAddParameter(tclAddParam, frmProcessBar);
                }

                frmProcessBar.Value = frmProcessBar.MaxValue;

                //データコントローラで読み込む
                if (!base.Axis.IsSpecialAmp)
                {
                    // Signals that the axis parameter table changed, so its readers see the values
                    // just written.
                    Axis.ParameterTable.RaiseEventTableChange();
                }

                return ret;
            }
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup, which applies resources and makes the form start minimized with no icon
        /// or minimize and maximize buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATuningTransferToAmp));
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            resources.ApplyResources(this.pnlBase, "pnlBase");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ATuningTransferToAmp";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
