/*
 * Drives the scroll trace channel-setting dialog. It builds three analog and three digital channel
 * controls, fills them from the trace info and channel-select table it was given, validates the
 * user's choices, and writes them to each axis's amplifier through address-parameter write
 * services. On load, the controls are built first. Saved axes whose amplifier ID no longer matches
 * the project are then reset through the same axis-change handler the controls raise, and only
 * then are the values shown. Shared state is the axis-info and channel-select tables plus
 * clsRefTables, which the axis-change handler keeps in step. On OK, every channel's codes are
 * written to every listed axis before the tables are updated; if a write fails, the setup is read
 * back from the amplifiers and redisplayed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel.Design;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using static CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.Ctrl;

namespace CalvaVik.SetupSystem.SS06200.Dialog
{
    /// <summary>
    /// 波形取込条件(オシロ)
    /// </summary>
    public partial class FrmChannelSetting : FrmSS00101
    {
        #region 変数宣言

        /// <summary>
        /// Trace settings passed in by the caller; Commit_TraceCondition writes the sampling cycle
        /// into this same object, so the caller sees the change without any copy being returned.
        /// </summary>
        private ClsTraceInfo clsTraceInfo;  // トレース情報

        /// <summary>
        /// These three tables are the caller's own DataTable objects held by reference; this form
        /// adds, deletes and rewrites their rows in place.
        /// </summary>
        private AxisInfoDataTable tblAxisInfo;					// 軸情報
        private ChannelSelectDataTable tblChannelSelect;        // チャネル選択
        private ChannelInfoDataTable tblChannelInfo;            // チャネル付帯情報

        /// <summary>
        /// Per-axis cache of lookup tables (TBL500, extended TBL121, TBL400) keyed by axis number.
        /// The axis-change handler adds and removes entries, and Init_Controls, Set_Parameter and
        /// that handler read their tables through it.
        /// </summary>
        private ClsReferenceTables clsRefTables;				// 軸情報テーブル参照クラス

        /// <summary> アナログのコントロール </summary>
        private CtrlAnalogSetting[] ctlAnalog = new CtrlAnalogSetting[3];
        /// <summary> デジタルのコントロール </summary>
        private CtrlDigitalSetting[] ctlDigital = new CtrlDigitalSetting[3];

        #endregion

        #region フォーム

        /// <summary>
        /// スクロール-トレース関連-チャネルの設定
        /// </summary>
        /// <param name="cls_trace_info">トレース情報</param>
        /// <param name="table_axis_info">軸情報</param>
        /// <param name="table_channel_select">チャネル選択</param>
        /// <param name="table_channel_info">チャネル付帯情報</param>
        /// <param name="tables">軸情報テーブル参照クラス</param>
        public FrmChannelSetting(ClsTraceInfo cls_trace_info
                                , AxisInfoDataTable table_axis_info
                                , ChannelSelectDataTable table_channel_select, ChannelInfoDataTable table_channel_info
                                , ClsReferenceTables tables)
        {
            InitializeComponent();

            // Only references are stored here; the channel controls are built and filled later in
            // the Load handler.
            this.clsTraceInfo = cls_trace_info;

            this.tblAxisInfo = table_axis_info;
            this.tblChannelSelect = table_channel_select;
            this.tblChannelInfo = table_channel_info;

            this.clsRefTables = tables;
        }

        /// <summary>
        /// フォームロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScrollChannelSetting_Load(object sender, EventArgs e)
        {
            // コントロール初期化
            this.Init_Controls();

            // Must run between building and filling the controls. It indexes ctlAnalog and
            // ctlDigital, so they must exist, and any axis it resets has to be reloaded before
            // Set_InputValues shows the values.
            this.CheckAxisChanged();

            // 値設定処理
            this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
        }

        /// <summary>
        /// D-04 Rev.2.00
        /// プロジェクト作成後、軸名が変更された場合、
        /// 波形取込条件は保存時もしくは波形取込条件の設定画面オープン時の
        /// サーボの軸名を保持します。
        /// </summary>
        private void CheckAxisChanged()
        {
            // Set once any saved axis is reset, so the warning appears a single time however many
            // axes changed.
            bool changed = false;

            // Select() with no filter returns an array snapshot, so deleting rows inside the loop
            // does not disturb the iteration.
            AxisInfoRow[] r = (AxisInfoRow[])this.tblAxisInfo.Select();
            foreach (AxisInfoRow row in r)
            {
                // A saved axis whose amplifier ID differs from the one the project now reports for
                // that axis number is treated as changed.
                if (!this.ProjectManager.AxisInfo[row.AxisNo].AmpId.Equals(row.AmpID))
                {
                    // サーボアンプの形式が違う場合は軸情報を削除
                    changed = true;

                    // Channel selections using this axis are collected before its row is deleted;
                    // the filter compares the AxisNo column against the axis number as a quoted
                    // string.
                    ChannelSelectRow[] chs = (ChannelSelectRow[])this.tblChannelSelect.Select(this.tblChannelSelect.AxisNoColumn.ColumnName + "='" + row.AxisNo + "'");
                    row.Delete();
                    foreach (ChannelSelectRow ch in chs)
                    {
                        UserControl ctrl = null;
                        // The channel column holds the channel number as hex text; for example
                        // "81" parses to 129, which maps to index 1 in ctlDigital.
                        Channel channel = (Channel)(byte.Parse(ch.Channel, System.Globalization.NumberStyles.HexNumber));
                        // Analog channels are 0 to 2 and index ctlAnalog directly; digital
                        // channels start at 128, so 128 is subtracted to index ctlDigital.
                        if (channel < Channel.DigitalChannel_1)
                        {
                            ctrl = this.ctlAnalog[(byte)channel];
                        }
                        else
                        {
                            ctrl = this.ctlDigital[(byte)channel - 128];
                        }
                        // Passing the same axis as old and new makes the handler run its usual
                        // cleanup and re-add steps for that axis, then reload the control's lookup
                        // tables from the project's current amplifier data.
                        this.Ctrl_Channel_AxisChanged(ctrl, new AxisChangedEventArgs(ch.AxisNo, ch.AxisNo, channel));
                    }
                }
            }

            if (changed)
            {
                // メッセージ「トレース関連が保存時点とは違うサーボアンプの軸が割付られていましたので、波形取込条件は初期状態に戻りました。」
                MessageManager.Show("MSG_06200_W100", this.Text);
            }
        }
        /// <summary>
        /// 開くボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // ファイル名の取得
            string path = string.Empty;
            // The dialog only accepts an existing path and file; cancelling returns with the form
            // untouched.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckPathExists = true;
                dialog.CheckFileExists = true;
                dialog.Filter = "CSV(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                path = dialog.FileName;
            }

            // トレース関連情報格納
            ClsTraceInfo scrollFileData = new ClsTraceInfo();
            // The file is read into fresh objects, so a rejected file never touches the form's own
            // trace info or tables.
            AxisInfoDataTable scrollFileAxisInfo = new AxisInfoDataTable();
            ChannelSelectDataTable scrollFileChannelSelect = new ChannelSelectDataTable();
            using (TraceFileManager s = new TraceFileManager())
            {
                try
                {
                    // マウスカーソルを砂時計表示
                    this.Cursor = Cursors.WaitCursor;

                    s.Open(path, ApplicationSettingsManager.Instance.ApplicationEncoding, true);

                    // ファイルよりトレース情報の読み出し
                    s.ReadFileInfo(scrollFileData, scrollFileAxisInfo, scrollFileChannelSelect, false);
               
                    // ファイルより読み出したの軸情報
                    foreach (AxisInfoRow ar in scrollFileAxisInfo)
                    {                        
                        // Every axis in the file must be connected, not a special amplifier, and
                        // support drive scroll, and its first four amplifier-ID characters must
                        // match the project's axis. The first axis that fails stops the load with
                        // a warning. Substring(0, 4) needs both IDs to be at least four characters
                        // long.
                        if (!this.ProjectManager.AxisInfo[ar.AxisNo].IsConnected ||
                            this.ProjectManager.AxisInfo[ar.AxisNo].IsSpecialAmp ||
                            !this.ProjectManager.AxisInfo[ar.AxisNo].SupportFunctionStatus.DriveScroll ||
                            !ar.AmpID.Substring(0, 4).Equals(this.ProjectManager.AxisInfo[ar.AxisNo].AmpId.Substring(0, 4)))
                        {
                            MessageManager.Show("MSG_W502", this.Text);
                            return;
                        }
                    }
                }
                catch (SetupApplicationException ex)
                {
                    // Returning from inside try still runs finally, so the cursor is restored on
                    // every exit path.
                    LogManager.WriteErrorLog(ex);
                    //メッセージ「指定されたファイルは、クレードルまたはアプリケーションのデータファイルではありません。」
                    MessageManager.Show(ex.Message, this.Text, MessageManager.MessageType.Error);
                    return;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W030", this.Text);
                    return;
                }
                finally
                {
                    // マウスカーソルを戻す
                    this.Cursor = Cursors.Default;
                }
            }
            // Only the sampling cycle and channel selections from the file are applied; the file's
            // axis table is used only for the check above.
            this.Set_InputValues(scrollFileData, scrollFileChannelSelect);
        }

        #endregion

        #region コントロールのイベント

        /// <summary>
        /// 取込周期の値が変更された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numSamplingCycle_TextChanged(object sender, EventArgs e)
        {
            // 値が変わったので再度チェック
            if (this.numSamplingCycle.Text.Trim().Length < 1)
            {
                //推定取込時間をクリア
                txtTracePossibleTime.Text = string.Empty;
                return;
            }
            // Any non-empty text recomputes the estimate; text that does not convert to a number
            // ends up as an empty display through the catch in Set_TracePossibleTime.
            this.Set_TracePossibleTime();
        }
        /// <summary>
        /// チャネルのパラメータが変更された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_Channel_ParameterChanged(object sender, EventArgs e)
        {
            // Only analog changes matter here because only analog channels pair up for 8-byte
            // data; Init_Controls subscribes this event on analog controls only.
            if (sender is CtrlDigitalSetting)
            {
                return;
            }

            IParameterSettings s = (IParameterSettings)sender;
            ChannelParam param = s.Parameter;
            // Nothing is done until both an axis and a selection value exist.
            if (param.AxisNo == null || param.AxisNo.Length == 0)
            {
                return;
            }
            if (param.Value.Length == 0)
            {
                return;
            }

            // The channel number is read as a ScrollChannel so that ch + 1 names the next analog
            // channel.
            ScrollChannel ch = (ScrollChannel)(((IChannelSettings)sender).CH);
            // s8byte stays true unless the current selection is 8 bytes wide, and it becomes the
            // next channel's Enabled state. Example: channel 0 picks an ID whose DataLen is 8, so
            // s8byte turns false and the control for channel 1 is disabled.
            bool s8byte = true;
            if (!param.Value.Equals("FF"))
            {
                // IDが選択された場合
                this.tblAxisInfo.SelectAxisInfoAmpID(param.AxisNo);
                EXT_TBL_400_AddressList_ChannelSelPrmRow extAddressListChSelRec
                    = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.clsRefTables.GetExtTBL400(param.AxisNo), Convert.ToByte(param.Value, 16));
                // For a listed ID, the width is the DataLen of its TBL400 row, looked up by the
                // value parsed as hex; for example, value "1A" becomes byte 26.
                if (extAddressListChSelRec.DataLen >= 8)
                {
                    s8byte = false;
                }
            }
            else if (SS06000Util.Is8byteData(param.DataType))
            {
                // For the "FF" selection, the width comes from the explicit data type chosen in
                // the control.
                s8byte = false;
            }

            // Only the analog control for channel ch + 1 is touched; when the last analog channel
            // changes, no control matches and nothing is disabled.
            foreach (CtrlAnalogSetting c in this.ctlAnalog)
            {
                if (c != null && ((IChannelSettings)c).CH == (Channel)(ch + 1))
                {
                    c.Enabled = s8byte;
                    break;
                }
            }
        }

        /// <summary>
        /// チャネルの選択軸が変更された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctrl_Channel_AxisChanged(object sender, AxisChangedEventArgs e)
        {
            // 以前の選択軸の使用状況
            ChannelSelectRow[] chsRows = this.tblChannelSelect.SelectChannelSelectRowsAxis(e.OldAxis, ((byte)e.Channel).ToString("X2"));
            // When the lookup for the old axis on this channel returns no rows, the old axis's
            // info row and its cached reference tables are dropped.
            if (chsRows.Length < 1)
            {
                // 使用していない場合

                // 以前の選択軸の情報を削除
                AxisInfoRow delAxisRow = this.tblAxisInfo.SelectAxisInfoRow(e.OldAxis);
                if (delAxisRow != null)
                {
                    delAxisRow.Delete();
                }

                // 参照するテーブルクラスをクリア
                this.clsRefTables.RemoveTables(e.OldAxis);
            }

            // 追加する軸のマネージャ
            AxisManager axisMng = this.ProjectManager.AxisInfo[e.NewAxis];
            // The new axis is added to tblAxisInfo and clsRefTables only once; later channels
            // choosing the same axis reuse the existing row and tables.
            AxisInfoRow newAxisRow = this.tblAxisInfo.SelectAxisInfoRow(e.NewAxis);
            if (newAxisRow == null)
            {
                // 選択された軸情報を追加
                SS06000AxisMng.AddAxisInfo(axisMng, this.tblAxisInfo);

                // 新しいサーボアンプのデータテーブルを取得
                this.clsRefTables.SetTables(e.NewAxis, axisMng.AmpId
                    , axisMng.TBL500SetupApplicationAddress, axisMng.TBL400AddressList_ScrollAnalogParameter);
            }

            string newAmpId = this.ProjectManager.AxisInfo[e.NewAxis].AmpId;

            // Analog controls get the data-type value table plus the axis's TBL400 address list;
            // digital controls get a data-type table and a channel table instead.
            if (sender is CtrlAnalogSetting) // チャネルがアナログの場合
            {
                EXT_TBL_121_AmpTableItemValueDataTable extTbl121ValueTable = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(e.NewAxis), this.clsRefTables.GetExtTBL121(e.NewAxis)
                    , "170", ClsGetApplicationCode.GetDataTypeApplicationCode(e.Channel));

                // コントロールに選択された軸情報を設定
                ((CtrlAnalogSetting)sender).ChangeDataTable(extTbl121ValueTable, this.clsRefTables.GetExtTBL400(e.NewAxis), axisMng);
            }
            else if (sender is CtrlDigitalSetting)// チャネルがデジタルの場合
            {
                EXT_TBL_121_AmpTableItemValueDataTable extTbl121ValueTable = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(e.NewAxis), this.clsRefTables.GetExtTBL121(e.NewAxis)
                    , "170", ClsGetApplicationCode.GetDataTypeApplicationCode(e.Channel));
                // This second lookup uses the channel application code rather than the data-type
                // code, giving the digital control its channel list.
                EXT_TBL_121_AmpTableItemValueDataTable extTbl121ChannelTable = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(e.NewAxis), this.clsRefTables.GetExtTBL121(e.NewAxis)
                    , "170", ClsGetApplicationCode.GetChannelApplicationCode(e.Channel));

                // コントロールに選択された軸情報を設定
                ((CtrlDigitalSetting)sender).ChangeDataTable(extTbl121ValueTable, extTbl121ChannelTable, this.ProjectManager.AxisInfo[e.NewAxis]);
            }
        }

        #endregion

        #region OK、Cancelボタン押下

        /// <summary>
        /// OKボタンが押された場合のイベント
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // チェック
            if (!this.Check_InputValues())
            {
                return;
            }
            try
            {
                // 入力内容を書込み
                this.Commit_TraceCondition();
            }
            catch (SetupApplicationException ex)
            {
                //メッセージ：パラメータの転送に失敗したので、波形取込条件は初期状態に戻りました。
                if (ex.Message != null)
                {
                    // ベースクラスで用意しているメッセージIDを使用しない場合
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_06000_W100", this.Text);
                }

                // 読込直しした情報を表示
                try
                {
                    // マウスカーソルを砂時計表示
                    this.Cursor = Cursors.WaitCursor;

                    // Writes may already have reached some axes before the failure, so the channel
                    // setup is read back from the amplifiers and shown, and the dialog stays open.
                    this.ReadBack_TraceCondition();

                    this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
                }
                finally
                {
                    // マウスカーソルを戻す
                    this.Cursor = Cursors.Default;
                }
                return;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                //メッセージ：パラメータの転送に失敗したので、波形取込条件は初期状態に戻りました。
                MessageManager.Show("MSG_06000_W100", this.Text);

                // 読込直しした情報を表示
                try
                {
                    // マウスカーソルを砂時計表示
                    this.Cursor = Cursors.WaitCursor;

                    // Same recovery as above for any other exception type: log, warn, read back
                    // and redisplay.
                    this.ReadBack_TraceCondition();

                    this.Set_InputValues(this.clsTraceInfo, this.tblChannelSelect);
                }
                finally
                {
                    // マウスカーソルを戻す
                    this.Cursor = Cursors.Default;
                }
                return;
            }
            // V6.04 init not unknown flag in this instance
            this.clsTraceInfo.ResetUnknownFlag();
            // Setting DialogResult closes the modal dialog; this is reached only after every write
            // succeeded and the tables were updated.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンが押された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 初期処理

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void Init_Controls()
        {
            // id/text のデータテーブル作成
            DataTable table_id_text = new DataTable();
            // Two-column list of selectable axes (number, name); the same table instance is handed
            // to all six channel controls.
            table_id_text.Columns.Add("no");
            table_id_text.Columns.Add("text");
            IList<string> axisKeys = this.ProjectManager.AxisInfo.Keys;
            foreach (string key in axisKeys)
            {
                // Only connected, non-special axes that support drive scroll are offered;
                // btnOpen_Click and Check_InputValues test the same conditions.
                if (this.ProjectManager.AxisInfo[key].IsConnected
                 && !this.ProjectManager.AxisInfo[key].IsSpecialAmp
                 && this.ProjectManager.AxisInfo[key].SupportFunctionStatus.DriveScroll
                 )
                {
                    AxisManager axisMng = this.ProjectManager.AxisInfo[key];

                    DataRow addRow = table_id_text.NewRow();
                    addRow[0] = axisMng.AxisNo;
                    addRow[1] = axisMng.AxisName;

                    table_id_text.Rows.Add(addRow);
                }
            }

            // アナログチャネルの追加
            for (byte ch = 0; ch <= 2; ch++)
            {
                // モニタ対象の情報を取得
                ChannelSelectRow chsRow = this.tblChannelSelect.SelectChannelSelectRow((Channel)ch);

                EXT_TBL_121_AmpTableItemValueDataTable tbl121 = null;
                EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400 = null;
                // A channel with no axis yet gets empty tables, so its control can be built before
                // any axis is chosen.
                if (chsRow[this.tblChannelSelect.AxisNoColumn] == DBNull.Value)
                {
                    // チャネルの選択軸の設定がされていない場合は 空のデータテーブルを使用
                    tbl121 = new EXT_TBL_121_AmpTableItemValueDataTable();
                    tbl400 = new EXT_TBL_400_AddressList_ChannelSelPrmDataTable();
                }
                else
                {
                    tbl121 = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(chsRow.AxisNo), this.clsRefTables.GetExtTBL121(chsRow.AxisNo)
                        , "170", ClsGetApplicationCode.GetDataTypeApplicationCode((Channel)ch));
                    tbl400 = this.clsRefTables.GetExtTBL400(chsRow.AxisNo);
                }

                CtrlAnalogSetting c = new CtrlAnalogSetting((Channel)ch, table_id_text, tbl121, tbl400, this.Axis);
                ((IChannelSettings)c).ChannelColor = ApplicationSettingsManager.Instance.AnalogColors[ch];
                ((IChannelSettings)c).IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                this.grpAnalogCH.Controls.Add(c);
                // Each control is docked to the top and brought to front; in WinForms docking, a
                // later front control lands below the earlier ones, so the channels stack in
                // channel order.
                c.Dock = DockStyle.Top;
                c.BringToFront();

                // Only analog controls subscribe to ParameterChanged; this drives the 8-byte
                // pairing in Ctrl_Channel_ParameterChanged.
                c.Channel_ParameterChanged += new System.EventHandler(this.Ctrl_Channel_ParameterChanged);

                c.Channel_AxisChanged += new AxisChangedEventHandler(this.Ctrl_Channel_AxisChanged);
                // 最初のチャネルだけ8バイトの選択を許可
                ((IParameterSettings)c).IsPossible8Byte = (ch == (byte)Channel.AnalogChannel_1);

                // Stored by channel number, so ctlAnalog[0] is channel 0; CheckAxisChanged, the
                // check code and the read-back all rely on this index.
                this.ctlAnalog[ch] = c;
            }

            // デジタルチャネルの追加
            for (byte ch = 128; ch <= 130; ch++)
            {
                // モニタ対象の情報を取得
                ChannelSelectRow chsRow = this.tblChannelSelect.SelectChannelSelectRow((Channel)ch);

                // Like the analog loop, a channel with no axis gets empty tables.
                EXT_TBL_121_AmpTableItemValueDataTable tbl121_ch = null;
                EXT_TBL_121_AmpTableItemValueDataTable tbl121_dataType = null;
                if (chsRow[this.tblChannelSelect.AxisNoColumn] == DBNull.Value)
                {
                    tbl121_ch = new EXT_TBL_121_AmpTableItemValueDataTable();
                    tbl121_dataType = new EXT_TBL_121_AmpTableItemValueDataTable();
                }
                else
                {
                    // Digital controls need two tables: one filtered by the channel application
                    // code and one by the data-type code.
                    tbl121_ch = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(chsRow.AxisNo), this.clsRefTables.GetExtTBL121(chsRow.AxisNo)
                        , "170", ClsGetApplicationCode.GetChannelApplicationCode((Channel)ch));
                    tbl121_dataType = SS06000MDBMng.Get_ExtAmpTableItemValueTable(this.clsRefTables.GetTBL500(chsRow.AxisNo), this.clsRefTables.GetExtTBL121(chsRow.AxisNo)
                        , "170", ClsGetApplicationCode.GetDataTypeApplicationCode((Channel)ch));
                }

                // The color comes from the digital color list at index ch - 128, so channel 128
                // uses the first entry.
                CtrlDigitalSetting c = new CtrlDigitalSetting((Channel)ch, table_id_text, tbl121_ch, tbl121_dataType, this.Axis);
                ((IChannelSettings)c).ChannelColor = ApplicationSettingsManager.Instance.DigitalColors[ch - 128];
                ((IChannelSettings)c).IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                grpDigitalCH.Controls.Add(c);
                c.Dock = DockStyle.Top;
                c.BringToFront();
                // Digital controls raise only AxisChanged here; they take no part in the 8-byte
                // handling.
                c.Channel_AxisChanged += new AxisChangedEventHandler(this.Ctrl_Channel_AxisChanged);

                // Stored at ch - 128, so channel 128 is ctlDigital[0].
                this.ctlDigital[ch - 128] = c;
            }
        }

        #endregion

        #region 入力値 設定

        /// <summary>
        /// 入力値を設定
        /// </summary>
        /// <param name="cls_trace_info">トレース情報</param>
        /// <param name="tbl_channel_select">チャネル選択</param>
        private void Set_InputValues(ClsTraceInfo cls_trace_info, ChannelSelectDataTable tbl_channel_select)
        {
            // The sampling cycle is set first; then each control, analog and then digital, is
            // refreshed from its matching channel-select row.
            this.numSamplingCycle.Value = cls_trace_info.SamplingCycle;

            foreach (UserControl c in ctlAnalog)
            {
                this.Set_Parameter(c, tbl_channel_select);
            }
            foreach (UserControl c in ctlDigital)
            {
                this.Set_Parameter(c, tbl_channel_select);
            }
        }

        /// <summary>
        /// 推定取込時間を設定
        /// </summary>
        private void Set_TracePossibleTime()
        {
            try
            {
                // The estimated capture time is the scroll buffer point count times the sampling
                // cycle; if the text does not convert to a number, the catch leaves the box empty.
                this.txtTracePossibleTime.Text =
                    (SS06000ConstVal.BufferlingPointScroll * Convert.ToDouble(this.numSamplingCycle.Text)).ToString();
            }
            catch
            {
                // 取込不可の場合は空白表示
                this.txtTracePossibleTime.Text = string.Empty;
            }
        }

        #endregion

        #region パラメータ設定

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="target">コントロール</param>
        /// <param name="tbl_channel_select">チャネル選択</param>
        private void Set_Parameter(Control target, ChannelSelectDataTable tbl_channel_select)
        {
            // Every control in the two arrays implements IChannelSettings, so ch.CH is its channel
            // number for the row lookup.
            IChannelSettings ch = target as IChannelSettings;
            ChannelSelectRow row = tbl_channel_select.SelectChannelSelectRow(ch.CH);
            // チャネル選択がない場合は抜け
            if (row.IsValueNull())
            {
                return;
            }

            // コントロールに値を設定
            ChannelParam param = new ChannelParam();
            // The parameter starts from InitValues with data type "03". Address, data type and
            // PointUnderLen are taken from the row only for the "FF" selection.
            param.InitValues();
            param.AxisNo = row.AxisNo;
            param.Value = row.Value;
            param.DataType = "03";
            if (param.Value.Equals("FF"))
            {
                param.Address = row.Address;
                param.DataType = row.DataType;
                param.PointUnderLen = row.PointUnderLen;
            }

            // モニタ対象の情報を取得
            IParameterSettings c = target as IParameterSettings;
            // Lookup tables come from clsRefTables, so the row's axis must already have an entry
            // there.
            EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl_addr_list_ch_sel_prm = this.clsRefTables.GetExtTBL400(param.AxisNo);
            TBL_500_SetupApplicationAddressDataTable tbl500 = this.clsRefTables.GetTBL500(param.AxisNo);

            this.tblAxisInfo.SelectAxisInfoAmpID(param.AxisNo);
            if (target is CtrlAnalogSetting)
            {
                EXT_TBL_121_AmpTableItemValueDataTable tbl121_data_type = SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, this.clsRefTables.GetExtTBL121(param.AxisNo)
                    , "170", ClsGetApplicationCode.GetDataTypeApplicationCode(ch.CH));
                ((CtrlAnalogSetting)target).ChangeDataTable(tbl121_data_type, tbl_addr_list_ch_sel_prm, this.ProjectManager.AxisInfo[param.AxisNo]);
            }
            else if (target is CtrlDigitalSetting)
            {
                EXT_TBL_121_AmpTableItemValueDataTable tbl121_ch = SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, this.clsRefTables.GetExtTBL121(param.AxisNo)
                    , "170", ClsGetApplicationCode.GetChannelApplicationCode(ch.CH));
                EXT_TBL_121_AmpTableItemValueDataTable tbl121_dataType = SS06000MDBMng.Get_ExtAmpTableItemValueTable(tbl500, this.clsRefTables.GetExtTBL121(param.AxisNo)
                    , "170", ClsGetApplicationCode.GetDataTypeApplicationCode(ch.CH));
                ((CtrlDigitalSetting)target).ChangeDataTable(tbl121_dataType, tbl121_ch, this.ProjectManager.AxisInfo[param.AxisNo]);
            }
            // Parameter is assigned last, after ChangeDataTable has handed the control the tables
            // for this axis.
            c.Parameter = param;
        }

        #endregion

        #region パラメータチェック

        /// <summary>
        /// 入力値の内容をチェック
        /// </summary>
        /// <returns></returns>
        private bool Check_InputValues()
        {
            // 軸情報の軸No
            foreach (AxisInfoRow axisRow in this.tblAxisInfo)
            {
                // Deleted rows can remain in the table with RowState Deleted, so they are skipped
                // here.
                if (axisRow.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // Each remaining axis must still exist in the project, be connected, and support
                // drive scroll without being a special amplifier. The first failure shows a
                // warning naming the axis and stops the check.
                if (!this.ProjectManager.AxisInfo.ContainsKey(axisRow.AxisNo))
                {
                    MessageManager.Show("MSG_W503", this.Text, axisRow.AxisNo);
                    return false;
                }

                if (!this.ProjectManager.AxisInfo[axisRow.AxisNo].IsConnected)
                {
                    MessageManager.Show("MSG_06000_W131", this.Text, axisRow.AxisNo);
                    return false;
                }

                if (!this.ProjectManager.AxisInfo[axisRow.AxisNo].SupportFunctionStatus.DriveScroll
                 || this.ProjectManager.AxisInfo[axisRow.AxisNo].IsSpecialAmp)
                {
                    //メッセージ：軸{0}に本機能に対応していないNS115タイプが選択されています。
                    MessageManager.Show("MSG_06200_W131", this.Text, axisRow.AxisNo);
                    return false;
                }
            }

            //取込チャネル
            for (byte ch = (byte)ScrollChannel.AnalogChannel_1; ch <= (byte)ScrollChannel.AnalogChannel_3; ch++)
            {
                ScrollChannel axis = (ScrollChannel)ch;
                Control c = this.ctlAnalog[ch];
                // Disabled analog channels, such as the one after an 8-byte channel, are skipped
                // entirely.
                if (c.Enabled)
                {
                    // A parameter still marked HasUnknown blocks OK for analog and digital
                    // channels alike.
                    if (c is CtrlAnalogSetting && ((IParameterSettings)c).Parameter.HasUnknown)
                    {
                        MessageManager.Show("MSG_W310", Text);
                        return false;
                    }

                    if (((IParameterSettings)c).Parameter.Value.Equals("FF"))
                    {
                        // An "FF" selection must carry an address; the message shows the channel
                        // as 1-based, so channel 0 is reported as 1.
                        if (((IParameterSettings)c).Parameter.Address.Length == 0)
                        {
                            MessageManager.Show("MSG_06000_W132", Text, ((byte)axis + 1).ToString());
                            return false;
                        }

                        //アドレスのチェック
                        long addr = Convert.ToInt64(((IParameterSettings)c).Parameter.Address, 16);
                        // Alignment follows the data-type width: types 00 and 01 need 1, 02 and 03
                        // need 2, 04, 05 and 08 need 4, and 06, 07 and 09 need 8. Example: address
                        // hex 1002 with type 04 gives 0x1002 % 4 = 2, so the address is rejected.
                        long bundary = 0;
                        switch (Convert.ToByte(((IParameterSettings)c).Parameter.DataType, 16))
                        {
                            case 0x00:
                            case 0x01:
                                bundary = 1;
                                break;
                            case 0x02:
                            case 0x03:
                                bundary = 2;
                                break;
                            case 0x04:
                            case 0x05:
                            case 0x08:
                                bundary = 4;
                                break;
                            case 0x06:
                            case 0x07:
                            case 0x09:
                                bundary = 8;
                                break;
                        }
                        if (addr % bundary != 0)
                        {
                            MessageManager.Show("MSG_06000_W133", Text, ((byte)axis + 1).ToString());
                            return false;
                        }
                    }
                }
            }
            for (byte ch = (byte)ScrollChannel.DigitalChannel_1; ch <= (byte)ScrollChannel.DigitalChannel_3; ch++)
            {
                ScrollChannel axis = (ScrollChannel)ch;
                // Digital channels are checked regardless of Enabled, and only for unknown values
                // and a missing "FF" address, not for alignment.
                Control c = this.ctlDigital[ch - 128];
                // 未読込み内容は含まれたいのチェック
                if (c is CtrlDigitalSetting && ((IParameterSettings)c).Parameter.HasUnknown)
                {
                    MessageManager.Show("MSG_W310", Text);
                    return false;
                }
                if (((IParameterSettings)c).Parameter.Value.Equals("FF"))
                {
                    if (((IParameterSettings)c).Parameter.Address.Length == 0)
                    {
                        // Subtracting 127 reports digital channels as 1 to 3; for example, channel
                        // 128 is shown as 1.
                        MessageManager.Show("MSG_06000_W134", Text, ((byte)axis - 127).ToString());
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region パラメータ書込み

        /// <summary>
        /// パラメータ書込み
        /// </summary>
        private void Commit_TraceCondition()
        {
            // Every live axis row receives a write for every channel, so the full channel set is
            // written to each axis in turn.
            for (int i = 0; i < this.tblAxisInfo.Rows.Count; i++)
            {
                AxisInfoRow axisRow = (AxisInfoRow)this.tblAxisInfo.Rows[i];
                if (axisRow.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                foreach (CtrlAnalogSetting item in this.ctlAnalog)
                {
                    ChannelParam param = ((IParameterSettings)item).Parameter;
                    // A channel that is disabled or assigned to another axis gets "FE" written to
                    // this axis's value code; only the axis the channel points at receives its
                    // real selection.
                    if (!item.Enabled || !param.AxisNo.Equals(axisRow.AxisNo))
                    {
                        WriteParameter(axisRow.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), "FE");
                    }
                    else
                    {
                        if (!param.Value.Equals("FF"))
                        {
                            WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), param.Value);
                        }
                        else
                        {
                            // For "FF", the value, address and data-type codes are written in that
                            // order.
                            WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), "FF");
                            WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Address), param.Address);
                            WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.DataType), param.DataType);
                        }
                    }
                }

                foreach (CtrlDigitalSetting item in this.ctlDigital)
                {
                    ChannelParam param = ((IParameterSettings)item).Parameter;
                    if (!item.Enabled || !param.AxisNo.Equals(axisRow.AxisNo))
                    {
                        // continue skips the real-selection writes for this axis.
                        WriteParameter(axisRow.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), "FE");
                        continue;
                    }

                    if (!((IParameterSettings)item).Parameter.Value.Equals("FF"))
                    {
                        WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), param.Value);
                    }
                    else
                    {
                        WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Value), "FF");
                        WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.Address), param.Address);
                        // GetCode only tests Value and Address, so KeyCode.BitIndex maps to the
                        // same 060–062 code as DataType; the digital channel's DataType text is
                        // written there.
                        WriteParameter(param.AxisNo, GetCode(((IChannelSettings)item).CH, KeyCode.BitIndex), param.DataType);
                    }
                }
            }

            // The tables and trace info are updated only after all writes above have returned; a
            // failed write throws before reaching here.
            this.clsTraceInfo.SamplingCycle = Convert.ToUInt16(this.numSamplingCycle.Value);

            foreach (CtrlAnalogSetting c in this.ctlAnalog)
            {
                ChannelSelectRow csr = this.tblChannelSelect.SelectChannelSelectRow(((IChannelSettings)c).CH);
                ChannelInfoRow cir = this.tblChannelInfo.SelectChannelInfoRow(((IChannelSettings)c).CH);
                // A disabled analog channel has its selection columns set to null and is hidden in
                // the channel info.
                if (!c.Enabled)
                {
                    csr.SetAxisNoNull();
                    csr.SetValueNull();
                    csr.SetAddressNull();
                    csr.SetDataTypeNull();
                    csr.SetPointUnderLenNull();

                    cir.ChannelVisible = false;

                    continue;
                }
                ChannelParam param = ((IParameterSettings)c).Parameter;
                csr.AxisNo = param.AxisNo;
                csr.Value = param.Value;
                csr.Address = param.Address;
                csr.DataType = param.DataType;
                csr.PointUnderLen = param.PointUnderLen;

                cir.ChannelVisible = true;

                // The chosen color is kept in application settings, indexed by analog channel
                // number 0 to 2.
                ApplicationSettingsManager.Instance.AnalogColors[(int)((IChannelSettings)c).CH] = ((IChannelSettings)c).ChannelColor;
            }

            // Digital channels are always stored and marked visible, whatever their Enabled state.
            foreach (CtrlDigitalSetting c in this.ctlDigital)
            {
                ChannelParam param = ((IParameterSettings)c).Parameter;

                ChannelSelectRow csr = this.tblChannelSelect.SelectChannelSelectRow(((IChannelSettings)c).CH);
                csr.AxisNo = param.AxisNo;
                csr.Value = param.Value;
                csr.Address = param.Address;
                csr.DataType = param.DataType;
                csr.PointUnderLen = param.PointUnderLen;

                ChannelInfoRow cir = this.tblChannelInfo.SelectChannelInfoRow(((IChannelSettings)c).CH);
                cir.ChannelVisible = true;

                // The digital color index is the channel number minus 128.
                ApplicationSettingsManager.Instance.DigitalColors[(int)((IChannelSettings)c).CH - 128] = ((IChannelSettings)c).ChannelColor;
            }
        }

        /// <summary>
        /// 取込条件を再読込
        /// </summary>
        private void ReadBack_TraceCondition()
        {
            // The channel-select table is rebuilt from scratch, with one row added per channel in
            // channel order.
            this.tblChannelSelect.Rows.Clear();


            // Analog channel 1's width decides channel 2: up to 4 bytes reads it normally, and
            // anything wider marks it unavailable. Example: data type 06 gives 8 bytes, so channel
            // 2 gets an empty row and is hidden.
            byte size = this.ReadAddressSelectParameterToAmpData(ScrollChannel.AnalogChannel_1);
            if (size <= 4)
            {
                this.ReadAddressSelectParameterToAmpData(ScrollChannel.AnalogChannel_2);
            }
            else
            {
                this.ReadAddressSelectParameterToAmpData(ScrollChannel.AnalogChannel_2, false);
            }
            this.ReadAddressSelectParameterToAmpData(ScrollChannel.AnalogChannel_3);
            this.ReadAddressSelectParameterToAmpData(ScrollChannel.DigitalChannel_1);
            this.ReadAddressSelectParameterToAmpData(ScrollChannel.DigitalChannel_2);
            this.ReadAddressSelectParameterToAmpData(ScrollChannel.DigitalChannel_3);
        }

        /// <summary>
        /// 全接続軸に対してパラメータ書込み
        /// </summary>
        /// <param name="code">コード</param>
        /// <param name="val">値</param>
        private void WriteParameterToAllAxis(string code, string val)
        {
            // This overload fills in the default division code "170".
            this.WriteParameterToAllAxis("170", code, val);
        }

        /// <summary>
        /// 全接続軸に対してパラメータ書込み
        /// </summary>
        /// <param name="division">区分</param>
        /// <param name="code">コード</param>
        /// <param name="val">値</param>
        private void WriteParameterToAllAxis(string division, string code, string val)
        {
            // Writes the same code and value to the axis of each row in tblAxisInfo.
            foreach (AxisInfoRow row in this.tblAxisInfo.Rows)
            {
                this.WriteParameter(row.AxisNo, division, code, val);
            }
        }

        /// <summary>
        /// パラメータ書込み
        /// </summary>
        /// <param name="strAxisNo">軸No</param>
        /// <param name="code">コード</param>
        /// <param name="val">値</param>
        private void WriteParameter(string strAxisNo, string code, string val)
        {
            this.WriteParameter(strAxisNo, "170", code, val);
        }

        /// <summary>
        /// パラメータ書込み
        /// </summary>
        /// <param name="strAxisNo">軸No</param>
        /// <param name="division">区分</param>
        /// <param name="code">コード</param>
        /// <param name="val">値</param>
        private void WriteParameter(string strAxisNo, string division, string code, string val)
        {
            // The address and length come from the first TBL500 row matching the division and code
            // in this axis's amplifier table.
            DataRow[] drs = ((TBL_500_SetupApplicationAddressDataTable)this.ProjectManager.AxisInfo[strAxisNo].TBL500SetupApplicationAddress).Select(SS06000FilterStr.Create_SetupAppliAddress(division, code));

            // The axis number string is parsed as hex to address the request; for example, "0A"
            // targets 10.
            RequestProcess p = new RequestProcess((byte)(Convert.ToByte(strAxisNo, 16)));
            string sndCmd = MakeWriteServiceCommand(drs[0], val);
            p.SendService.Add(sndCmd);
            this.Send(p);
            // Any non-success result is thrown, so the whole commit stops and btnOK_Click runs its
            // read-back recovery.
            if (p.Result != CommunicationResult.Success)
            {
                throw new SetupApplicationException(null);
            }
        }

        /// <summary>
        /// 書込み通信コマンド作成
        /// </summary>
        /// <param name="drTbl500">TBL500のデータ行</param>
        /// <param name="val">値</param>
        private string MakeWriteServiceCommand(DataRow drTbl500, string val)
        {
            TBL_500_SetupApplicationAddressDataTable tblTbl500 = (TBL_500_SetupApplicationAddressDataTable)drTbl500.Table;
            int addr = (int)drTbl500[tblTbl500.AddressColumn];
            byte dataLen = Convert.ToByte(drTbl500[tblTbl500.DataLenColumn]);

            string sndCmd = string.Empty;
            // The address is sent as six uppercase hex digits, so 0x1234 becomes "001234",
            // together with the row's data length.
            sndCmd = SS00051.Services.AddressParameterWriteService.CreateSendServiceString(addr.ToString("X6"), dataLen, val);

            return sndCmd;
        }

        /// <summary>
        /// 取込条件アドレスパラメータ（取込条件選択）をアンプから読み出し-データ格納
        /// </summary>
        /// <returns>使用するバイト幹</returns>
        private byte ReadAddressSelectParameterToAmpData(ScrollChannel channel)
        {
            // This overload reads the channel normally rather than marking it unavailable.
            return this.ReadAddressSelectParameterToAmpData(channel, true);
        }

        /// <summary>
        /// 取込条件アドレスパラメータ（取込条件選択）をアンプから読み出し-データ格納
        /// </summary>
        /// <returns>使用するバイト幹</returns>
        private byte ReadAddressSelectParameterToAmpData(ScrollChannel channel, bool isEffective)
        {
            // 使用するバイト幹
            byte dataSize = 0;

            // 対象の選択不可を設定
            if (!isEffective)
            {
                // 対象の行を追加
                DataRow grdRow = this.tblChannelSelect.NewRow();
                // A non-effective channel gets a row holding only its channel number, is hidden,
                // and reports size 0.
                grdRow[this.tblChannelSelect.ChannelColumn] = ((byte)(channel)).ToString("X2");
                this.tblChannelSelect.Rows.Add(grdRow);
                
                // 描画判断用のDataRowを更新
                ChannelInfoRow chsInfoRow = this.tblChannelInfo.SelectChannelInfoRow((Channel)channel);
                chsInfoRow[this.tblChannelInfo.ChannelVisibleColumn] = false;

                return 0;
            }

            // コードの格納
            // 軸No
            string axisNoCode = "030";
            // アドレス
            string addrCode = "040";
            // 取込データ種類と小数点下位桁数
            string dataTypeCode = "050";
            // The per-channel codes match GetCode: value 030–035, address 040–045, and data type
            // 050–052 for analog or 060–062 for digital; AnalogChannel_1 keeps the defaults set
            // above.
            switch (channel)
            {
                case ScrollChannel.AnalogChannel_2:
                    axisNoCode = "031";
                    addrCode = "041";
                    dataTypeCode = "051";
                    break;
                case ScrollChannel.AnalogChannel_3:
                    axisNoCode = "032";
                    addrCode = "042";
                    dataTypeCode = "052";
                    break;
                case ScrollChannel.DigitalChannel_1:
                    axisNoCode = "033";
                    addrCode = "043";
                    dataTypeCode = "060";
                    break;
                case ScrollChannel.DigitalChannel_2:
                    axisNoCode = "034";
                    addrCode = "044";
                    dataTypeCode = "061";
                    break;
                case ScrollChannel.DigitalChannel_3:
                    axisNoCode = "035";
                    addrCode = "045";
                    dataTypeCode = "062";
                    break;
            }

            // 選れた軸情報
            string axisNo = string.Empty;
            IParameterSettings setting;
            ChannelParam param;
            // The axis comes from the control's current parameter, not from the amplifier, so the
            // read-back queries the axis the control currently shows.
            if (channel < ScrollChannel.DigitalChannel_1)
            {
                setting = this.ctlAnalog[(byte)channel];
                param = setting.Parameter;
            }
            else
            {
                setting = this.ctlDigital[(byte)channel - 128];
                param = setting.Parameter;
            }
            axisNo = param.AxisNo;

            // An empty result means no TBL500 entry or a failed read; the row is then added with
            // only the channel and axis set.
            string axisNoParam = this.ReadParameter(axisNo, axisNoCode);


            // 対象の行を追加
            DataRow row = this.tblChannelSelect.NewRow();
            row[this.tblChannelSelect.ChannelColumn] = ((byte)(channel)).ToString("X2");
            row[this.tblChannelSelect.AxisNoColumn] = axisNo;
            if (!string.IsNullOrEmpty(axisNoParam))
            {
                //軸Noが選択されていた場合
                row[this.tblChannelSelect.ValueColumn] = axisNoParam;
                // For "FF", the address and data type are read as well and PointUnderLen is fixed
                // at 0.
                if (axisNoParam.Equals("FF"))
                {
                    row[this.tblChannelSelect.AddressColumn] = this.ReadParameter(axisNo, addrCode);
                    row[this.tblChannelSelect.DataTypeColumn] = this.ReadParameter(axisNo, dataTypeCode);
                    row[this.tblChannelSelect.PointUnderLenColumn] = 0;
                    // Only analog channels report a size: types 00 and 01 are 1 byte, 02 and 03
                    // are 2, 04 and 05 are 4, and any other type counts as 8.
                    if (channel <= ScrollChannel.AnalogChannel_3)
                    {
                        switch (Convert.ToByte((string)row[this.tblChannelSelect.DataTypeColumn], 16))
                        {
                            case 0x00:
                            case 0x01:
                                dataSize = 1;
                                break;
                            case 0x02:
                            case 0x03:
                                dataSize = 2;
                                break;
                            case 0x04:
                            case 0x05:
                                dataSize = 4;
                                break;
                            default:
                                dataSize = 8;
                                break;
                        }
                    }
                }
                else
                {
                    row[this.tblChannelSelect.AddressColumn] = DBNull.Value;
                    row[this.tblChannelSelect.DataTypeColumn] = DBNull.Value;
                    row[this.tblChannelSelect.PointUnderLenColumn] = DBNull.Value;
                    if (channel <= ScrollChannel.AnalogChannel_3)
                    {
                        // For a listed ID, the width is the DataLen of the TBL400 row matching the
                        // axis's amplifier ID and the value parsed as hex.
                        EXT_TBL_400_AddressList_ChannelSelPrmRow extAddressListChSelRec
                            = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.ProjectManager.AxisInfo[axisNo].TBL400AddressList_ScrollAnalogParameter, this.tblAxisInfo.SelectAxisInfoAmpID(axisNo), Convert.ToByte(axisNoParam, 16));
                        dataSize = (byte)extAddressListChSelRec.DataLen;
                    }
                }
            }
            this.tblChannelSelect.Rows.Add(row);

            // Digital channels and channels with nothing read return 0.
            return dataSize;
        }

        #endregion

        #region 送信・受信処理

        /// <summary>
        /// パラメータ読出し
        /// </summary>
        /// <param name="strAxisNo">軸No</param>
        /// <param name="code">コード</param>
        /// <returns>読み出し結果</returns>
        private string ReadParameter(string strAxisNo, string code)
        {
            DataRow[] drs = ((TBL_500_SetupApplicationAddressDataTable)this.ProjectManager.AxisInfo[strAxisNo].TBL500SetupApplicationAddress).Select(SS06000FilterStr.Create_SetupAppliAddress("170", code));
            // Returns empty without sending anything when the amplifier's TBL500 has no entry for
            // the code.
            if (drs.Length < 1)
            {
                return string.Empty;
            }

            RequestProcess p = new RequestProcess((byte)(Convert.ToByte(strAxisNo, 16)));

            string sndCmd = MakeReadServiceCommand(drs[0]);

            p.SendService.Add(sndCmd);

            Send(p);

            string retVal = string.Empty;
            // A failed request also yields an empty string rather than an exception, unlike
            // WriteParameter.
            if (p.Result == CommunicationResult.Success)
            {
                retVal = ReceiveData(p.SendService[0], p.RecvService[0]);
            }
            return retVal;
        }

        /// <summary>
        /// 読出し通信コマンド作成
        /// </summary>
        /// <param name="drTbl500">TBL500のデータ行</param>
        private string MakeReadServiceCommand(DataRow drTbl500)
        {
            TBL_500_SetupApplicationAddressDataTable tblTbl500 = (TBL_500_SetupApplicationAddressDataTable)drTbl500.Table;
            int addr = (int)drTbl500[tblTbl500.AddressColumn];
            byte dataLen = Convert.ToByte(drTbl500[tblTbl500.DataLenColumn]);
            // levelChange is fixed at 1 for every read built here.
            byte levelChange = 1;

            string sndCmd = string.Empty;
            sndCmd = SS00051.Services.AddressParameterReadService.CreateSendServiceString(addr.ToString("X6"), dataLen, levelChange);

            return sndCmd;
        }

        /// <summary>
        /// 送信コマンドから、読み出し値を変換
        /// </summary>
        /// <param name="sendCmd">送信コマンド</param>
        /// <param name="recvCmd">受信コマンド</param>
        /// <returns>読み出し値</returns>

        private string ReceiveData(string sendCmd, string recvCmd)
        {
            string[] wData = SS00051.Services.AddressParameterReadService.ParseSendData(sendCmd);
            // The data length is recovered from the third field of the parsed send command, read
            // as hex, and is used to parse the reply; the reply's second field is the value.
            byte wDtLen = Convert.ToByte(wData[2], 16);

            string[] rData = SS00051.Services.AddressParameterReadService.ParseRecieveData(wDtLen, recvCmd);
            return rData[1];
        }
        #endregion

        /// <summary>
        /// コードを取得
        /// </summary>
        /// <param name="ch">取得チャネル</param>
        /// <param name="key">KeyCode</param>
        /// <returns>コード</returns>
        private string GetCode(Channel ch, KeyCode key)
        {
            // Value and Address keys have their own codes, and every other key falls to the
            // data-type code. Any channel not matched by the first five cases, including
            // DigitalChannel_3, uses the 035/045/062 set.
            switch ((byte)ch)
            {
                case (byte)(Channel.AnalogChannel_1):
                    switch (key)
                    {
                        case KeyCode.Value: return "030";
                        case KeyCode.Address: return "040";
                        default: return "050";
                    }

                case (byte)(Channel.AnalogChannel_2):
                    switch (key)
                    {
                        case KeyCode.Value: return "031";
                        case KeyCode.Address: return "041";
                        default: return "051";
                    }

                case (byte)(Channel.AnalogChannel_3):
                    switch (key)
                    {
                        case KeyCode.Value: return "032";
                        case KeyCode.Address: return "042";
                        default: return "052";
                    }

                case (byte)(Channel.DigitalChannel_1):
                    switch (key)
                    {
                        case KeyCode.Value: return "033";
                        case KeyCode.Address: return "043";
                        default: return "060";
                    }

                case (byte)(Channel.DigitalChannel_2):
                    switch (key)
                    {
                        case KeyCode.Value: return "034";
                        case KeyCode.Address: return "044";
                        default: return "061";
                    }

                default:
                    switch (key)
                    {
                        case KeyCode.Value: return "035";
                        case KeyCode.Address: return "045";
                        default: return "062";
                    }
            }
        }
    }
}
