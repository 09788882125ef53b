/*
 * Dialog that edits setup parameters from the TBL_500 application-address table and writes them to
 * the axis. OnLoad builds one CtrlConditionEdit per row found under key "150", keeping the row in
 * the control's Tag. OnShown fills each control from that row and fits the window height. Execute
 * closes the form, and OnFormClosing then writes every value, setting OK only if all writes
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS04000.EncoderBaudrateSetting;

namespace CalvaVik.SetupSystem.SS04000
{
    public partial class FrmSS04070_EncoderBaudrateSetting : FrmSS00101
    {
        private readonly string[] DBCodes = new string[] {
            "510",
        };
        /// <summary>
        /// Maintenance mode adds "511"; codes with no matching row are skipped, so fewer controls
        /// may appear.
        /// </summary>
        private readonly string[] DBCodes_MaintenanceMode = new string[] {
            "510",
            "511",
        };

        /// <summary>
        /// Set only by the Execute button; closing any other way leaves it false, so nothing is
        /// written and the result is Cancel.
        /// </summary>
        private bool isExecute;

        #region 初期化

        public FrmSS04070_EncoderBaudrateSetting()
        {
            InitializeComponent();

            this.btnExecute.Click += new EventHandler(btnExecute_Click);
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SetWindowTitle(this.Text);

            // DBから値を取得する
            List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> rowList = this.readDBParameterInfo();

            // コントロールを動的に追加する
            this.initControlsCondition(rowList);

            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            // 現在値の設定
            this.updateNowValue();

            // ウィンドウサイズの更新
            this.resizeWindowSize();
        }
        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!this.isExecute)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                // A failed write does not stop the close; the form still closes, only with Cancel
                // instead of OK.
                if (WriteAppParameter() == false)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        #region イベント
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because Close raises OnFormClosing, which reads
            // it.
            this.isExecute = true;
            this.Close();
        }
        #endregion

        #region 裏処理
        private List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> readDBParameterInfo()
        {
            List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> rowList = new List<DSAmpInfo.TBL_500_SetupApplicationAddressRow>();

            string[] targetDBCodeList;
            if (ApplicationSettingsManager.Instance.OperationLevel.Maintenance)
            {
                targetDBCodeList = this.DBCodes_MaintenanceMode;
            }
            else
            {
                targetDBCodeList = this.DBCodes;
            }

            foreach (string DBCode in targetDBCodeList)
            {
                DSAmpInfo.TBL_500_SetupApplicationAddressDataTable targetTable = base.Axis.TBL500SetupApplicationAddress;
                // SelectRow yields null when the key pair is absent; such codes add nothing, and
                // an empty list leaves the panel empty.
                DSAmpInfo.TBL_500_SetupApplicationAddressRow targetRow = targetTable.SelectRow("150", DBCode);
                if (targetRow != null)
                {
                    rowList.Add(targetRow);
                }
            }

            return rowList;
        }

        private void initControlsCondition(List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> rowList)
        {
            this.pnlCondition.Controls.Clear();
            // Only the first TBL010Amp row is used; its main and sub IDs are combined with + to
            // form the ID given to DSTableItemManager.
            string ampPatternCode = Axis.TBL010Amp[0].PatternCode;
            string ampID = Axis.TBL010Amp[0].AmpMainID + Axis.TBL010Amp[0].AmpSubID;

            DSTableItemManager tableItemManager = new DSTableItemManager(ampPatternCode, ampID, ApplicationSettingsManager.Instance.DbLanguageCode);
            foreach (DSAmpInfo.TBL_500_SetupApplicationAddressRow row in rowList)
            {
                CtrlConditionEdit condition = new CtrlConditionEdit();
                condition.InitControl(this.Axis, row, tableItemManager);
                condition.Dock = DockStyle.Top;
                condition.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                condition.AutoSize = true;
                // updateNowValue and WriteAppParameter cast every panel child to CtrlConditionEdit
                // and its Tag to a TBL_500 row, so any other child throws InvalidCastException.
                condition.Tag = row;

                condition.Padding = new Padding(3, 5, 3, 5);
                this.pnlCondition.Controls.Add(condition);
                // Docking lays out from the back of the z-order, so bringing each new control to
                // the front keeps rows in list order: 510 above 511.
                condition.BringToFront();
            }
        }

        private void updateNowValue()
        {
            foreach (Control ctrl in this.pnlCondition.Controls)
            {
                CtrlConditionEdit condition = (CtrlConditionEdit)ctrl;
                condition.SelectedTableValue = ((DSAmpInfo.TBL_500_SetupApplicationAddressRow)condition.Tag).StandardValue;
            }
        }

        private void resizeWindowSize()
        {
            // ウィンドウサイズを計算する
            int height = 0;
            // Example: caption 23, borders 2×4 = 8, explanation 40, conditions 120 and buttons 45
            // give a height of 236; the width is left unchanged.
            height += SystemInformation.CaptionHeight;                          // タイトルバーの高さ
            height += (SystemInformation.FrameBorderSize.Height * 2);            // フォームの境界の高さ
            height += this.lblExplain.Height;                                   // 説明の高さ
            height += this.pnlCondition.Height;                                 // 条件の高さ
            height += this.pnlbtn.Height;                                       // ボタンの高さ

            this.Height = height;
        }


        protected bool WriteAppParameter()
        {
            // Controls order is the reverse of the list after BringToFront, so 511 is written
            // before 510; the first failure returns false without undoing earlier writes, and an
            // empty panel returns true.
            foreach (Control ctrl in this.pnlCondition.Controls)
            {
                CtrlConditionEdit condition = (CtrlConditionEdit)ctrl;
                ApplicationAddressInfoManager.AppAddrInfo targetAddr =
                    new ApplicationAddressInfoManager.AppAddrInfo((DSAmpInfo.TBL_500_SetupApplicationAddressRow)(condition.Tag));

                if (AxisUtils.WriteParameterValue(this.AxisNo, targetAddr, condition.Value) == false)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
