/*
 * Edits a trace condition in a modal dialog: the trace mode, the sampling cycle, the trigger mode,
 * slope, index and level, and the parameter chosen for each of six analog and four digital
 * channels. On load, the combo lists, the slope buttons and the ten channel controls are built
 * from amplifier table rows under table code "160", then filled from the caller's trace info and
 * channel-select table. A CSV file can refill the controls without touching the caller's data. The
 * trace mode decides which analog channels are usable and whether a channel may take 8-byte data,
 * and channel control events re-evaluate the pairing and the trigger level's range. OK validates
 * the input and writes each code to the axis, one request at a time. Only when every write
 * succeeds are the values copied into the caller's objects, which are changed in place; any
 * failure instead reads every code back from the axis and shows it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using DataType = CalvaVik.SetupSystem.SS00020.DataType;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Ctrl;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.Dialog
{
    /// <summary>
    /// トレース条件チャネル設定ダイアログ
    /// </summary>
    public class FrmChannelSetting : FrmSS00101
    {
        /// <summary>
        /// Picks one of the three codes per channel in GetCode. Analog channels use DataType and
        /// digital channels use BitIndex; both lead to the same third code.
        /// </summary>
        private enum KeyCode
        {
            /// <summary>Val</summary>
            Value = 0,
            /// <summary>Address</summary>
            Address,
            /// <summary>DataType</summary>
            DataType,
            /// <summary>BitIndex</summary>
            BitIndex
        }

        /// <summary>
        /// 設定アプリケーションアドレスのテーブル
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500;
        /// <summary>
        /// アドレスリスト-チャネル選択パラメータのテーブル
        /// </summary>
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400;
        /// <summary>
        /// アンプテーブル項目値のテーブル
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblExt121;

        /// <summary>
        /// トレースモードクラス
        /// </summary>
        private ClsTraceInfo clsTraceInfo;
        /// <summary>
        /// トレース条件(チャネル選択)テーブル
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable tblChannelSelect;
        /// <summary>
        /// トレース条件(チャネル情報)テーブル
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable tblChannelInfo;

        /// <summary>
        /// Created in InitializeComponent and released by Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Shows the trigger level's range as "(min - max)". dhiTriggerLevel_DisplayChanged formats
        /// it in decimal or hex, Changed_AnalogParameter_TriggerCH rewrites it for a new trigger
        /// channel, and it is emptied when a digital channel becomes the trigger.
        /// </summary>
        private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpTraceMain;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Holds the base period as text. numSamplingCycle_TextChanged parses it back with
        /// Convert.ToDecimal, so it must hold a plain number whenever the multiplier changes.
        /// </summary>
        private System.Windows.Forms.Label lblSamplingCycle_Standard;
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// Read-only result of Set_TracePossibleTime. It keeps its old text whenever the mode or
        /// the derived cycle is missing, so it can lag behind an emptied multiplier box.
        /// </summary>
        private System.Windows.Forms.TextBox txtTracePossibleTime;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// Read-only derived sampling cycle. Set_TracePossibleTime reads this text and not the
        /// multiplier, so an empty text here suppresses the time calculation.
        /// </summary>
        private System.Windows.Forms.TextBox txtSamplingCycle;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds only the four digital channel controls added by Init_Controls.
        /// cmbTriggerMode_SelectedValueChanged casts every child to IChannelSettings without a type
        /// check, so nothing else may be added here.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDigitalCH;
        /// <summary>
        /// Holds label8 and the six analog channel controls, which is why each loop over this group
        /// tests the control type before casting.
        /// </summary>
        private System.Windows.Forms.GroupBox grpAnalogCH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Each slope button's Tag holds the hex value of its table row, set by
        /// Init_RdoTextTriggerSlope. Commit_TraceCondition sends that Tag text to code 100 and
        /// stores it as TriggerSlopeHex.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoTriggerUp;
        private System.Windows.Forms.RadioButton rdoTriggerUpDown;
        private System.Windows.Forms.RadioButton rdoTriggerDown;
        /// <summary>
        /// Unit of the trigger level. It is filled for a list parameter on the trigger channel and
        /// cleared for an address selection or a digital trigger channel.
        /// </summary>
        private System.Windows.Forms.Label lblUnit;
        /// <summary>
        /// Holds the two local list tables behind the trace mode and trigger mode combo boxes. It
        /// carries no amplifier or trace data of its own.
        /// </summary>
        private System.Data.DataSet dsChannelSettings;
        /// <summary>
        /// Columns val and text, filled by Init_CmbItem from code "010" rows. cmbTraceMode binds
        /// val as its value, so its SelectedValue is the hex text that is parsed into TraceMode and
        /// written to code 010.
        /// </summary>
        private System.Data.DataTable tblTraceMode;
        private System.Data.DataColumn colTraceModeVal;
        private System.Data.DataColumn colTraceModeText;
        /// <summary>
        /// Same layout as tblTraceMode, filled from code "070" rows and bound to cmbTriggerMode.
        /// Its val text is compared with the Auto mode's two-digit hex form in several places.
        /// </summary>
        private System.Data.DataTable tblTriggerMode;
        private System.Data.DataColumn colTriggerModeVal;
        private System.Data.DataColumn colTriggerModeText;
        /// <summary>
        /// Trigger level input. Its data type, decimal places, range and value follow the trigger
        /// channel's parameter. TextX is the text written to code 090, and Value is the number
        /// stored in the trace info.
        /// </summary>
        private ExtDecimalHexaInput dhiTriggerLevel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Loads a trace file into the controls only. The caller's objects and the axis are not
        /// touched until OK.
        /// </summary>
        private System.Windows.Forms.Button btnOpen;
        /// <summary>
        /// Its IsError flag marks a trace mode that could not be read. Check_InputValues refuses OK
        /// while the flag is set.
        /// </summary>
        private ExtUnknownDropDownList cmbTraceMode;
        private ExtUnknownDropDownList cmbTriggerMode;
        /// <summary>
        /// Trigger index as a percentage of the buffer. Commit_TraceCondition turns it into a
        /// buffer point for code 110, and ReadBack_TraceCondition turns the point back into a
        /// percentage. IsError marks an unknown index.
        /// </summary>
        private ExtUnknownNumberBox numTriggerIndex;
        /// <summary>
        /// Sampling cycle multiplier. The designer limits it to 1–65535, which matches the UInt16
        /// conversion and the four hex digits used for code 025.
        /// </summary>
        private ExtUnknownNumberBox numSamplingCycle;

        /// <summary>
        /// トレース条件チャネル設定ダイアログのコンストラクタ
        /// </summary>
        /// <param name="t500">設定アプリケーションアドレスのデータテーブル</param>
        /// <param name="t400">アドレスリスト-チャネル選択パラメータのデータテーブル</param>
        /// <param name="t121">アンプテーブル項目値のデータテーブル</param>
        /// <param name="cls_trace_info">トレースモードクラス</param>
        /// <param name="table_channel_select">トレース条件(チャネル選択)テーブル</param>
        /// <param name="table_channel_info">トレース条件(チャネル情報)テーブル</param>
        public FrmChannelSetting(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable t500,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable t400,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable t121,
            ClsTraceInfo cls_trace_info,
            DSTraceInfo.ChannelSelectDataTable table_channel_select,
            DSTraceInfo.ChannelInfoDataTable table_channel_info)
        {
            // InitializeComponent
            this.InitializeComponent();

            // データストアを取得
            this.tbl500 = t500;
            // The tables and clsTraceInfo are kept by reference. Commit_TraceCondition and
            // ReadBack_TraceCondition change the caller's objects directly.
            this.tblExt400 = t400;
            // tbl500, tblExt400 and tblExt121 serve as lookup sources. Every code address, list
            // entry and channel control's choice in this dialog is found through them.
            this.tblExt121 = t121;

            // トレース条件のデータを退避
            this.clsTraceInfo = cls_trace_info;
            // Set_InputValues fills the controls from this table on load and after a read-back.
            // ReadBack_TraceCondition clears and refills its rows, and Commit_TraceCondition
            // updates them one channel at a time.
            this.tblChannelSelect = table_channel_select;
            // Only its ChannelVisible flags are changed here: by Commit_TraceCondition for every
            // channel, and by the read-back for channels that are not in use.
            this.tblChannelInfo = table_channel_info;

            // Event Handler定義
            this.dhiTriggerLevel.DisplayChanged += this.dhiTriggerLevel_DisplayChanged;
        }

        /// <summary>
        /// トレース条件チャネル設定ダイアログのLoadイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FrmChannelSetting_Load(object sender, EventArgs e)
        {
            // コントロールの初期化
            this.Init_Controls();

            // パラメータのテーブルの情報をコントロールにセットする
            this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
        }

        /// <summary>
        /// サンプリングモードコンボボックスの値変更を
        /// チェックするメソッド
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cmbTraceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CH入力欄の入力許可/不許可設定
            this.Set_CHInputPossible();

            // トレース可能時間
            this.Set_TracePossibleTime();
        }

        /// <summary>
        /// チャネル選択データロードファイルを開くメソッド
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Holds the chosen file name past the using block. The OpenFileDialog is disposed
            // before the file is read.
            string path = string.Empty;
            using (OpenFileDialog o = new OpenFileDialog())
            {
                // Both checks make the dialog itself refuse a missing folder or file. Errors while
                // reading the file are still handled by the catch blocks below.
                o.CheckPathExists = true;
                o.CheckFileExists = true;
                // CSV files are the first filter and all files the second.
                o.Filter = "CSV(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                // Cancel ends the handler before any table is created, so no value on screen
                // changes.
                if (o.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                path = o.FileName;
            }
            // File data goes into fresh objects and is shown only after the whole read succeeds,
            // so a bad file leaves the dialog's values unchanged. Nothing is sent to the amplifier
            // here.
            ClsTraceInfo cls_trace_info = new ClsTraceInfo();
            // Receives the file's axis data. It is used only for the amplifier ID comparison below
            // and then dropped.
            DSTraceInfo.AxisInfoDataTable tbl_axis_info = new DSTraceInfo.AxisInfoDataTable();
            // Receives the file's channel rows. Set_InputValues later applies only the rows that
            // carry a Value.
            DSTraceInfo.ChannelSelectDataTable tbl_channel_select = new DSTraceInfo.ChannelSelectDataTable();
            // The manager is disposed when this block ends, including after each early return in
            // the handlers below.
            using (TraceFileManager manager = new TraceFileManager())
            {
                try
                {
                    // OpenFileDialogで取得したパスのデータを各データテーブルに格納します。
                    this.Cursor = Cursors.WaitCursor;

                    // Reads with the encoding from the application settings. A failure in Open or
                    // ReadFileInfo is handled by the catch blocks below.
                    manager.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, true);
                    // Fills all three new objects in one call. If it throws, the partly filled
                    // objects are never shown.
                    manager.ReadFileInfo(cls_trace_info, tbl_axis_info, tbl_channel_select, true);

                    // 軸情報用データテーブルの軸情報アンプIDの上4桁の文字列、
                    // プロパティの軸情報アンプIDの上4桁の文字列と比較し、異なる場合、並びを警告して
                    // 処理を抜ける
                    if (!this.Axis.AmpId.Substring(0, 4).Equals(tbl_axis_info.SelectAxisInfoAmpIDToTrace().Substring(0, 4)))
                    {
                        // Only the first four characters of the two amplifier IDs are compared. On
                        // a mismatch the warning is shown and nothing from the file is applied.
                        MessageManager.Show("MSG_W502", this.Text);
                        // Returning inside try still runs finally, so the cursor is reset on every
                        // path.
                        return;
                    }
                }
                catch (SetupApplicationException ex)
                {
                    // Application errors show their own message; anything else is logged and shown
                    // as MSG_W030.
                    MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                    // Returning skips Set_InputValues, so the controls keep the values they had
                    // before the file was chosen.
                    return;
                }
                catch (Exception ex1)
                {
                    // 予期しない例外をログに出力する
                    LogManager.WriteErrorLog(ex1);

                    // エラーメッセージ表示
                    MessageManager.Show("MSG_W030", this.Text);

                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            // 読み込んだデータをコントロールに設定
            this.Set_InputValues(cls_trace_info, tbl_channel_select);
        }

        /// <summary>
        /// サンプリング周期コントロールのテキスト入力処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void numSamplingCycle_TextChanged(object sender, EventArgs e)
        {
            // コントロールに入力された「基準周期(μsec)」の値と「基本周期(μsec)」の値を
            // かけ算して計算した値を、「サンプリング周期(μsec)」に表示する
            if (this.numSamplingCycle.Text.Trim().Length < 1)
            {
                // When the box is emptied, the cycle is cleared and Set_TracePossibleTime returns
                // without changing the time.
                txtSamplingCycle.Text = string.Empty;

                // トレース可能時間を算出
                this.Set_TracePossibleTime();

                // The multiplication below never runs on an empty box, so txtSamplingCycle stays
                // empty until a number is typed again.
                return;
            }

            // Sampling cycle = multiplier × the base period shown in lblSamplingCycle_Standard,
            // e.g. 4 × 62.5 = 250. The label is parsed with the current culture, the same one that
            // formatted it in Set_InputValues.
            txtSamplingCycle.Text = (this.numSamplingCycle.Value *
                Convert.ToDecimal(this.lblSamplingCycle_Standard.Text)).ToString();

            // トレース可能時間を算出
            this.Set_TracePossibleTime();
        }

        /// <summary>
        /// トレースタイミングコントロールの値が変更された時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void cmbTriggerMode_SelectedValueChanged(object sender, EventArgs e)
        {
            // デフォルトモードの場合はトリガ関連の入力を無効にする
            if (cmbTriggerMode.SelectedValue == null)
                return;

            // Starts enabled, and only the default trigger mode turns it off. The same flag later
            // goes to every channel control.
            bool isEnabled = true;
            // Selected values are hex text, so the default mode is compared in its two-digit form.
            if (cmbTriggerMode.SelectedValue.Equals(((byte)TriggerMode.Auto).ToString("X2")))
            {
                // The comparison is on text. The Auto mode's byte, formatted as two upper-case hex
                // digits, must equal the list's val text exactly.
                isEnabled = false;
            }

            // Slope buttons and the trigger index follow the mode alone. The level input below
            // also depends on whether the trigger channel is digital.
            rdoTriggerUp.Enabled = isEnabled;
            rdoTriggerDown.Enabled = isEnabled;
            rdoTriggerUpDown.Enabled = isEnabled;
            numTriggerIndex.Enabled = isEnabled;
            bool isDigitalCH = false;
            // Casts every child, so grpDigitalCH must hold only channel controls.
            foreach (IChannelSettings ch in this.grpDigitalCH.Controls)
            {
                // Any marked digital channel is enough. The loop does not stop at the first one.
                if (ch.IsTriggerCH)
                {
                    isDigitalCH = true;
                }
            }
            // The level stays disabled while a digital channel is the trigger, even outside the
            // default mode.
            dhiTriggerLevel.Enabled = isEnabled && !isDigitalCH;

            // 各チャネルのコントロールにトリガ有効状態を通知する
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                // grpAnalogCH also holds label8, so each control is type-checked before use.
                if (ctrl is IChannelSettings)
                {
                    ((IChannelSettings)ctrl).IsTriggerEnabled = isEnabled;
                }
            }

            // Analog and digital controls receive the same flag, so every channel control can
            // enable or disable its own trigger mark.
            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                if (ctrl is IChannelSettings)
                {
                    ((IChannelSettings)ctrl).IsTriggerEnabled = isEnabled;
                }
            }
        }

        /// <summary>
        /// トリガレベルの表示形式変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void dhiTriggerLevel_DisplayChanged(object sender, EventArgs e)
        {
            // 下限値と上限値を表示形式に合わせて表示
            if (dhiTriggerLevel.DisplayType == ExtDecimalHexaInput.DecimalHexaType.Decimal)
            {
                // Decimal display formats the numeric MinValue and MaxValue into the "(min - max)"
                // text.
                this.lblLimit.Text = string.Format("({0} - {1})",
                    this.dhiTriggerLevel.MinValue, this.dhiTriggerLevel.MaxValue);
            }
            else
            {
                // Hex display uses the text limits instead, e.g. "(80000000 - 7FFFFFFF)" with the
                // designer's defaults.
                this.lblLimit.Text = string.Format("({0} - {1})",
                    this.dhiTriggerLevel.MinValueHex, this.dhiTriggerLevel.MaxValueHex);
            }
        }

        /// <summary>
        /// OKボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 入力値に入力NGがあったら処理終了
            if (!this.Check_InputValues())
            {
                // Check_InputValues has already shown its own message. Nothing is written and the
                // dialog stays open.
                return;
            }

            // After a failed or throwing commit the amplifier may hold part of the new settings.
            // Both paths therefore read the values back and show them, and DialogResult stays
            // unset, so the dialog remains open.
            try
            {
                // アンプIDを見て、トレース条件のデータを書き込む
                if (!this.Commit_TraceCondition())
                {
                    // Read正常なら、Warningの表示無し
                    try
                    {
                        // A plain false return shows no warning here. The exception path shows
                        // MSG_06000_W100 before reading back.
                        this.Cursor = Cursors.WaitCursor;

                        // 書き込み時に現象が発生した場合、
                        // Axisから値を再度読み直してコントロールに設定する
                        this.ReadBack_TraceCondition();
                        // Shows the objects just refilled by the read-back, so the screen matches
                        // what the axis now holds instead of what the user typed.
                        this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }

                    return;
                }
            }
            catch (Exception ex)
            {
                // 予期しない例外をログに出力する
                LogManager.WriteErrorLog(ex);

                // エラーメッセージ表示
                MessageManager.Show("MSG_06000_W100", this.Text);
                // Runs the same read-back as the false path, but after the warning has been shown
                // and the exception has been logged.
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // 書き込み時に現象が発生した場合、
                    // Axisから値を再度読み直してコントロールに設定する
                    this.ReadBack_TraceCondition();
                    this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                return;
            }

            // DialogResult
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// チャネルコントロールのパラメータ変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Ctrl_Channel_ParameterChanged(object sender, EventArgs e)
        {
            // トリガレベルの設定を更新する
            this.Changed_AnalogParameter_TriggerCH((Control)sender);
        }

        /// <summary>
        /// チャネルコントロールのトリガ有効変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Ctrl_Channel_TriggerChanged(object sender, EventArgs e)
        {
            // 全てのチャネルで選択を解除
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                // Marking one channel clears the mark on every other channel in both groups,
                // leaving at most one trigger channel. The sender itself is not changed.
                if (ctrl is CtrlAnalogSetting)
                {
                    // Controls are compared by reference. The control that raised the event keeps
                    // its new state, whether that state is set or cleared.
                    if (!ctrl.Equals(sender))
                    {
                        ((IChannelSettings)ctrl).IsTriggerCH = false;
                    }
                }
            }
            // After both loops, Changed_AnalogParameter_TriggerCH derives the level input from the
            // sender, which may be analog or digital.
            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                if (ctrl is CtrlDigitalSetting)
                {
                    if (!ctrl.Equals(sender))
                    {
                        ((IChannelSettings)ctrl).IsTriggerCH = false;
                    }
                }
            }

            // トリガレベルの設定を更新する
            this.Changed_AnalogParameter_TriggerCH((Control)sender);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void Init_Controls()
        {
            // Layout is suspended while the ten channel controls are added.
            this.SuspendLayout();

            // 一覧を詰める間は選択変更を受けない（Mono は行の追加で選択変更を起こし、CH 欄ができる前に CH 入力可否を調べてしまう）
            this.cmbTraceMode.SelectedIndexChanged -= this.cmbTraceMode_SelectedIndexChanged;
            this.Init_CmbItem("010", tblTraceMode);
            // Reattaching right after the list is filled means the first trace mode change the
            // handler sees comes from Set_InputValues, after the channel controls exist.
            this.cmbTraceMode.SelectedIndexChanged += this.cmbTraceMode_SelectedIndexChanged;
            // The trigger mode list is filled with its handler attached. That handler returns
            // while SelectedValue is null, and at this point no channel controls exist yet for its
            // loops to visit.
            this.Init_CmbItem("070", tblTriggerMode);
            // Slope texts and Tags must exist before Set_InputValues checks a button and before
            // Commit_TraceCondition reads the Tags.
            this.Init_RdoTextTriggerSlope();

            // Init Analog CH
            for (byte ch = (byte)Channel.AnalogChannel_1; ch <= (byte)Channel.AnalogChannel_6; ch++)
            {
                // コントロールのインスタンスを生成
                CtrlAnalogSetting ctrlAnalogSetting = new CtrlAnalogSetting(
                    (Channel)ch,
                    SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, tblExt121,
                        "160", // アンプテーブルコード.トレース
                        ((Channel)ch).GetTraceDataTypeCode()), // データタイプ
                    this.tblExt400, // アドレスリスト-チャネル選択パラメータリストのデータテーブル
                    this.Axis // 軸情報
                    );
                ((IChannelSettings)ctrlAnalogSetting).ChannelColor = ApplicationSettingsManager.Instance.AnalogColors[ch];
                ((IChannelSettings)ctrlAnalogSetting).IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                // Channel controls are created anew on each load. The colour comes from
                // AnalogColors indexed by the channel value, and the maintenance flag is set
                // before the control joins the group.
                this.grpAnalogCH.Controls.Add(ctrlAnalogSetting);
                // Dock Top together with BringToFront places each new control below the earlier
                // ones, so the rows run CH1 to CH6 from top to bottom.
                ctrlAnalogSetting.Dock = DockStyle.Top;
                ctrlAnalogSetting.BringToFront();

                // Event Handler
                ctrlAnalogSetting.Channel_TriggerChanged += Ctrl_Channel_TriggerChanged;
                // Only analog channels report parameter changes; digital channels report trigger
                // changes only.
                ctrlAnalogSetting.Channel_ParameterChanged += Ctrl_Channel_ParameterChanged;
            }

            // Init Digital CH
            for (byte ch = (byte)Channel.DigitalChannel_1; ch <= (byte)Channel.DigitalChannel_4; ch++)
            {
                // コントロールのインスタンスを生成
                CtrlDigitalSetting ctrlDigitalSetting = new CtrlDigitalSetting(
                    (Channel)ch,
                    SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, tblExt121,
                        "160", // アンプテーブルコード.トレース
                        ((Channel)ch).GetTraceDataTypeCode()), // データタイプ
                    SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, tblExt121,
                        "160", // アンプテーブルコード.トレース
                        ((Channel)ch).GetTraceSelectParamCode()), // チャネル
                    this.Axis // 軸情報
                    );
                ((IChannelSettings)ctrlDigitalSetting).ChannelColor = ApplicationSettingsManager.Instance.DigitalColors[ch - 128];
                ((IChannelSettings)ctrlDigitalSetting).IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                // Digital controls get two item tables, one for the data-type code and one for the
                // select-parameter code, instead of the tblExt400 list. Their colour comes from
                // DigitalColors at channel minus 128, e.g. 128 gives index 0.
                this.grpDigitalCH.Controls.Add(ctrlDigitalSetting);
                // Same docking order as the analog group, so the digital rows run from the first
                // to the fourth channel, top to bottom.
                ctrlDigitalSetting.Dock = DockStyle.Top;
                ctrlDigitalSetting.BringToFront();

                // Event Handler
                ctrlDigitalSetting.Channel_TriggerChanged += Ctrl_Channel_TriggerChanged;
            }

            // ResumeLayout(true) lays out all ten controls in one pass after they have been added.
            this.ResumeLayout(true);
        }

        /// <summary>
        /// コンボボックスのUIの初期化
        /// </summary>
        /// <param name="code">アドレス</param>
        /// <param name="tbl">データテーブル</param>
        private void Init_CmbItem(string code, DataTable tbl)
        {
            // Cleared first so repeated loads add no duplicates. With no matching rows in tbl121
            // the list stays empty.
            tbl.Clear();
            // Rows come from tbl500 and tblExt121 for table code "160" and the given item code.
            // The order of recs becomes the order of the list.
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] recs = SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.tbl500, this.tblExt121,
                "160", // アンプテーブルコード.トレース
                code);

            if (recs.Length < 1)
            {
                return;
            }

            // 値をセット
            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow rec in recs)
            {
                // Each row copies the raw table value, which becomes SelectedValue, and its
                // display name, which becomes the shown text.
                DataRow row = tbl.NewRow();
                // Columns 0 and 1 are the val and text columns bound as ValueMember and
                // DisplayMember.
                row[0] = rec.TableValue;
                row[1] = rec.TableValueNameString;
                tbl.Rows.Add(row);
            }
        }

        /// <summary>
        /// トリガスロープのラジオボタンに値とテキストをセットします
        /// </summary>
        private void Init_RdoTextTriggerSlope()
        {
            // Texts are cleared first, so a table with fewer than three rows leaves blank buttons
            // and not the designer texts.
            rdoTriggerUp.Text = string.Empty;
            rdoTriggerDown.Text = string.Empty;
            rdoTriggerUpDown.Text = string.Empty;

            // トリガスロープのデータを取得
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] recs = SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.tbl500, this.tblExt121,
                "160", // アンプテーブルコード.トレース
                "100"); // トリガスロープ

            // Needs three rows; otherwise the buttons keep empty text and no Tag.
            if (recs.Length < 3)
            {
                return;
            }

            // 値をセット
            this.rdoTriggerUp.Tag = recs[0].TableValue;
            // Row order sets the meaning: the first row goes to the up button, the second to down
            // and the third to both edges. Rows after the third are ignored.
            this.rdoTriggerUp.Text = recs[0].TableValueNameString;
            this.rdoTriggerDown.Tag = recs[1].TableValue;
            this.rdoTriggerDown.Text = recs[1].TableValueNameString;
            this.rdoTriggerUpDown.Tag = recs[2].TableValue;
            this.rdoTriggerUpDown.Text = recs[2].TableValueNameString;
        }

        /// <summary>
        /// 入力コントロールに対して、トレースモードクラスとトレース条件(チャネル選択)テーブルをセットします
        /// </summary>
        /// <param name="cls_trace_info">トレースモードクラス</param>
        /// <param name="tbl_channel_select">トレース条件(チャネル選択)テーブル</param>
        private void Set_InputValues(ClsTraceInfo cls_trace_info,
            DSTraceInfo.ChannelSelectDataTable tbl_channel_select)
        {
            // トレースモード
            if (cls_trace_info.IsUnknownTraceMode)
            {
                // An unknown value keeps the previous selection and only marks the box in error;
                // Check_InputValues then blocks OK.
                cmbTraceMode.IsError = true;
            }
            else
            {
                // SelectedValue is matched against the val column. SelectedIndexChanged fires only
                // if the index actually changes, so Set_CHInputPossible is also called right
                // after.
                this.cmbTraceMode.SelectedValue = cls_trace_info.TraceModeHex;
            }

            // CH入力欄の入力許可/不許可設定
            this.Set_CHInputPossible();

            // 基準周期
            if (cls_trace_info.IsUnknownSamplingBase)
            {
                // An unknown base period shows 0, which makes the derived sampling cycle 0 as
                // well.
                lblSamplingCycle_Standard.Text = "0";
            }
            else
            {
                // Set before the multiplier, so any TextChanged raised by the next assignment
                // multiplies by the new base period.
                lblSamplingCycle_Standard.Text = cls_trace_info.SamplingStandard.ToString();
            }
            // サンプリング周期
            if (cls_trace_info.IsUnknownSamplingCycle)
            {
                // An unknown cycle leaves the old multiplier and derived cycle on screen and only
                // flags the box, which blocks nothing in Check_InputValues but is written anyway
                // by Commit_TraceCondition.
                this.numSamplingCycle.IsError = true;
            }
            else
            {
                this.numSamplingCycle.ValueOrUnknown = cls_trace_info.SamplingCycle;
            }

            // The handler is detached while the mode is set and then called once explicitly in
            // finally. This updates the trigger inputs exactly once, even when the selected value
            // does not change.
            try
            {
                // トレースタイミング
                this.cmbTriggerMode.SelectedValueChanged -= this.cmbTriggerMode_SelectedValueChanged;
                if (cls_trace_info.IsUnknownTriggerMode)
                {
                    // An unknown trigger mode keeps the previous selection and flags the box.
                    // Check_InputValues then refuses OK.
                    cmbTriggerMode.IsError = true;
                }
                else
                {
                    this.cmbTriggerMode.SelectedValue = cls_trace_info.TriggerModeHex;
                }
            }
            finally
            {
                this.cmbTriggerMode.SelectedValueChanged += this.cmbTriggerMode_SelectedValueChanged;

                // トレースタイミングに応じてトリガ関連の入力可否を更新する
                this.cmbTriggerMode_SelectedValueChanged(this.cmbTriggerMode, null);
            }

            // first line
            // 第1行目チャネル設定
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                // Channel parameters are applied before the trigger channel is marked further
                // down.
                this.Set_Parameter(ctrl, tbl_channel_select);
            }

            // second line
            // 第2行目チャネル設定
            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                // Digital rows are applied the same way. A row with a null Value leaves that
                // control's current parameter in place.
                this.Set_Parameter(ctrl, tbl_channel_select);
            }

            // トリガースロープ
            if (cls_trace_info.IsUnknownTriggerSlope)
            {
                // An unknown slope clears all three buttons. Check_InputValues rejects that unless
                // the default trigger mode is chosen.
                this.rdoTriggerUp.Checked = false;
                this.rdoTriggerDown.Checked = false;
                this.rdoTriggerUpDown.Checked = false;
            }
            else
            {
                // Checking one radio button clears the others in the same container, so exactly
                // one slope is shown after this switch.
                switch (cls_trace_info.TriggerSlope)
                {
                    case TriggerSlope.Up:
                        this.rdoTriggerUp.Checked = true;
                        break;
                    case TriggerSlope.Down:
                        this.rdoTriggerDown.Checked = true;
                        break;
                    default:
                        // Any slope other than up edge or down edge selects both edges.
                        this.rdoTriggerUpDown.Checked = true;
                        break;
                }
            }

            // トリガーインデック 一致度
            if (cls_trace_info.IsUnknownTriggerIndex)
            {
                // An unknown index only flags the box. Commit_TraceCondition then skips code 110,
                // and Check_InputValues allows that only in the default trigger mode.
                this.numTriggerIndex.IsError = true;
            }
            else
            {
                this.numTriggerIndex.ValueOrUnknown = cls_trace_info.TriggerIndex;
            }

            // トリガレベル
            if (!cls_trace_info.IsUnknownTriggerCH)
            {
                // [チャネル]をONに変更する
                // アナログ
                if (cls_trace_info.TriggerCh < Channel.DigitalChannel_1)
                {
                    // The trigger channel is looked up in its own group; any value from CH01 up
                    // counts as digital.
                    foreach (Control ctrl in this.grpAnalogCH.Controls)
                    {
                        // Only IChannelSettings children are examined. The first control whose CH
                        // matches is marked, and the search stops.
                        IChannelSettings channelSettings = ctrl as IChannelSettings;
                        if (channelSettings != null)
                        {
                            if (channelSettings.CH.Equals(cls_trace_info.TriggerCh))
                            {
                                // This method clears no earlier marks itself. Other channels lose
                                // theirs only through Ctrl_Channel_TriggerChanged if the control
                                // raises its trigger event.
                                channelSettings.IsTriggerCH = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The digital search works the same way over grpDigitalCH.
                    foreach (Control ctrl in this.grpDigitalCH.Controls)
                    {
                        IChannelSettings channelSettings = ctrl as IChannelSettings;
                        if (channelSettings != null)
                        {
                            if (channelSettings.CH.Equals(cls_trace_info.TriggerCh))
                            {
                                channelSettings.IsTriggerCH = true;
                                break;
                            }
                        }
                    }
                }

                if (cls_trace_info.IsUnknownTriggerLevel)
                {
                    // The level is flagged while the trigger channel is known. Check_InputValues
                    // refuses this only while the level input is enabled.
                    this.dhiTriggerLevel.IsError = true;
                }
                else
                {
                    // 各チャネルの値を更新する前に値を保持
                    if (cls_trace_info.TriggerCh < Channel.DigitalChannel_1)
                    {
                        // Set after the trigger channel is marked. If marking it reaches
                        // Changed_AnalogParameter_TriggerCH, the standard value set there is
                        // replaced by the stored level. A digital trigger channel has no level.
                        this.dhiTriggerLevel.Value = cls_trace_info.TriggerLevel;
                    }
                }
            }
            else
            {
                // With no known trigger channel, the level is also marked in error.
                this.dhiTriggerLevel.IsError = true;
            }
        }

        /// <summary>
        /// トレースモードクラスの条件からトレース可能時間をテキストボックスにセットします
        /// </summary>
        private void Set_TracePossibleTime()
        {
            // Needs both a selected mode and a computed cycle; otherwise the previous time stays
            // shown.
            if (this.cmbTraceMode.SelectedIndex < 0 ||
                this.txtSamplingCycle.Text.Length < 1)
                return;

            // The selected value is base-16 text, parsed to a byte and cast to TraceMode. The
            // buffer points follow from that mode.
            TraceMode traceMode = (TraceMode)Convert.ToByte(
                (string)this.cmbTraceMode.SelectedValue, 16);

            double points = Convert.ToDouble(traceMode.GetBufferingPoints());

            // The derived cycle is parsed with the current culture, the same one
            // numSamplingCycle_TextChanged used to format it.
            double samplingCycle = Convert.ToDouble(this.txtSamplingCycle.Text);

            // トレース可能時間 = バッファ点数 * サンプリング周期
            double sec = (points * samplingCycle);

            // Time = buffer points × sampling cycle, e.g. 1000 points × 250 = 250000, in the unit
            // of the cycle.
            this.txtTracePossibleTime.Text = sec.ToString();
        }

        /// <summary>
        /// トレースモードに応じてCH入力欄の入力許可/不許可を設定する
        /// </summary>
        private void Set_CHInputPossible()
        {
            // モードが選択されていない場合は処理終了
            if (this.cmbTraceMode.SelectedValue == null)
                return;

            TraceMode traceMode = default(TraceMode);
            // A mode text that is not valid hex throws here and is handled by the catch below.
            try
            {
                // 16進数文字列から列挙に変換
                traceMode = (TraceMode)Convert.ToByte((string)this.cmbTraceMode.SelectedValue, 16);
            }
            catch
            {
                // If the mode text cannot be parsed, channel states are left as they are; only a
                // default trigger channel is ensured.
                this.Set_Default_TriggerCH();
                return;
            }

            // In these modes the channels form pairs (CH1,CH2), (CH3,CH4) and (CH5,CH6). An 8-byte
            // value on the first channel disables the second.
            if (traceMode == TraceMode.Buffering256P ||
                traceMode == TraceMode.Buffering256Px2)
            {
                // パラメータ設定値に応じて8byteの入力をチェック
                bool isInputOdd = false;
                // Ascending enum order handles each odd channel before its partner, so isInputOdd
                // is set before the even channel reads it.
                foreach (Channel ch in Enum.GetValues(typeof(Channel)))
                {
                    // Only the six analog channels are processed. The loop ends at the first value
                    // above AnalogChannel_6.
                    if ((int)ch > (int)Channel.AnalogChannel_6)
                        break;

                    // コントロールを取得
                    Control ctrlParam = null;
                    foreach (Control ctrl in this.grpAnalogCH.Controls)
                    {
                        // Matching is by CH and not by position, so the group's child order does
                        // not matter here.
                        if (ctrl is CtrlAnalogSetting &&
                            ((IChannelSettings)ctrl).CH == ch)
                        {
                            ctrlParam = ctrl;
                            break;
                        }
                    }

                    // CH1, CH3 and CH5 are the first channel of each pair. Their current parameter
                    // decides whether the partner that follows is usable.
                    switch (ch)
                    {
                        case Channel.AnalogChannel_1:
                        case Channel.AnalogChannel_3:
                        case Channel.AnalogChannel_5:
                            // CH1, 3, 5はずれることが無いので必ず有効
                            isInputOdd = false;

                            #region 8バイトデータの設定かチェック
                            // A list parameter takes its length from tbl400 and an address
                            // selection from its data type. A null Value counts as not 8-byte.
                            IParameterSettings iParam = ctrlParam as IParameterSettings;
                            ChannelParam param = iParam.Parameter;
                            if (param.Value != null)
                            {
                                // どれかが8バイトデータを表示した場合は偶数CHを入力不可状態に設定
                                if (!param.Value.Equals("FF"))
                                {
                                    // The list value is hex text. Its tblExt400 row supplies the
                                    // data length that is tested below.
                                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow rec =
                                        SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.tblExt400,
                                        Convert.ToByte(iParam.Parameter.Value, 16));
                                    // A DataLen of 8 or more claims the whole pair for this
                                    // channel. Lengths 1, 2 and 4 leave the partner free.
                                    if (rec.DataLen >= 8)
                                    {
                                        isInputOdd = true;
                                    }
                                }
                                else
                                {
                                    // アドレス選択をしているコントロールの場合はデータタイプをチェック
                                    if (SS06000Util.Is8byteData(param.DataType))
                                    {
                                        isInputOdd = true;
                                    }
                                }
                            }
                            #endregion
                            // IsPossible8Byte is true for values 0, 2 and 4, that is CH1, CH3 and
                            // CH5.
                            ctrlParam.Enabled = true;
                            ((IParameterSettings)ctrlParam).IsPossible8Byte = (((int)ch % 2) == 0);
                            break;
                        // An even channel is disabled while its partner holds 8 bytes, and may
                        // never select 8 bytes itself.
                        default:
                            // CH2, 4, 6は偶数CHで8バイトモードが選択可能か判定して選択可能/不可を決定
                            ctrlParam.Enabled = !isInputOdd;
                            ((IParameterSettings)ctrlParam).IsPossible8Byte = false;
                            break;
                    }
                }
            }
            else if (traceMode == TraceMode.Buffering512P ||
                traceMode == TraceMode.Buffering512Px2)
            {
                // パラメータ設定値に応じて8byteの入力をチェック
                bool isInputOddChPair = false;
                // In these modes only CH1 may hold 8 bytes, which affects CH2. CH3 is single, and
                // CH4–CH6 are off.
                foreach (Channel ch in Enum.GetValues(typeof(Channel)))
                {
                    if ((int)ch > (int)Channel.AnalogChannel_6)
                        break;

                    // コントロールを取得
                    Control ctrlParam = null;
                    foreach (Control ctrl in this.grpAnalogCH.Controls)
                    {
                        if (ctrl is CtrlAnalogSetting &&
                            ((IChannelSettings)ctrl).CH == ch)
                        {
                            ctrlParam = ctrl;
                            break;
                        }
                    }

                    // CH4～CH6は入力不可
                    if ((int)ch >= (int)Channel.AnalogChannel_4)
                    {
                        // CH4–CH6 are only disabled here. Their 8-byte permission is left as it
                        // was.
                        ctrlParam.Enabled = false;
                    }
                    else if (ch == Channel.AnalogChannel_3)
                    {
                        // CH3 stands alone in these modes and may not take 8 bytes.
                        ctrlParam.Enabled = true;
                        ((IParameterSettings)ctrlParam).IsPossible8Byte = false;
                    }
                    else if (ch == Channel.AnalogChannel_1)
                    {
                        isInputOddChPair = false;

                        #region 8バイトデータの設定かチェック
                        IParameterSettings iParam = ctrlParam as IParameterSettings;
                        ChannelParam param = iParam.Parameter;
                        if (param.Value != null)
                        {
                            // どれかが8バイトデータを表示した場合は偶数CHを入力不可状態に設定
                            if (!param.Value.Equals("FF"))
                            {
                                // Same 8-byte test as in the 256-point modes, applied to CH1 only.
                                // The result decides CH2 in the next pass of the loop.
                                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow rec =
                                    SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.tblExt400,
                                    Convert.ToByte(iParam.Parameter.Value, 16));
                                if (rec.DataLen >= 8)
                                {
                                    isInputOddChPair = true;
                                }
                            }
                            else
                            {
                                // アドレス選択をしているコントロールの場合はデータタイプをチェック
                                if (SS06000Util.Is8byteData(param.DataType))
                                {
                                    isInputOddChPair = true;
                                }
                            }
                        }
                        #endregion
                        ctrlParam.Enabled = true;
                        ((IParameterSettings)ctrlParam).IsPossible8Byte = true;
                    }
                    else
                    {
                        // CH2はCH1が8バイトデータでない場合に入力可能
                        ctrlParam.Enabled = !isInputOddChPair;

                        ((IParameterSettings)ctrlParam).IsPossible8Byte = false;
                    }
                }
            }
            else if (traceMode == TraceMode.Buffering1024P ||
                traceMode == TraceMode.Buffering1024Px2)
            {
                // CH1以外のチャネルの入力を不可状態に設定する
                foreach (Control ctrl in this.grpAnalogCH.Controls)
                {
                    // These modes use only CH1, and it may not select 8 bytes.
                    if (ctrl is CtrlAnalogSetting)
                    {
                        if (((IChannelSettings)ctrl).CH == Channel.AnalogChannel_1)
                        {
                            ((IParameterSettings)ctrl).IsPossible8Byte = false;
                            ctrl.Enabled = true;
                        }
                        else
                        {
                            // Commit_TraceCondition writes every disabled channel as unused
                            // ("FE"), and ReadBack_TraceCondition hides these channels after a
                            // read.
                            ctrl.Enabled = false;
                        }
                    }
                }
            }

            // 取得したパラメータにDefaultのトリガCH情報が無い場合はCH1をDefaultトリガCHに設定する
            this.Set_Default_TriggerCH();
        }

        /// <summary>
        /// アナログCHの有効/無効を設定する
        /// </summary>
        /// <param name="channel">変更元のチャネル</param>
        /// <param name="isEnabled">次のチャネルの有効/無効</param>
        private void Set_AnalogCH_Enabled(Channel channel, bool isEnabled)
        {
            // モードが選択されていない場合は処理終了
            if (this.cmbTraceMode.SelectedValue == null)
                return;

            TraceMode traceMode = default(TraceMode);
            // A mode text that is not valid hex ends the method without any change.
            try
            {
                // 16進数文字列から列挙に変換
                traceMode = (TraceMode)Convert.ToByte((string)this.cmbTraceMode.SelectedValue, 16);
            }
            catch
            {
                return;
            }

            // Only the pair-based modes react to a change; in any other mode nothing is enabled or
            // disabled here.
            if (traceMode == TraceMode.Buffering256P ||
                traceMode == TraceMode.Buffering256Px2)
            {
                // Enum arithmetic finds the next channel: CH1 (0) + 1 is CH2 (1), so a change on a
                // first channel enables or disables its partner.
                foreach (Control ctrl in this.grpAnalogCH.Controls)
                {
                    // Enables or disables the channel after the one that changed (channel + 1).
                    if (ctrl is IChannelSettings &&
                        ((IChannelSettings)ctrl).CH == channel + 1)
                    {
                        // Only Enabled changes. The partner's parameter value stays as it was and
                        // is written as "FE" only while the partner is disabled.
                        ctrl.Enabled = isEnabled;

                        // ループ抜ける
                        break;
                    }
                }
            }
            else if (traceMode == TraceMode.Buffering512P ||
                traceMode == TraceMode.Buffering512Px2)
            {
                // CH4は入力不可状態のままにするためCH3の場合は処理をしない
                foreach (Control ctrl in this.grpAnalogCH.Controls)
                {
                    // Same next-channel rule as above, except that a change on CH3 is ignored
                    // here.
                    if (ctrl is IChannelSettings &&
                        channel != Channel.AnalogChannel_3 &&
                        ((IChannelSettings)ctrl).CH == channel + 1)
                    {
                        ctrl.Enabled = isEnabled;

                        // ループ抜ける
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parameterの設定
        /// </summary>
        /// <param name="target">設定先のコントロール</param>
        /// <param name="tbl_channel_select">設定するテーブル</param>
        private void Set_Parameter(Control target, DSTraceInfo.ChannelSelectDataTable tbl_channel_select)
        {
            // コントロールの判定
            IChannelSettings childTarget = target as IChannelSettings;
            // Non-channel children such as label8 are skipped.
            if (childTarget == null)
            {
                return;
            }

            // CHのパラメータ情報を取得
            DSTraceInfo.ChannelSelectRow rec = tbl_channel_select.SelectChannelSelectRow(childTarget.CH); ;
            // A row without Value (unused or unreadable channel) leaves the control's current
            // parameter untouched.
            if (rec.IsValueNull())
            {
                return;
            }

            // A new ChannelParam is built, so no field from the control's previous parameter
            // carries over.
            ChannelParam param = new ChannelParam();
            param.InitValues();
            // The value is copied as text. "FF" selects the address branch below.
            param.Value = rec.Value;
            // List parameters get UINT16 as data type. Only address selections ("FF") carry the
            // stored address, data type and point-under length.
            param.DataType = ((byte)BytesLength.Byte2_OffSign).ToString("X2");

            // Valが「FF」の場合はアドレス、データタイプ、小数点位置をセットする
            if (param.Value.Equals("FF"))
            {
                // Address, data type and decimals are copied as stored. Rows read back from the
                // axis hold 0 decimals for an address selection.
                param.Address = rec.Address;
                param.DataType = rec.DataType;
                param.PointUnderLen = rec.PointUnderLen;
            }

            // コントロールの判定
            IParameterSettings child = target as IParameterSettings;
            // Only controls that also implement IParameterSettings receive the parameter.
            if (child == null)
            {
                return;
            }

            // パラメータをコントロールに設定
            child.Parameter = param;
        }

        /// <summary>
        /// CHを選択されていない場合はCH1(アナログの場合)をデフォルトで選択
        /// </summary>
        private void Set_Default_TriggerCH()
        {
            // CH1(アナログの場合)をデフォルトで選択
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                // First pass: any marked analog channel ends the method.
                IChannelSettings ch = ctrl as IChannelSettings;
                if (ch != null)
                {
                    if (ch.IsTriggerCH)
                    {
                        return;
                    }
                }
            }

            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                // Second pass: a marked digital channel also counts as the trigger channel.
                IChannelSettings ch = ctrl as IChannelSettings;
                if (ch != null)
                {
                    if (ch.IsTriggerCH)
                    {
                        return;
                    }
                }
            }

            // CH1 is marked only when neither group has a trigger channel.
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                IChannelSettings ch = ctrl as IChannelSettings;
                if (ch != null)
                {
                    // Only the control whose CH is AnalogChannel_1 is marked. No other channel
                    // needs clearing, since none was marked.
                    if (ch.CH == Channel.AnalogChannel_1)
                    {
                        ch.IsTriggerCH = true;
                    }
                }
            }
        }

        /// <summary>
        /// 各名入力値を比較して正当性をチェックします
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool Check_InputValues()
        {
            // 接続状態チェック
            if (!this.Axis.IsConnected)
            {
                // Nothing is sent unless the axis is connected. Each check shows one message and
                // stops at the first failure.
                MessageManager.Show("MSG_06000_W131", this.Text, this.Axis.AxisNo);
                // The axis number is passed into the message so that it names the axis that is not
                // connected.
                return false;
            }

            // サンプリングモードを選択しているか判定
            if (cmbTraceMode.IsError)
            {
                // Each flagged box shows the same generic MSG_W310 message, so the user has to
                // find the flagged box on screen.
                MessageManager.Show("MSG_W310", this.Text);
                return false;
            }

            // トレースタイミングを選択しているか判定
            if (cmbTriggerMode.IsError)
            {
                MessageManager.Show("MSG_W310", this.Text);
                return false;
            }

            // トレースタイミングがデフォルト以外の場合はトリガの設定を判定する
            if (!cmbTriggerMode.SelectedValue.Equals(((byte)TriggerMode.Auto).ToString("X2")))
            {
                // トリガースロープの選択を判定
                if (!rdoTriggerUp.Checked && !rdoTriggerDown.Checked && !rdoTriggerUpDown.Checked)
                {
                    // A slope is required in every non-default trigger mode, also when the trigger
                    // channel is digital.
                    MessageManager.Show("MSG_W310", this.Text);
                    return false;
                }

                // トリガーインデックス値が入力されているか判定
                if (numTriggerIndex.IsError)
                {
                    MessageManager.Show("MSG_W310", this.Text);
                    return false;
                }

                // トリガレベルのCHが選択されているか判定
                bool isSelected = false;
                // Analog channels are searched first and digital second. One marked channel
                // anywhere is enough.
                foreach (Control ctrl in this.grpAnalogCH.Controls)
                {
                    if (ctrl is CtrlAnalogSetting &&
                        ((IChannelSettings)ctrl).IsTriggerCH)
                    {
                        isSelected = true;
                        break;
                    }
                }
                // アナログCHで選択されていない場合はデジタルCHを判定する
                if (!isSelected)
                {
                    foreach (Control ctrl in this.grpDigitalCH.Controls)
                    {
                        if (ctrl is CtrlDigitalSetting &&
                            ((IChannelSettings)ctrl).IsTriggerCH)
                        {
                            isSelected = true;
                            break;
                        }
                    }
                }
                if (!isSelected)
                {
                    MessageManager.Show("MSG_W310", this.Text);
                    return false;
                }

                // トリガレベルのValueの入力を判定
                if (dhiTriggerLevel.Enabled && dhiTriggerLevel.IsError)
                {
                    // A disabled level input, as with a digital trigger channel, passes even while
                    // it is flagged.
                    MessageManager.Show("MSG_W310", this.Text);
                    return false;
                }
            }

            // アナログCHのチャネル選択の入力が空でないか確認
            foreach (Channel ch in Enum.GetValues(typeof(Channel)))
            {
                // Relies on Enum.GetValues returning values in ascending order, with the analog
                // channels below the digital ones.
                if ((int)ch > (int)Channel.AnalogChannel_6)
                    break;

                Control channel = null;
                // Scans every control in the group. The one whose CH equals the current channel
                // becomes channel.
                foreach (Control ctrlCh in this.grpAnalogCH.Controls)
                {
                    if (ctrlCh is CtrlAnalogSetting &&
                        ((IChannelSettings)ctrlCh).CH.Equals(ch))
                    {
                        channel = ctrlCh;
                    }
                }

                // Disabled analog channels are not validated, since they are written as unused.
                if (channel.Enabled)
                {
                    #region アナログチャネルの入力値の正当性をチェック
                    if (((IParameterSettings)channel).Parameter.HasUnknown)
                    {
                        MessageManager.Show("MSG_W310", this.Text);
                        return false;
                    }

                    // Valueが「FF」の場合はValue以外の入力もチェック
                    if (((IParameterSettings)channel).Parameter.Value.Equals("FF"))
                    {
                        // An address selection needs a non-empty address text before alignment can
                        // be checked.
                        if (((IParameterSettings)channel).Parameter.Address.Length == 0)
                        {
                            // Analog channel numbers are shown 1-based: CH1 (0) → "1".
                            MessageManager.Show("MSG_06000_W132", this.Text, ((int)ch + 1).ToString());
                            return false;
                        }

                        // アドレスがデータサイズの境界になっているかチェック
                        long address = Convert.ToInt64(((IParameterSettings)channel).Parameter.Address, 16);
                        // The address must be a multiple of the data size. UINT32 at 0x1002 gives
                        // 0x1002 % 4 = 2 and is rejected; at 0x1004 it passes.
                        long a = 0;
                        // The data type is hex text, and its byte value selects the alignment size
                        // a.
                        switch (Convert.ToByte(((IParameterSettings)channel).Parameter.DataType, 16))
                        {
                            case ((byte)BytesLength.Byte1_OnSign):
                            case ((byte)BytesLength.Byte1_OffSign):
                                // Example: the 1-byte types give a = 1, so any address passes. The
                                // 8-byte types need a multiple of 8, such as 0x1008.
                                a = 1;
                                break;
                            case ((byte)BytesLength.Byte2_OnSign):
                            case ((byte)BytesLength.Byte2_OffSign):
                                a = 2;
                                break;
                            case ((byte)BytesLength.Byte4_OnSign):
                            case ((byte)BytesLength.Byte4_OffSign):
                            case ((byte)BytesLength.Byte4_Float):
                                a = 4;
                                break;
                            case ((byte)BytesLength.Byte8_OnSign):
                            case ((byte)BytesLength.Byte8_OffSign):
                            case ((byte)BytesLength.Byte8_Double):
                                a = 8;
                                break;
                        }
                        if (address % a != 0)
                        {
                            // Reports the same 1-based channel number as the empty-address
                            // message.
                            MessageManager.Show("MSG_06000_W133", this.Text, ((int)ch + 1).ToString());
                            return false;
                        }
                    }
                    #endregion
                }
            }

            // デジタルCHのチャネル選択の入力が空でないか確認
            foreach (Channel ch in Enum.GetValues(typeof(Channel)))
            {
                // Only the four digital channels are checked here, whether enabled or not, and
                // with no alignment check.
                if ((int)ch < (int)Channel.DigitalChannel_1 || (int)ch > (int)Channel.DigitalChannel_4)
                    continue;

                // コントロールを取得
                Control channel = null;
                // Digital controls are found the same way, by matching CH.
                foreach (Control ctrlCh in this.grpDigitalCH.Controls)
                {
                    if (ctrlCh is CtrlDigitalSetting &&
                        ((IChannelSettings)ctrlCh).CH.Equals(ch))
                    {
                        channel = ctrlCh;
                    }
                }

                #region デジタルCHの入力値の正当性をチェック
                if (((IParameterSettings)channel).Parameter.HasUnknown)
                {
                    MessageManager.Show("MSG_W310", this.Text);
                    return false;
                }
                // A digital address selection needs an address, but its third value, sent as the
                // bit index, is not checked here.
                if (((IParameterSettings)channel).Parameter.Value.Equals("FF"))
                {
                    if (((IParameterSettings)channel).Parameter.Address.Length == 0)
                    {
                        // Digital channels are shown as 1–4: CH01 (128) → "1".
                        MessageManager.Show("MSG_06000_W134", this.Text, ((int)ch - 127).ToString());
                        return false;
                    }
                }
                #endregion
            }

            // 復帰不定は消す
            this.clsTraceInfo.ResetUnknownFlag();

            // Okay
            return true;
        }

        /// <summary>
        /// 入力値をAxisへ送信し、成功すればトレースモードクラスと
        /// トレース条件のテーブルに入力値を反映します
        /// </summary>
        /// <returns>全ての送信に成功した場合はtrue</returns>
        private bool Commit_TraceCondition()
        {
            // デフォルトにしているか判定
            bool isSetToDefault = false;

            // サンプリングモード(010)
            if (!this.WriteParameter("010", (string)this.cmbTraceMode.SelectedValue))
            {
                // Codes are written one at a time, and the method stops at the first failure.
                // Codes already written stay on the amplifier, so btnOK_Click reads everything
                // back whenever this returns false.
                return false;
            }


            // サンプリング周期(025)
            if (!this.WriteParameter("025", Convert.ToUInt16(this.numSamplingCycle.Value).ToString("X4")))
            {
                // Reached when the cycle write fails. The value sent was the multiplier in four
                // hex digits, e.g. 250 → "00FA".
                return false;
            }

            // トレースタイミング(070)
            if (!this.WriteParameter("070", (string)cmbTriggerMode.SelectedValue))
            {
                // The trigger mode is always written, the default mode included, before
                // isSetToDefault is decided.
                return false;
            }

            // デフォルトにしているか判定
            if (((string)cmbTriggerMode.SelectedValue).Equals(((byte)TriggerMode.Auto).ToString("X2")))
            {
                // In the default trigger mode no trigger channel is written at 080, and the trace
                // info's trigger channel keeps its earlier value.
                isSetToDefault = true;
            }

            // トリガスロープ(100)
            string triggerSlopeHex = string.Empty;
            // The first checked button's Tag is used. Radio buttons in one container leave at most
            // one checked.
            if (rdoTriggerUp.Checked)
            {
                triggerSlopeHex = (string)this.rdoTriggerUp.Tag;
            }
            else if (rdoTriggerDown.Checked)
            {
                triggerSlopeHex = (string)this.rdoTriggerDown.Tag;
            }
            else if (rdoTriggerUpDown.Checked)
            {
                triggerSlopeHex = (string)this.rdoTriggerUpDown.Tag;
            }
            // Nothing is written at 100 when no slope is selected. Check_InputValues allows that
            // only in the default trigger mode.
            if (!triggerSlopeHex.Equals(string.Empty))
            {
                // The Tag text is sent as is, at the data length of code 100's tbl500 row.
                if (!this.WriteParameter("100", triggerSlopeHex))
                {
                    return false;
                }
            }

            // トリガーインデックス
            int bufferPoint = 0;
            // Skipped while the index box is in error, which Check_InputValues allows only in the
            // default trigger mode.
            if (!numTriggerIndex.IsError)
            {
                // 一致度 = Ceil(Bp×トリガレベル) – 1
                // 一致度はトレース周期

                // サンプリングモードに応じたバッファショットポイント
                double bp = 256;
                // Falls back to 256 points if parsing the mode or getting its buffer points
                // throws.
                try
                {
                    TraceMode traceMode = (TraceMode)Convert.ToByte((string)this.cmbTraceMode.SelectedValue, 16);
                    bp = traceMode.GetBufferingPoints();
                }
                catch
                {
                    // 値が変な場合は256を使用
                }

                // 一致度計算
                bufferPoint = (int)(Math.Ceiling(bp * (Convert.ToDouble(this.numTriggerIndex.Value) * 0.01))-1);
                // An index of 0 gives ceil(0) − 1 = −1. It is clamped to 0 so the ushort cast
                // holds and the X4 text stays four digits; −1 would format as FFFFFFFF.
                if (bufferPoint < 0)
                {
                    bufferPoint = 0;
                }
                // Example: 256 points at 100 % give ceil(256 × 1.00) − 1 = 255, sent as "00FF". At
                // 50 % the result is 127, sent as "007F".
                if (!this.WriteParameter("110", bufferPoint.ToString("X4")))
                {
                    return false;
                }
            }

            // トリガレベル(090)
            if (!this.dhiTriggerLevel.IsError)
            {
                // TextX is the level input's hex text, and it is sent unchanged.
                if (!this.WriteParameter("090", this.dhiTriggerLevel.TextX))
                {
                    return false;
                }
            }

            // アナログチャネル
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                // Analog controls are handled in group order. For each one, the trigger channel
                // code is written before its selection codes.
                if (ctrl is CtrlAnalogSetting)
                {
                    ChannelParam param = ((IParameterSettings)ctrl).Parameter;

                    // 「チャネル選択」が有効状態の場合
                    if (ctrl.Enabled)
                    {
                        // 「デフォルト」以外が選択された場合
                        if (!isSetToDefault)
                        {
                            // [チャネル]がONのものを採用する
                            if (((IChannelSettings)ctrl).IsTriggerCH)
                            {
                                // Writes the trigger channel as its enum value in two hex digits.
                                // Ctrl_Channel_TriggerChanged keeps at most one channel marked. A
                                // disabled analog channel is never written as trigger.
                                if (!this.WriteParameter("080", ((byte)((IChannelSettings)ctrl).CH).ToString("X2")))
                                {
                                    return false;
                                }
                            }
                        }

                        // 一覧のパラメータが選択されている場合
                        if (!param.Value.Equals("FF"))
                        {
                            // Value
                            if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Value),
                                ((IParameterSettings)ctrl).Parameter.Value))
                            {
                                // A list parameter writes only its value code. The address and
                                // data type codes keep whatever the axis already held.
                                return false;
                            }
                        }
                        // アドレスが選択されている場合
                        else
                        {
                            // Value
                            if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Value),
                                "FF"))
                            {
                                // An address selection writes "FF" first, then the address and
                                // data type codes of the same channel.
                                return false;
                            }

                            // Address
                            if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Address),
                               ((IParameterSettings)ctrl).Parameter.Address))
                            {
                                return false;
                            }

                            // DataType
                            if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.DataType),
                                ((IParameterSettings)ctrl).Parameter.DataType))
                            {
                                return false;
                            }
                        }
                    }
                    // 「チャネル選択」が無効状態の場合は未使用を書き込む
                    else
                    {
                        // A disabled channel writes "FE" to its value code and nothing else.
                        if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Value), "FE"))
                        {
                            return false;
                        }
                    }
                }
            }

            // デジタルチャネル
            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                // Digital controls have no Enabled check here. Each one always writes its
                // selection.
                if (ctrl is CtrlDigitalSetting)
                {
                    // 「デフォルト」以外が選択された場合
                    if (!isSetToDefault)
                    {
                        // [チャネル]がONのものを採用する
                        if (((IChannelSettings)ctrl).IsTriggerCH)
                        {
                            if (!this.WriteParameter("080", ((byte)((IChannelSettings)ctrl).CH).ToString("X2")))
                            {
                                return false;
                            }
                        }
                    }

                    // 一覧のパラメータが選択されている場合
                    if (!((IParameterSettings)ctrl).Parameter.Value.Equals("FF"))
                    {
                        // Value
                        if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Value),
                            ((IParameterSettings)ctrl).Parameter.Value))
                        {
                            return false;
                        }
                    }
                    // アドレスが選択されている場合
                    else
                    {
                        // Value
                        if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Value),
                            "FF"))
                        {
                            return false;
                        }

                        // Address
                        if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.Address),
                           ((IParameterSettings)ctrl).Parameter.Address))
                        {
                            return false;
                        }

                        // BitIndex(DataType)
                        if (!this.WriteParameter(GetCode(((IChannelSettings)ctrl).CH, KeyCode.BitIndex),
                           ((IParameterSettings)ctrl).Parameter.DataType))
                        {
                            // The digital data type text goes to the third code, the one GetCode
                            // returns for BitIndex.
                            return false;
                        }
                    }
                }
            }

            // サンプリングモード
            clsTraceInfo.TraceModeHex = (string)this.cmbTraceMode.SelectedValue;

            // システムサンプリング周期
            clsTraceInfo.SamplingCycle = Convert.ToUInt16(this.numSamplingCycle.Value);

            // トレースタイミング
            clsTraceInfo.TriggerModeHex = (string)cmbTriggerMode.SelectedValue;

            // トリガースロープ
            if (rdoTriggerUp.Checked)
            {
                // If no button is checked, as allowed in the default mode, TriggerSlopeHex keeps
                // its earlier value.
                clsTraceInfo.TriggerSlopeHex = (string)this.rdoTriggerUp.Tag;
            }
            else if (rdoTriggerDown.Checked)
            {
                clsTraceInfo.TriggerSlopeHex = (string)this.rdoTriggerDown.Tag;
            }
            else if (rdoTriggerUpDown.Checked)
            {
                clsTraceInfo.TriggerSlopeHex = (string)this.rdoTriggerUpDown.Tag;
            }

            // トリガーインデックス
            if (!numTriggerIndex.IsError)
            {
                // Index and buffer point are stored together. The point is the clamped value that
                // was just written at 110.
                clsTraceInfo.TriggerIndex = (int)this.numTriggerIndex.Value;
                clsTraceInfo.TriggerBufferPoint = (ushort)bufferPoint;
            }

            // トリガレベル
            if (!this.dhiTriggerLevel.IsError)
            {
                clsTraceInfo.TriggerLevel = this.dhiTriggerLevel.Value;
            }

            // アナログチャネル
            foreach (Control ctrl in this.grpAnalogCH.Controls)
            {
                if (ctrl is CtrlAnalogSetting)
                {
                    CtrlAnalogSetting ctrlTemp = (CtrlAnalogSetting)ctrl;

                    // 編集対象データテーブルの行の取得
                    DSTraceInfo.ChannelSelectRow tbl_channel_select_row =
                        this.tblChannelSelect.SelectChannelSelectRow(((IChannelSettings)ctrlTemp).CH);
                    // Trace情報(チャネル情報)のチャネル別行データの取得
                    DSTraceInfo.ChannelInfoRow tbl_channel_info_row =
                        this.tblChannelInfo.SelectChannelInfoRow(((IChannelSettings)ctrlTemp).CH);

                    // 非表示の場合
                    if (!ctrlTemp.Enabled)
                    {
                        // A disabled analog channel's row is nulled; Set_Parameter skips rows with
                        // a null Value.
                        tbl_channel_select_row.SetValueNull();
                        tbl_channel_select_row.SetAddressNull();
                        tbl_channel_select_row.SetDataTypeNull();
                        tbl_channel_select_row.SetPointUnderLenNull();

                        // (Flg)チャネル表示 OFF
                        tbl_channel_info_row.ChannelVisible = false;
                    }
                    // 表示の場合
                    else
                    {
                        // (Flg)チャネル表示 ON
                        tbl_channel_info_row.ChannelVisible = true;

                        // Only enabled analog channels update the row's axis number and save their
                        // colour to the application settings.
                        tbl_channel_select_row.AxisNo = this.Axis.AxisNo;
                        // All four columns are copied from the control's parameter. Set_Parameter
                        // later reads Address, DataType and PointUnderLen back only when Value is
                        // "FF".
                        tbl_channel_select_row.Value = ((IParameterSettings)ctrlTemp).Parameter.Value;
                        tbl_channel_select_row.Address = ((IParameterSettings)ctrlTemp).Parameter.Address;
                        tbl_channel_select_row.DataType = ((IParameterSettings)ctrlTemp).Parameter.DataType;
                        tbl_channel_select_row.PointUnderLen = ((IParameterSettings)ctrlTemp).Parameter.PointUnderLen;

                        // [チャネル]がONのものを採用する
                        if (!isSetToDefault)
                        {
                            if (((IChannelSettings)ctrlTemp).IsTriggerCH)
                            {
                                // Stored as the channel value in hex, e.g. CH3 (2) → "02", and a
                                // digital channel at 128 → "80".
                                clsTraceInfo.TriggerChHex = ((int)((IChannelSettings)ctrlTemp).CH).ToString("X2");
                            }
                        }

                        // The colour is saved by analog channel value, e.g. CH3 (2) goes to
                        // AnalogColors[2].
                        ApplicationSettingsManager.Instance.AnalogColors[(int)((IChannelSettings)ctrlTemp).CH] = ((IChannelSettings)ctrlTemp).ChannelColor;
                    }
                }
            }
            // デジタルチャネル
            foreach (Control ctrl in this.grpDigitalCH.Controls)
            {
                if (ctrl is CtrlDigitalSetting)
                {
                    CtrlDigitalSetting ctrlTemp = (CtrlDigitalSetting)ctrl;

                    // [チャネル]がONのものを採用する
                    if (!isSetToDefault)
                    {
                        if (((IChannelSettings)ctrlTemp).IsTriggerCH)
                        {
                            clsTraceInfo.TriggerChHex = ((int)((IChannelSettings)ctrlTemp).CH).ToString("X2");
                        }
                    }

                    // 編集対象データテーブルの行の取得
                    DSTraceInfo.ChannelSelectRow tbl_channel_select_row =
                        this.tblChannelSelect.SelectChannelSelectRow(((IChannelSettings)ctrlTemp).CH);
                    // Digital rows are always written back and marked visible; the trace mode
                    // never disables digital channels.
                    tbl_channel_select_row.Value = ((IParameterSettings)ctrlTemp).Parameter.Value;
                    tbl_channel_select_row.Address = ((IParameterSettings)ctrlTemp).Parameter.Address;
                    tbl_channel_select_row.DataType = ((IParameterSettings)ctrlTemp).Parameter.DataType;
                    tbl_channel_select_row.PointUnderLen = ((IParameterSettings)ctrlTemp).Parameter.PointUnderLen;
                    // Trace情報(チャネル情報)のチャネル別行データの取得
                    DSTraceInfo.ChannelInfoRow tbl_channel_info_row =
                        this.tblChannelInfo.SelectChannelInfoRow(((IChannelSettings)ctrlTemp).CH);
                    // (Flg)チャネル表示 ON
                    tbl_channel_info_row.ChannelVisible = true;

                    // DigitalColors is indexed from 0, hence CH − 128.
                    ApplicationSettingsManager.Instance.DigitalColors[(int)((IChannelSettings)ctrlTemp).CH - 128] = ((IChannelSettings)ctrlTemp).ChannelColor;
                }
            }

            // Reached only after every write and every table and settings update above has run.
            return true;
        }

        /// <summary>
        /// 設定コントロールの値をAmpから読み出す
        /// </summary>
        private void ReadBack_TraceCondition()
        {
            // チャネル選択情報をクリア
            this.tblChannelSelect.Rows.Clear();

            // 設定アプリケーションアドレスのデータテーブルで該当アドレスの
            // 設定アプリケーションアドレスを参照し、内容をチャネル選択テーブルにセット
            // サンプリング基本周期
            string str = string.Empty;
            // Filled by the overload that reads the decimals from the 020 row of tbl500.
            byte pointUnderLen = 0;
            str = this.ReadParameter("020", ref pointUnderLen);
            // If the base period cannot be read, it is marked unknown and the other reads still
            // run, so the channel table is filled.
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownSamplingBase = true;
            }
            else
            {
                // Only the base period is scaled by the point-under length of its tbl500 row. The
                // other codes are read with 0 decimal places.
                this.clsTraceInfo.SamplingStandard = Convert.ToDouble(ConvertUtil.ToNumber(str, pointUnderLen, false));
            }

            // トレースモード
            str = this.ReadParameter("010");
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownTraceMode = true;
            }
            else
            {
                this.clsTraceInfo.TraceModeHex = str;
            }

            // システムサンプリング周期
            str = this.ReadParameter("025");
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownSamplingCycle = true;
            }
            else
            {
                // Read with no decimals and as unsigned, then narrowed to UInt16.
                this.clsTraceInfo.SamplingCycle = Convert.ToUInt16(
                    ConvertUtil.ToNumber(str, 0, false));
            }

            // Branches on the trace mode just read at 010. If that read failed, TraceModeHex was
            // not updated, so the branch follows the mode clsTraceInfo already held.
            byte size = 0;
            if (this.clsTraceInfo.TraceMode.Equals(TraceMode.Buffering256P) ||
                this.clsTraceInfo.TraceMode.Equals(TraceMode.Buffering256Px2))
            {
                // Ch1
                size = this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_1);
                // The channels form pairs. When CH1 needs more than 4 bytes (size 8), CH2 is not
                // read and gets an empty, hidden row. Size is 0 when CH1's read failed, so CH2 is
                // still read in that case.
                if (size <= 4)
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_2);
                }
                else
                {
                    // Passing false adds an empty row for CH2 and hides it, without any axis
                    // request.
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_2, false);
                }

                // Ch3
                size = this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_3);
                // CH3 and CH4 pair the same way as CH1 and CH2.
                if (size <= 4)
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_4);
                }
                else
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_4, false);
                }

                // Ch5
                size = this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_5);
                // CH5 and CH6 pair the same way.
                if (size <= 4)
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_6);
                }
                else
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_6, false);
                }
            }
            else if (this.clsTraceInfo.TraceMode.Equals(TraceMode.Buffering512P) ||
                this.clsTraceInfo.TraceMode.Equals(TraceMode.Buffering512Px2))
            {
                // Ch1
                size = this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_1);
                if (size <= 4)
                {
                    // CH1 and CH2 pair as in the 256-point modes. CH3 is read on its own below.
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_2);
                }
                else
                {
                    this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_2, false);
                }

                // Ch3
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_3);

                // In the 4-channel modes CH4–CH6 are never read. They get empty rows and are
                // hidden, in line with the controls Set_CHInputPossible disables.
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_4, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_5, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_6, false);
            }
            else
            {
                // Any other mode reads only CH1 and stores CH2–CH6 as unused.
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_1);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_2, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_3, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_4, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_5, false);
                this.ReadAddressSelectParameterToAmpData(Channel.AnalogChannel_6, false);
            }
            // Digital channels are read in every mode. Their size result is always 0 and is
            // ignored.
            this.ReadAddressSelectParameterToAmpData(Channel.DigitalChannel_1);
            this.ReadAddressSelectParameterToAmpData(Channel.DigitalChannel_2);
            this.ReadAddressSelectParameterToAmpData(Channel.DigitalChannel_3);
            this.ReadAddressSelectParameterToAmpData(Channel.DigitalChannel_4);

            // トレースタイミング
            str = this.ReadParameter("070");
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownTriggerMode = true;
                // An unreadable trigger mode is treated as the default mode, so the trigger inputs
                // come up disabled when the values are shown again.
                this.clsTraceInfo.TriggerMode = TriggerMode.Auto;
            }
            else
            {
                this.clsTraceInfo.TriggerModeHex = str;
            }

            // チャネル
            str = this.ReadParameter("080"); 
            if (str.Length < 1)
            {
                // An unknown trigger channel keeps the channel held before, and the level read
                // below still runs for that channel.
                clsTraceInfo.IsUnknownTriggerCH = true;
            }
            else
            {
                // アドレスの取得
                this.clsTraceInfo.TriggerChHex = str;
            }

            // トリガCHから参照アドレスコードを取得
            if ((int)clsTraceInfo.TriggerCh <= 5)
            {
                // Only analog trigger channels, values up to 5, get here. A digital one, e.g. 128,
                // skips the 090 read and leaves the level neither read nor flagged.
                string address_code = "030";
                // Maps the trigger channel to its value code, the same codes GetCode returns for
                // KeyCode.Value.
                switch (clsTraceInfo.TriggerCh)
                {
                    case Channel.AnalogChannel_2:
                        address_code = "031";
                        break;
                    case Channel.AnalogChannel_3:
                        address_code = "032";
                        break;
                    case Channel.AnalogChannel_4:
                        address_code = "033";
                        break;
                    case Channel.AnalogChannel_5:
                        address_code = "034";
                        break;
                    case Channel.AnalogChannel_6:
                        address_code = "035";
                        break;
                }

                // 設定アプリケーションアドレスのデータテーブルでコードに該当するレコードを取得
                DataRow[] recs = this.tbl500.Select(SS06000FilterStr.Create_SetupAppliAddress("160", address_code));
                // The 090 read happens only when tbl500 has a row for that value code.
                if (recs.Length > 0)
                {
                    // トリガレベル
                    str = this.ReadParameter("090");
                    if (str.Length != 0)
                    {
                        // Needs the trigger channel's row, so the channel reads above must run
                        // before this. For an address selection, the row's PointUnderLen was
                        // stored as 0 and only the UINT types count as unsigned. For a list
                        // parameter, decimals and sign come from tbl400, where DataTypeCode "02"
                        // is unsigned.
                        DSTraceInfo.ChannelSelectRow channel = this.tblChannelSelect.SelectChannelSelectRow(
                            this.clsTraceInfo.TriggerCh);
                        // Defaults of no decimals and signed apply unless the channel's row says
                        // otherwise.
                        byte len = 0;
                        bool signedValue = true;
                        if (channel.Value.Equals("FF"))
                        {
                            len = Convert.ToByte(channel.PointUnderLen);

                            // The four unsigned address types, e.g. Byte2_OffSign, read the level
                            // as unsigned. Every other address type stays signed.
                            switch (Convert.ToByte(channel.DataType, 16))
                            {
                                case ((byte)BytesLength.Byte1_OffSign):
                                case ((byte)BytesLength.Byte2_OffSign):
                                case ((byte)BytesLength.Byte4_OffSign):
                                case ((byte)BytesLength.Byte8_OffSign):
                                    signedValue = false;
                                    break;
                            }
                        }
                        else
                        {
                            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow ctrlParam =
                                SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.tblExt400,
                                Convert.ToByte(channel.Value, 16));
                            len = Convert.ToByte(ctrlParam.PointUnderLen);

                            if (ctrlParam.DataTypeCode.Equals("02"))
                            {
                                signedValue = false;
                            }
                        }
                        // ConvertUtil.ToNumber converts the read text with len decimal places and
                        // the chosen sign into the stored level.
                        this.clsTraceInfo.TriggerLevel = ConvertUtil.ToNumber(str, len, signedValue);
                    }
                    else
                    {
                        // An empty read of 090 leaves the level marked unknown; Set_InputValues
                        // then shows the level input in error.
                        clsTraceInfo.IsUnknownTriggerLevel = true;
                    }
                }
            }

            // トリガースロープ
            str = this.ReadParameter("100");
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownTriggerSlope = true;
            }
            else
            {
                this.clsTraceInfo.TriggerSlopeHex = str;
            }
            // トリガーインデックス
            str = this.ReadParameter("110");
            if (str.Length < 1)
            {
                clsTraceInfo.IsUnknownTriggerIndex = true;
            }
            else
            {
                decimal value = ConvertUtil.ToNumber(str, 0, false);
                // The buffer point is stored as read, and TriggerIndex is derived from it below.
                this.clsTraceInfo.TriggerBufferPoint = (ushort)value;

                // 一致度 = (テーブル.トリガASPoint + 1) / バッファショットポイント
                int bp = this.clsTraceInfo.TraceMode.GetBufferingPoints();

                // Inverse of the write in Commit_TraceCondition, and it relies on the trace mode
                // read at 010 above. With 256 buffer points, a stored point of 127 gives floor(128
                // × 100 / 256) = 50 %. Writing that back gives ceil(256 × 0.50) − 1 = 127 again.
                this.clsTraceInfo.TriggerIndex = (int)Math.Floor((value + 1.0m) * 100.0m / bp);
            }
        }

        /// <summary>
        /// 指定されたコード値へデータを書込みます
        /// </summary>
        /// <param name="code">設定アプリケーションアドレスのアドレスとなるコード値</param>
        /// <param name="val">書き込む値</param>
        private bool WriteParameter(string code, string val)
        {
            // 対象レコードを取得する
            DataRow[] recs = this.tbl500.Select(
                SS06000FilterStr.Create_SetupAppliAddress("160", code));
            // API Wrapper のインスタンスを生成する
            RequestProcess process = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
            // 送信サービス文字列構築
            string serviceString = this.MakeWriteServiceCommand(recs[0], val);
            // A new request is made for each call, with the axis number text parsed as hex, and
            // the code must exist in tbl500. Only SUCCESS counts as written.
            process.SendService.Add(serviceString);
            // Send runs the request, and the result is read from process afterwards.
            this.Send(process);
            // Nothing is retried here. Commit_TraceCondition stops at the first false.
            return process.Result == CommunicationResult.Success ? true : false;
        }

        /// <summary>
        /// 書込み用の送信サービス文字列構築
        /// </summary>
        /// <param name="rec">設定アプリケーションアドレスのレコード</param>
        /// <param name="val">書き込む値</param>
        private string MakeWriteServiceCommand(DataRow rec, string val)
        {
            // アドレスの取得
            int address = (int)rec[this.tbl500.AddressColumn];
            // 設定するデータ長の取得
            byte len = Convert.ToByte(rec[this.tbl500.DataLenColumn]);

            //アドレスへのデータの書込
            return AddressParameterWriteService.CreateSendServiceString(address.ToString("X6"), len, val);
        }

        /// <summary>
        /// 指定されたチャネルのアドレスからデータ長を読み出し、
        /// そのサイズがAmpの処理データ内にある場合はアドレスのコードを使用して
        /// アドレスのデータをAmpから取得して、データ長、第1アドレスコード、第2アドレスコードを
        /// トレース条件(チャネル選択)テーブルに使用行データを保存します
        /// </summary>
        /// <param name="channel">チャネル</param>
        /// <returns>トレースパラメータの値が「FF」の場合は1ポイント(バイト)のデータサイズ、非表示の場合は0</returns>
        private byte ReadAddressSelectParameterToAmpData(Channel channel)
        {
            // The default overload treats the channel as in use and reads it from the axis.
            return this.ReadAddressSelectParameterToAmpData(channel, true);
        }

        /// <summary>
        /// 指定されたチャネルのアドレスからデータ長を読み出し、
        /// そのサイズがAmpの処理データ内にある場合はアドレスのコードを使用して
        /// アドレスのデータをAmpから取得して、データ長、第1アドレスコード、第2アドレスコードを
        /// トレース条件(チャネル選択)テーブルに使用行データを保存します
        /// </summary>
        /// <param name="channel">チャネル</param>
        /// <param name="isEffective">チャネルの有効性</param>
        /// <returns>トレースパラメータの値が「FF」の場合は1ポイント(バイト)のデータサイズ、非表示の場合は0</returns>
        private byte ReadAddressSelectParameterToAmpData(Channel channel, bool isEffective)
        {
            // Stays 0 for unused and digital channels, and also when the value read is empty.
            byte size = 0;

            // 有効性が無い場合は値なしで返す
            if (!isEffective)
            {
                // A channel not in use gets a row holding only its channel number and is hidden.
                // Its Value stays null, so Set_Parameter leaves that control's parameter as it is.
                DataRow row = tblChannelSelect.NewRow();
                // The channel number is stored as two hex digits, e.g. CH2 (1) → "01" and the
                // first digital channel (128) → "80".
                row[tblChannelSelect.ChannelColumn] = ((byte)channel).ToString("X2");
                tblChannelSelect.Rows.Add(row);

                // Trace情報(チャネル情報)のチャネル別行データの取得
                DSTraceInfo.ChannelInfoRow tbl_channel_info_row =
                    this.tblChannelInfo.SelectChannelInfoRow(channel);
                // (Flg)チャネル表示 OFF
                tbl_channel_info_row[tblChannelInfo.ChannelVisibleColumn] = false;

                return size;
            }

            // チャネルから参照アドレスコードを取得
            string addrValueCode = "030";
            string addrCode = "040";
            string dataCode = "050";
            switch (channel)
            {
                case Channel.AnalogChannel_2:
                    addrValueCode = "031";
                    addrCode = "041";
                    dataCode = "051";
                    break;
                case Channel.AnalogChannel_3:
                    addrValueCode = "032";
                    addrCode = "042";
                    dataCode = "052";
                    break;
                case Channel.AnalogChannel_4:
                    addrValueCode = "033";
                    addrCode = "043";
                    dataCode = "053";
                    break;
                case Channel.AnalogChannel_5:
                    addrValueCode = "034";
                    addrCode = "044";
                    dataCode = "054";
                    break;
                case Channel.AnalogChannel_6:
                    addrValueCode = "035";
                    addrCode = "045";
                    dataCode = "055";
                    break;
                // Digital channels continue the value and address codes after the analog ones, but
                // their third code comes from 060–063.
                case Channel.DigitalChannel_1:
                    addrValueCode = "036";
                    addrCode = "046";
                    dataCode = "060";
                    break;
                case Channel.DigitalChannel_2:
                    addrValueCode = "037";
                    addrCode = "047";
                    dataCode = "061";
                    break;
                case Channel.DigitalChannel_3:
                    addrValueCode = "038";
                    addrCode = "048";
                    dataCode = "062";
                    break;
                case Channel.DigitalChannel_4:
                    addrValueCode = "039";
                    addrCode = "049";
                    dataCode = "063";
                    break;
            }

            // アドレスパラメータ取得
            string str = ReadParameter(addrValueCode);

            // 使用フラグを確認
            DataRow rowChannelSelect = this.tblChannelSelect.NewRow();
            rowChannelSelect[tblChannelSelect.ChannelColumn] = ((byte)channel).ToString("X2");
            // An empty read also leaves Value null and size 0. Unlike the unused case, the
            // channel's visibility is not changed here.
            if (str.Length != 0)
            {
                // The value is stored as read: "FF" for an address selection, otherwise a list
                // value as hex text.
                rowChannelSelect[this.tblChannelSelect.ValueColumn] = str;

                // 使用フラグが「FF」の場合
                if (str.Equals("FF"))
                {
                    // Address and data type are two more axis reads. An empty read stores an empty
                    // text.
                    rowChannelSelect[this.tblChannelSelect.AddressColumn] = ReadParameter(addrCode);
                    rowChannelSelect[this.tblChannelSelect.DataTypeColumn] = ReadParameter(dataCode);
                    // Address selections are stored with no decimal places. A list parameter keeps
                    // DBNull in these columns and takes its decimals from tbl400 instead.
                    rowChannelSelect[this.tblChannelSelect.PointUnderLenColumn] = 0;

                    // アナログCHの場合はデータタイプからサイズを求める
                    if (channel < Channel.DigitalChannel_1)
                    {
                        // Only analog channels report a size, which ReadBack_TraceCondition uses
                        // to decide whether the next channel of the pair is read. Any type code
                        // not listed counts as 8 bytes.
                        switch (Convert.ToByte((string)rowChannelSelect[this.tblChannelSelect.DataTypeColumn], 16))
                        {
                            // The size comes from the data type, e.g. Byte4_OnSign gives 4, which
                            // lets the caller still read the partner channel.
                            case ((byte)BytesLength.Byte1_OnSign):
                            case ((byte)BytesLength.Byte1_OffSign):
                                size = 1;
                                break;
                            case ((byte)BytesLength.Byte2_OnSign):
                            case ((byte)BytesLength.Byte2_OffSign):
                                size = 2;
                                break;
                            case ((byte)BytesLength.Byte4_OnSign):
                            case ((byte)BytesLength.Byte4_OffSign):
                                size = 4;
                                break;
                            default:
                                size = 8;
                                break;
                        }
                    }
                }
                // 使用フラグが「FF」以外の場合
                else
                {
                    rowChannelSelect[this.tblChannelSelect.AddressColumn] = System.DBNull.Value;
                    rowChannelSelect[this.tblChannelSelect.DataTypeColumn] = System.DBNull.Value;
                    rowChannelSelect[this.tblChannelSelect.PointUnderLenColumn] = System.DBNull.Value;

                    // For a list parameter the size is the DataLen of its tbl400 row. Digital
                    // channels always return 0.
                    if (channel <= Channel.AnalogChannel_6)
                    {
                        // The value text is parsed as hex to find its tblExt400 row.
                        DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow ctrlParam =
                            SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(
                                this.tblExt400, Convert.ToByte(str, 16));
                        // Example: a list value whose row has DataLen 8 returns 8, so
                        // ReadBack_TraceCondition hides the partner channel without reading it.
                        size = (byte)ctrlParam.DataLen;
                    }
                }
            }

            // 新しい行を追加する
            this.tblChannelSelect.Rows.Add(rowChannelSelect);

            return size;
        }

        /// <summary>
        /// 指定されたコード値からAmpのデータを読み出す
        /// </summary>
        /// <param name="code">設定アプリケーションアドレスのアドレスとなるコード値</param>
        /// <returns>コード値からAmpのデータ</returns>
        private string ReadParameter(string code)
        {
            // This caller needs no tbl500 row, so the row goes to a local that is thrown away.
            DataRow rec = null;
            return this.ReadParameter(code, ref rec);
        }

        /// <summary>
        /// 指定されたコード値からAmpのデータを読み出す
        /// </summary>
        /// <param name="code">設定アプリケーションアドレスのアドレスとなるコード値</param>
        /// <param name="point_under_len">point_under_lenの値</param>
        /// <returns>コード値からAmpのデータ</returns>
        private string ReadParameter(string code, ref byte point_under_len)
        {
            DataRow rec = null;
            string ret = this.ReadParameter(code, ref rec);
            // The decimals come from the same tbl500 row that was used for the read.
            point_under_len = Convert.ToByte(rec[this.tbl500.PointUnderLenColumn]);
            return ret;
        }

        /// <summary>
        /// 指定されたコード値からAmpのデータを読み出し
        /// 設定アプリケーションアドレスのレコードを引数に格納する
        /// </summary>
        /// <param name="code">設定アプリケーションアドレスのアドレスとなるコード値</param>
        /// <param name="rec">設定アプリケーションアドレスのレコード</param>
        /// <returns>コード値からAmpのデータ</returns>
        private string ReadParameter(string code, ref DataRow rec)
        {
            // 対象レコードを取得する
            DataRow[] recs = this.tbl500.Select(
                SS06000FilterStr.Create_SetupAppliAddress("160", code));
            // データの値域チェック
            if (recs.Length < 1)
            {
                // A code missing from tbl500 reads as empty text, the same as a failed request.
                // Callers treat empty as unknown.
                return string.Empty;
            }

            // 引数に格納する
            rec = recs[0];

            // APIWrapperのインスタンスを生成
            RequestProcess process = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
            // 送信サービス文字列構築
            string serviceString = this.MakeReadServiceCommand(recs[0]);
            // One service goes into each request, so ReceiveData reads index 0 of both the send
            // and receive lists.
            process.SendService.Add(serviceString);
            this.Send(process);
            return process.Result == CommunicationResult.Success ?
                this.ReceiveData(process.SendService[0], process.RecvService[0]) : string.Empty;
        }

        /// <summary>
        /// 読込み用の送信サービス文字列構築を行います
        /// </summary>
        /// <param name="rec">設定アプリケーションアドレスのレコード</param>
        /// <returns>送信サービス文字列</returns>
        private string MakeReadServiceCommand(DataRow rec)
        {
            // アドレスの取得
            int address = (int)rec[this.tbl500.AddressColumn];
            // データ長MAXの取得
            byte dataLen = Convert.ToByte(rec[this.tbl500.DataLenColumn]);
            // Requests one item of the row's data length, so only the first reply is used.
            byte cnt = 1;

            // アドレスの読み込み
            return AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), dataLen, cnt);
        }

        /// <summary>
        /// Axisの戻り値を三要素に分けて必要な値を返却する
        /// </summary>
        /// <param name="sendCmd">送信コマンド</param>
        /// <param name="recvData">Axisより取得したデータ</param>
        /// <returns>Axisの戻り値から取得したデータ</returns>
        private string ReceiveData(string sendCmd, string recvData)
        {
            // 送信コマンドから送信データ1にアドレス、データ長を取得
            byte sendDataSize;
            // The data length is taken back from the third field of the sent command (hex) and
            // used to split the reply.
            string[] sendCmdArr = AddressParameterReadService.ParseSendData(sendCmd);

            // データ長の取得
            sendDataSize = byte.Parse(sendCmdArr[2], System.Globalization.NumberStyles.HexNumber);

            // Axisからデータを取得
            string[] recDataArray = AddressParameterReadService.ParseRecieveData(sendDataSize, recvData);

            // Element 1 of the split reply is the value.
            return recDataArray[1];
        }

        /// <summary>
        /// チャネルコントロールで設定が変更された事を受けて、トリガレベルの設定と入力制限を行う
        /// </summary>
        /// <param name="ctrl">設定変更を送出したコントロール</param>
        private void Changed_AnalogParameter_TriggerCH(Control ctrl)
        {
            // トレースタイミングが選択されていない場合は処理終了
            if (this.cmbTriggerMode.SelectedValue == null)
                return;

            // デジタルCHの場合はトリガレベルを入力不可にする
            if (ctrl is CtrlDigitalSetting)
            {
                // Digital channels have no level. The input is disabled, unit and limits are
                // cleared, and the analog pairing is not touched.
                this.dhiTriggerLevel.Enabled = false;
                this.lblUnit.Text = string.Empty;
                this.lblLimit.Text = string.Empty;
                return;
            }

            // デフォルトモード以外の場合はトリガレベルを入力可能にする
            if (!this.cmbTriggerMode.SelectedValue.Equals(((byte)TriggerMode.Auto).ToString("X2")))
            {
                // Disabling in the default mode is left to cmbTriggerMode_SelectedValueChanged.
                // Here the input is only enabled.
                this.dhiTriggerLevel.Enabled = true;
            }

            // The locals start with no decimals, no unit and a zero range, and are replaced below
            // depending on the selection.
            ChannelParam param = ((IParameterSettings)ctrl).Parameter;
            Channel channel = ((IChannelSettings)ctrl).CH;
            bool isEnabled = true;
            DataType dataType;
            int decimalPlaces = 0;
            string unit = string.Empty;
            decimal limitUpper = 0;
            decimal limitLower = 0;
            decimal standardValue = 0;

            // 一覧のパラメータが選択されている場合
            if (!"FF".Equals(param.Value))
            {
                // 空の場合は処理無し
                if (string.IsNullOrEmpty(param.Value))
                {
                    // An empty or null Value means no parameter has been chosen yet. Nothing changes,
                    // including the next channel's state.
                    return;
                }

                // アナログチャネルの情報を取得
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow rec =
                    SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(
                        this.tblExt400, Convert.ToByte(param.Value, 16));
                // An 8-byte parameter disables the next channel of the pair through
                // Set_AnalogCH_Enabled.
                if (rec.DataLen >= 8)
                {
                    // 8バイトデータは次のチャネルを入力不可状態に設定
                    isEnabled = false;
                }

                bool signedValue = true;
                // DataTypeCode "02" and "04" are unsigned and every other code is signed. A
                // DataLen other than 1, 2 or 4 is treated as 64-bit.
                if (rec.DataTypeCode.Equals("02") ||
                    rec.DataTypeCode.Equals("04"))
                {
                    signedValue = false;
                }

                // 小数点位置未満の桁数
                decimalPlaces = rec.PointUnderLen;

                // データ長と符号からデータタイプを決定する
                switch (rec.DataLen)
                {
                    // Example: a list row with DataLen 2 and DataTypeCode "02" gives UShort.
                    case 1:
                        dataType = signedValue ?
                            DataType.SByte : DataType.Byte;
                        break;
                    case 2:
                        dataType = signedValue ?
                            DataType.Short : DataType.UShort;
                        break;
                    case 4:
                        // Example: DataLen 4 with a signed code gives Int, the same type the
                        // designer sets for the level.
                        dataType = signedValue ?
                            DataType.Int : DataType.UInt;
                        break;
                    default:
                        dataType = signedValue ?
                            DataType.Long : DataType.ULong;
                        break;
                }

                // 単位、上限値、下限値、標準値の取得
                unit = rec.Unit;
                // Range and standard value come from the list row, but they reach the level input
                // only when this control is the trigger channel.
                limitUpper = rec.LimitUpper;
                limitLower = rec.LimitLower;
                standardValue = rec.StandardValue;
            }
            // アドレスが選択されている場合
            else
            {
                // 8バイトデータの場合は次のチャネルを入力不可状態に設定
                if (SS06000Util.Is8byteData(param.DataType))
                {
                    isEnabled = false;
                }

                // 小数点位置未満の桁数
                decimalPlaces = param.PointUnderLen;

                // コントロールにパラメータをセットする
                switch (Convert.ToByte(param.DataType, 16))
                {
                    // Each address type maps to the input's matching integer type. Byte8_OffSign
                    // and Byte8_Double are not listed and so reach the default.
                    case ((byte)BytesLength.Byte1_OnSign):
                        dataType = DataType.SByte;
                        break;
                    case ((byte)BytesLength.Byte1_OffSign):
                        dataType = DataType.Byte;
                        break;
                    case ((byte)BytesLength.Byte2_OnSign):
                        dataType = DataType.Short;
                        break;
                    case ((byte)BytesLength.Byte2_OffSign):
                        dataType = DataType.UShort;
                        break;
                    case ((byte)BytesLength.Byte4_OnSign):
                        dataType = DataType.Int;
                        break;
                    case ((byte)BytesLength.Byte4_OffSign):
                        dataType = DataType.UInt;
                        break;
                    case ((byte)BytesLength.Byte8_OnSign):
                        dataType = DataType.Long;
                        break;
                    case ((byte)BytesLength.Byte4_Float):
                        // A FLOAT address gives the level input type UINT32; any unlisted code
                        // gives UINT64.
                        dataType = DataType.UInt;
                        break;
                    default:
                        dataType = DataType.ULong;
                        break;
                }

                // トリガレベルの単位をクリアする
                unit = string.Empty;
            }

            // トリガレベル値のコントロールのパラメータをセットする
            if (((IChannelSettings)ctrl).IsTriggerCH)
            {
                // Range and default value are applied only for a list parameter on the trigger
                // channel. An address selection keeps the previous limits and value.
                this.dhiTriggerLevel.DataType = dataType;
                this.dhiTriggerLevel.DecimalPlaces = decimalPlaces;
                if (!param.Value.Equals("FF"))
                {
                    this.dhiTriggerLevel.MaxValue = limitUpper;
                    this.dhiTriggerLevel.MinValue = limitLower;
                    this.dhiTriggerLevel.Value = standardValue;
                }

                // 単位を表示
                this.lblUnit.Text = unit;
                // 上限値と下限値を表示
                this.lblLimit.Text = string.Format("({0} - {1})",
                    this.dhiTriggerLevel.MinValue, this.dhiTriggerLevel.MaxValue);
            }

            // 連動してアナログチャネルの選択を行い、入力制限処理を行う
            this.Set_AnalogCH_Enabled(channel, isEnabled);

            // 取得したパラメータにDefaultのトリガCH情報が無い場合はCH1をDefaultトリガCHに設定する
            this.Set_Default_TriggerCH();
        }

        /// <summary>
        /// Keyから物理アドレスを返却する
        /// </summary>
        /// <param name="ch">Channel</param>
        /// <param name="key">シート</param>
        /// <returns>Keyから物理アドレス</returns>
        private string GetCode(Channel ch, KeyCode key)
        {
            // Must match the codes in ReadAddressSelectParameterToAmpData. DataType and BitIndex
            // both map to the third code. Any channel not listed gets the CH04 codes.
            switch (ch)
            {
                // Each analog channel has a fixed set: the value code 03x, the address code 04x
                // and the third code 05x, e.g. CH3 → "032", "042", "052".
                case Channel.AnalogChannel_1:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "030";
                        case KeyCode.Address:
                            return "040";
                        default:
                            return "050";
                    }
                case Channel.AnalogChannel_2:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "031";
                        case KeyCode.Address:
                            return "041";
                        default:
                            return "051";
                    }
                case Channel.AnalogChannel_3:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "032";
                        case KeyCode.Address:
                            return "042";
                        default:
                            return "052";
                    }
                case Channel.AnalogChannel_4:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "033";
                        case KeyCode.Address:
                            return "043";
                        default:
                            return "053";
                    }
                case Channel.AnalogChannel_5:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "034";
                        case KeyCode.Address:
                            return "044";
                        default:
                            return "054";
                    }
                case Channel.AnalogChannel_6:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "035";
                        case KeyCode.Address:
                            return "045";
                        default:
                            return "055";
                    }
                // Digital channels continue the 03x and 04x codes but take their third code from
                // 06x, e.g. the second digital channel → "037", "047", "061".
                case Channel.DigitalChannel_1:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "036";
                        case KeyCode.Address:
                            return "046";
                        default:
                            return "060";
                    }
                case Channel.DigitalChannel_2:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "037";
                        case KeyCode.Address:
                            return "047";
                        default:
                            return "061";
                    }
                case Channel.DigitalChannel_3:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "038";
                        case KeyCode.Address:
                            return "048";
                        default:
                            return "062";
                    }
                default:
                    switch (key)
                    {
                        case KeyCode.Value:
                            return "039";
                        case KeyCode.Address:
                            return "049";
                        default:
                            return "063";
                    }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose. The channel controls
            // are child controls of the form and are handled by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannelSetting));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.numTriggerIndex = new ExtUnknownNumberBox();
            this.cmbTriggerMode = new ExtUnknownDropDownList();
            this.dsChannelSettings = new System.Data.DataSet();
            this.tblTraceMode = new System.Data.DataTable();
            this.colTraceModeVal = new System.Data.DataColumn();
            this.colTraceModeText = new System.Data.DataColumn();
            this.tblTriggerMode = new System.Data.DataTable();
            this.colTriggerModeVal = new System.Data.DataColumn();
            this.colTriggerModeText = new System.Data.DataColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLimit = new System.Windows.Forms.Label();
            this.dhiTriggerLevel = new ExtDecimalHexaInput();
            this.rdoTriggerUpDown = new System.Windows.Forms.RadioButton();
            this.rdoTriggerDown = new System.Windows.Forms.RadioButton();
            this.rdoTriggerUp = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.grpTraceMain = new System.Windows.Forms.GroupBox();
            this.txtSamplingCycle = new System.Windows.Forms.TextBox();
            this.numSamplingCycle = new ExtUnknownNumberBox();
            this.cmbTraceMode = new ExtUnknownDropDownList();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSamplingCycle_Standard = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.txtTracePossibleTime = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.grpDigitalCH = new System.Windows.Forms.GroupBox();
            this.grpAnalogCH = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.grpTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChannelSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTraceMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTriggerMode)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpTraceMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplingCycle)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpAnalogCH.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grpTrigger);
            this.pnlLeft.Controls.Add(this.grpTraceMain);
            this.pnlLeft.Controls.Add(this.panel2);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // grpTrigger
            // 
            this.grpTrigger.Controls.Add(this.numTriggerIndex);
            this.grpTrigger.Controls.Add(this.cmbTriggerMode);
            this.grpTrigger.Controls.Add(this.panel1);
            this.grpTrigger.Controls.Add(this.dhiTriggerLevel);
            this.grpTrigger.Controls.Add(this.rdoTriggerUpDown);
            this.grpTrigger.Controls.Add(this.rdoTriggerDown);
            this.grpTrigger.Controls.Add(this.rdoTriggerUp);
            this.grpTrigger.Controls.Add(this.label7);
            this.grpTrigger.Controls.Add(this.lblUnit);
            this.grpTrigger.Controls.Add(this.label10);
            this.grpTrigger.Controls.Add(this.label62);
            this.grpTrigger.Controls.Add(this.label4);
            this.grpTrigger.Controls.Add(this.label5);
            this.grpTrigger.Controls.Add(this.label6);
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // numTriggerIndex
            // 
            this.numTriggerIndex.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.numTriggerIndex, "numTriggerIndex");
            this.numTriggerIndex.IsError = false;
            this.numTriggerIndex.Name = "numTriggerIndex";
            this.numTriggerIndex.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // cmbTriggerMode
            // 
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbTriggerMode.DataSource = this.tblTriggerMode;
            this.cmbTriggerMode.DisplayMember = "text";
            this.cmbTriggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerMode.FormattingEnabled = true;
            this.cmbTriggerMode.IsError = false;
            resources.ApplyResources(this.cmbTriggerMode, "cmbTriggerMode");
            this.cmbTriggerMode.Name = "cmbTriggerMode";
            this.cmbTriggerMode.ValueMember = "val";
            this.cmbTriggerMode.SelectedValueChanged += new System.EventHandler(this.cmbTriggerMode_SelectedValueChanged);
            // 
            // dsChannelSettings
            // 
            this.dsChannelSettings.DataSetName = "NewDataSet";
            this.dsChannelSettings.Tables.AddRange(new System.Data.DataTable[] {
            this.tblTraceMode,
            this.tblTriggerMode});
            // 
            // tblTraceMode
            // 
            this.tblTraceMode.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTraceModeVal,
            this.colTraceModeText});
            this.tblTraceMode.TableName = "tblTraceMode";
            // 
            // colTraceModeVal
            // 
            this.colTraceModeVal.ColumnName = "val";
            // 
            // colTraceModeText
            // 
            this.colTraceModeText.ColumnName = "text";
            // 
            // tblTriggerMode
            // 
            this.tblTriggerMode.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTriggerModeVal,
            this.colTriggerModeText});
            this.tblTriggerMode.TableName = "tblTriggerMode";
            // 
            // colTriggerModeVal
            // 
            this.colTriggerModeVal.ColumnName = "val";
            // 
            // colTriggerModeText
            // 
            this.colTriggerModeText.ColumnName = "text";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblLimit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblLimit
            // 
            resources.ApplyResources(this.lblLimit, "lblLimit");
            this.lblLimit.Name = "lblLimit";
            // 
            // dhiTriggerLevel
            // 
            this.dhiTriggerLevel.AllowsReadOnlyUpDown = false;
            this.dhiTriggerLevel.BackColor = System.Drawing.SystemColors.Window;
            this.dhiTriggerLevel.DataType = DataType.Int;
            this.dhiTriggerLevel.DecimalPlaces = 2;
            this.dhiTriggerLevel.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiTriggerLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dhiTriggerLevel.HexaZeroPadding = true;
            this.dhiTriggerLevel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.dhiTriggerLevel.InputBackColor = System.Drawing.SystemColors.Window;
            this.dhiTriggerLevel.IsError = false;
            resources.ApplyResources(this.dhiTriggerLevel, "dhiTriggerLevel");
            this.dhiTriggerLevel.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            131072});
            this.dhiTriggerLevel.MaxValueHex = "7FFFFFFF";
            this.dhiTriggerLevel.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147352576});
            this.dhiTriggerLevel.MinValueHex = "80000000";
            this.dhiTriggerLevel.Name = "dhiTriggerLevel";
            this.dhiTriggerLevel.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiTriggerLevel.ReadOnly = false;
            this.dhiTriggerLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiTriggerLevel.TextX = "00000000";
            this.dhiTriggerLevel.ThousandsSeparator = false;
            this.dhiTriggerLevel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // rdoTriggerUpDown
            // 
            resources.ApplyResources(this.rdoTriggerUpDown, "rdoTriggerUpDown");
            this.rdoTriggerUpDown.Name = "rdoTriggerUpDown";
            this.rdoTriggerUpDown.TabStop = true;
            this.rdoTriggerUpDown.UseVisualStyleBackColor = true;
            // 
            // rdoTriggerDown
            // 
            resources.ApplyResources(this.rdoTriggerDown, "rdoTriggerDown");
            this.rdoTriggerDown.Name = "rdoTriggerDown";
            this.rdoTriggerDown.TabStop = true;
            this.rdoTriggerDown.UseVisualStyleBackColor = true;
            // 
            // rdoTriggerUp
            // 
            resources.ApplyResources(this.rdoTriggerUp, "rdoTriggerUp");
            this.rdoTriggerUp.Name = "rdoTriggerUp";
            this.rdoTriggerUp.TabStop = true;
            this.rdoTriggerUp.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // grpTraceMain
            // 
            this.grpTraceMain.Controls.Add(this.txtSamplingCycle);
            this.grpTraceMain.Controls.Add(this.numSamplingCycle);
            this.grpTraceMain.Controls.Add(this.cmbTraceMode);
            this.grpTraceMain.Controls.Add(this.label2);
            this.grpTraceMain.Controls.Add(this.lblSamplingCycle_Standard);
            this.grpTraceMain.Controls.Add(this.label74);
            this.grpTraceMain.Controls.Add(this.txtTracePossibleTime);
            this.grpTraceMain.Controls.Add(this.label61);
            this.grpTraceMain.Controls.Add(this.label58);
            this.grpTraceMain.Controls.Add(this.label9);
            this.grpTraceMain.Controls.Add(this.label3);
            this.grpTraceMain.Controls.Add(this.label11);
            resources.ApplyResources(this.grpTraceMain, "grpTraceMain");
            this.grpTraceMain.Name = "grpTraceMain";
            this.grpTraceMain.TabStop = false;
            // 
            // txtSamplingCycle
            // 
            resources.ApplyResources(this.txtSamplingCycle, "txtSamplingCycle");
            this.txtSamplingCycle.Name = "txtSamplingCycle";
            this.txtSamplingCycle.ReadOnly = true;
            // 
            // numSamplingCycle
            // 
            this.numSamplingCycle.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.numSamplingCycle, "numSamplingCycle");
            this.numSamplingCycle.IsError = false;
            this.numSamplingCycle.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSamplingCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSamplingCycle.Name = "numSamplingCycle";
            this.numSamplingCycle.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSamplingCycle.TextChanged += new System.EventHandler(this.numSamplingCycle_TextChanged);
            // 
            // cmbTraceMode
            // 
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbTraceMode.DataSource = this.tblTraceMode;
            this.cmbTraceMode.DisplayMember = "text";
            this.cmbTraceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTraceMode.FormattingEnabled = true;
            this.cmbTraceMode.IsError = false;
            resources.ApplyResources(this.cmbTraceMode, "cmbTraceMode");
            this.cmbTraceMode.Name = "cmbTraceMode";
            this.cmbTraceMode.ValueMember = "val";
            this.cmbTraceMode.SelectedIndexChanged += new System.EventHandler(this.cmbTraceMode_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblSamplingCycle_Standard
            // 
            resources.ApplyResources(this.lblSamplingCycle_Standard, "lblSamplingCycle_Standard");
            this.lblSamplingCycle_Standard.Name = "lblSamplingCycle_Standard";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // txtTracePossibleTime
            // 
            this.txtTracePossibleTime.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtTracePossibleTime, "txtTracePossibleTime");
            this.txtTracePossibleTime.Name = "txtTracePossibleTime";
            this.txtTracePossibleTime.ReadOnly = true;
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOpen);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // grpDigitalCH
            // 
            resources.ApplyResources(this.grpDigitalCH, "grpDigitalCH");
            this.grpDigitalCH.Name = "grpDigitalCH";
            this.grpDigitalCH.TabStop = false;
            // 
            // grpAnalogCH
            // 
            this.grpAnalogCH.Controls.Add(this.label8);
            resources.ApplyResources(this.grpAnalogCH, "grpAnalogCH");
            this.grpAnalogCH.Name = "grpAnalogCH";
            this.grpAnalogCH.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // FrmChannelSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDigitalCH);
            this.Controls.Add(this.grpAnalogCH);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmChannelSetting_Load);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.grpAnalogCH, 0);
            this.Controls.SetChildIndex(this.grpDigitalCH, 0);
            this.pnlBase.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTriggerIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsChannelSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTraceMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTriggerMode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpTraceMain.ResumeLayout(false);
            this.grpTraceMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSamplingCycle)).EndInit();
            this.panel2.ResumeLayout(false);
            this.grpAnalogCH.ResumeLayout(false);
            this.grpAnalogCH.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
