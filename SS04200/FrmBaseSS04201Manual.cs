using System;
using System.Windows.Forms;
using System.Reflection;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS04200
{
    /// <summary>
    /// A test operation base form for manually adjustable functions.
    /// </summary>
    public partial class FrmBaseSS04201Manual : FrmBaseSS04200
    {
        /// <summary>
        /// A test operation base form for manually adjustable functions.
        /// </summary>
        public FrmBaseSS04201Manual()
        {
            this.InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// Gets the app division code.
        /// </summary>
        private string APP_DIVISION
        {
            get
            {
                // Fixed for every manual form; together with APP_CODE it selects the address row
                // in TBL500SetupApplicationAddress.
                return "153";
            }
        }

        /// <summary>
        /// Gets the app code.
        /// </summary>
        protected virtual string APP_CODE
        {
            get
            {
                // Each derived form overrides this with its own code ("100" speed, "200" torque)
                // so that a different offset parameter is picked.
                return string.Empty;
            }
        }

        #endregion

        #region 初期化

        /// <summary>
        /// In this method, processing is describe when screen is loaded.
        /// </summary>
        protected override void LoadProcess()
        {
            // オフセット操作ボタンと終了ボタンの初期化
            this.SetMoveConditionControlInfoInit();

            // SetMoveConditionControlInfoInit must run before the initial read below, because that
            // read uses ctrlOffset's address and DataRow. A null sender never writes; it only
            // reads, and a failed read closes the window.
            base.LoadProcess();
            // オフセット取り込みを行う。結果は見ない。
            this.OnSettingEnd(null);    // 取り込み
        }

        /// <summary>
        /// Initializes move control information.
        /// </summary>
        private void SetMoveConditionControlInfoInit()
        {
            // 当該アプリの定義を取得
            SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appTable = this.Axis.TBL500SetupApplicationAddress;
            // The row is assigned to the control even when the amplifier row check fails;
            // OnSettingEnd writes only when DataRow is not null.
            SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow apRow = appTable.SelectRow(APP_DIVISION, APP_CODE);

            // 当該アドレスの定義を取得
            SS00080.DSAmpInfo.TBL_010_AmpRow ampRow = this.Axis.TBL010Amp[0];

            // 操作系初期化
            if (ampRow != null)
            {
                this.ctrlOffset.RowAmp = ampRow;
                this.ctrlOffset.DataRow = apRow;
                this.ctrlOffset.Visible = true;
            }
        }

        #endregion

        #region パラメータ読み込み

        /// <summary>
        /// Reads the move condition information.
        /// </summary>
        /// <returns>True if success.</returns>
        protected virtual bool ReadMoveConditionInfo()
        {
            // AxisNo is parsed as hexadecimal, so "0A" gives axis 10. A text that is not hex, or
            // is larger than FF, throws instead of returning false.
            RequestProcess proc = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // 読み込み
            proc.SendService.Add(AddressParameterReadService.CreateSendServiceString(
                this.ctrlOffset.Address, this.ctrlOffset.DataLen));

            // 通信処理
            this.Send(proc);

            // 通信結果判断
            if (proc.Result == CommunicationResult.Success)
            {
                // パラメータ処理取得
                string[] val = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.ctrlOffset.DataRow.DataLen), proc.RecvService[0]);

                // 表示項目反映
                this.ctrlOffset.Value = val[1];
                // A snapshot of IsError taken at read time, so it reflects the value the amplifier
                // returned rather than a later edit.
                this.ctrlOffset.IsAmpError = this.ctrlOffset.IsError;
                return true;
            }
            // Any result other than ACK counts as failure, and the displayed value is left
            // unchanged.
            return false;
        }

        /// <summary>
        /// Check the Offset data.
        /// </summary>
        /// <returns>False if the amplifier reports an error for the offset.</returns>
        private bool CheckOffsetValue()
        {
            if (this.ctrlOffset.IsAmpError == true)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region イベント

        /// <summary>
        /// Handles the Click event of the btnSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            this.OnSetButtonClick();
        }

        /// <summary>
        /// Execution process for clicking the [Set] button.
        /// </summary>
        protected virtual void OnSetButtonClick()
        {
            // オフセット項目 --> 編集モード
            this.ctrlOffset.ReadOnly = false;
            // Focus moves into the field so the user can type without another click.
            this.ctrlOffset.Focus();

            // 取り込みボタン --> 取り込み中モード
            this.btnInputCommit.Enabled = true;
            this.btnInputCanncel.Enabled = true;
            // Set is disabled while editing, so commit and cancel are the only ways out of edit
            // mode.
            this.btnSet.Enabled = false;
        }

        /// <summary>
        /// Handles the Click event of the btnInputCommit and btnInputCanncel controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        private void btnInputCommitCancel_Click(object sender, EventArgs e)
        {
            // Only commit is checked. An invalid value shows MSG_W311 and stays in edit mode, with
            // nothing written or re-read.
            if (sender == this.btnInputCommit && this.ctrlOffset.IsError)
            {
                MessageManager.Show("MSG_W311", this.Text, this.WindowName, this.grpMoveCon.Text);
            }
            else
            {
                // Cancel also ends here. Because its sender is not btnInputCommit it only
                // re-reads, which replaces the edit with the amplifier's value.
                this.OnSettingEnd(sender);
            }
        }

        /// <summary>
        /// Execution process for ending the setting.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <returns>True if success.</returns>
        protected virtual bool OnSettingEnd(object sender)
        {
            // Writes only on commit and only for a visible control bound to a data row. Load and
            // cancel skip straight to the re-read.
            if (sender == this.btnInputCommit && this.ctrlOffset.Visible && this.ctrlOffset.DataRow != null)
            {
                // On failure the window is already disposed, so the buttons below must not be
                // touched.
                if (!MoveConWrite(this.ctrlOffset))
                    return false;
            }

            // ボタン変更
            // この位置に置かないと、フォーカスの関係でパラメータが書き込まれないので、注意。
            if (!ReadMoveConditionInfo())
            {
                // The window is closed on a failed read. Buttons keep their edit-mode state
                // because the code after this is skipped.
                MessageManager.Show("MSG_W062", this.Text, this.WindowName);
                this.DisposeWindow();
                return false;
            }

            this.btnSet.Enabled = true;
            // Focus can only move to an enabled button, so btnSet has to be enabled first. Focus
            // also leaves the field before it becomes read-only.
            this.btnSet.Focus();
            this.ctrlOffset.ReadOnly = true;
            this.btnInputCommit.Enabled = false;
            this.btnInputCanncel.Enabled = false;

            return true;
        }

        /// <summary>
        /// Executes the move control writing process.
        /// </summary>
        /// <param name="con">The control.</param>
        /// <returns>The move control writing significance.</returns>
        protected bool MoveConWrite(CtrlMoveCondition con)
        {
            // An invalid value is not sent. Returning true lets the caller re-read, which
            // overwrites the edit.
            if (con.IsError)
                return true;

            RequestProcess proc = new RequestProcess(byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // 書き込み
            proc.SendService.Add(AddressParameterWriteService.CreateSendServiceString(
                con.Address, con.DataLen, con.Value));

            // 通信処理
            this.Send(proc);

            // 通信結果判断
            if (proc.Result != CommunicationResult.Success)
            {
                // The window is disposed here; callers return immediately when this gives false.
                MessageManager.Show("MSG_W062", this.Text, this.WindowName);
                this.DisposeWindow();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing goes through OnClosing, which asks for confirmation while the axis is
            // connected.
            this.Close();
        }

        #endregion

        #region 画面終了

        /// <summary>
        /// When the form is closed.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs"/> that contains the event data.</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.Axis != null && this.Axis.IsConnected)
            {
                // Any answer other than OK keeps the form open. With no axis or no connection, the
                // form closes without asking.
                if (MessageManager.Show("MSG_C069", this.Text, this.WindowName) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Processes the result of the continuous communication.
        /// </summary>
        /// <param name="code">The result codes.</param>
        protected override void ContinueResultAction(string code)
        {
            // "00" and "01" need no action here, and codes not listed are ignored as well.
            switch (code)
            {
                // ①正常終了
                case "00":
                // ②リトライ中断（異常終了）
                case "01":
                    break;
                // ③画面強制クローズ
                case "06":
                    // お叱りメッセージ
                    if (!this.isContinueMessageShowed)
                    {
                        // Set before anything else, so that repeated "06" results show the message
                        // and dispose the window only once.
                        this.isContinueMessageShowed = true;

                        if (this.InvokeRequired)
                        {
                            // The result can arrive off the UI thread, so Hide is marshalled to
                            // the form's thread.
                            this.Invoke(new MethodInvoker(this.Hide));
                        }
                        else
                        {
                            Hide();
                        }

                        MessageManager.Show("MSG_W062", this.Text, this.WindowName);
                        this.DisposeWindow();
                    }
                    break;
            }
        }

        /// <summary>
        /// When the read only value is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        private void ctrlOffset_ReadOnlyValueChanged(object sender, EventArgs e)
        {
            // A change is treated as a commit: it writes and re-reads, but without the MSG_W311
            // check, because MoveConWrite skips invalid values silently.
            this.OnSettingEnd(this.btnInputCommit);
        }

        #endregion
    }
}
