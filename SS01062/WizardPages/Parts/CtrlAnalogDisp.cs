/*
 * Shows and edits the display settings of one analog trace channel (visibility, range, offset,
 * auto-range and colour). Each user change is written straight into that channel's row of the
 * shared channel-info table, and a matching event is raised for the owner. Changed_Parameter
 * rebuilds the control from the channel-select row: it enables the control only when a target is
 * chosen, works out the data type, decimal places and unit, and sets the range and offset limits
 * from them. The isInitting flag silences the value handlers during programmatic updates. The
 * autoRanging flag marks range values pushed by the owner, so they do not clear the auto-range
 * check. Changed_Parameter reads the channel and the EXT_TBL_400 table, so assign CH and
 * TBLExt400AddressList_ChannelSelPrm first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Util = CalvaVik.SetupSystem.SS06000.Util;
using SS06000 = CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
    /// <summary>
    /// アナログ_表示設定 コントロール部品
    /// </summary>
#pragma warning disable 1591
    [ToolboxItem(false)]
    partial class CtrlAnalogDisp : System.Windows.Forms.UserControl, Util.ITraceMeasure
    {
        #region [Event]

        /// <summary>チャンネル表示のチェックを変更したイベント</summary>
        public event EventHandler<Util.ChannelDisplaydArgs> Channel_VisibledChanged;

        /// <summary>レンジの値が変わったとき</summary>
        public event EventHandler<Util.ChannelDisplaydArgs> ChannelRange_ValueChanged;

        /// <summary>オフセットの値が変わったとき</summary>
        public event EventHandler<Util.ChannelDisplaydArgs> ChannelOffset_ValueChanged;

        /// <summary>オートレンジのチェックを変更したイベント</summary>
        public event EventHandler<Util.ChannelDisplaydArgs> AutoRange_CheckedChanged;

        #endregion [Event]

        #region [Member]

        /// <summary>トレースのチャンネル</summary>
        private SS06000.Channel channel;

        /// <summary>トレース中間データの計測波形情報 テーブルチャンネル選択行</summary>
        private SS06000.Data.DSTraceInfo.ChannelSelectDataTable tblCHSel;

        /// <summary>トレース中間データの計測波形情報 テーブルチャンネル情報行</summary>
        private SS06000.Data.DSTraceInfo.ChannelInfoDataTable tblCHInfo;

        /// <summary>拡張原点復帰方法テーブルから抜き取った入力信号選択先パラメータのテーブル</summary>
        private SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400;

        /// <summary>初期化中かどうか</summary>
        private bool isInitting = false;

        /// <summary>エンターした時点でのレンジ値</summary>
        private decimal escRange;

        /// <summary>オートレンジ中かどうか</summary>
        private bool autoRanging = false;

        #endregion [Member]

        #region [Constructor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chSelectTable">トレース中間データの計測波形情報 テーブルチャンネル選択行</param>
        /// <param name="chInfoTable">トレース中間データの計測波形情報 テーブルチャンネル情報行</param>
        internal CtrlAnalogDisp(SS06000.Data.DSTraceInfo.ChannelSelectDataTable chSelectTable, SS06000.Data.DSTraceInfo.ChannelInfoDataTable chInfoTable)
        {
            InitializeComponent();

            // The designer starts chkAutoRange as checked, so this makes the icon match that state
            // before any handler runs.
            updateAutoRangeImage();

            this.tblCHSel = chSelectTable;
            this.tblCHInfo = chInfoTable;

            // These handlers are subscribed only after InitializeComponent, so the designer's
            // initial Value of 1 does not reach the channel row or raise events.
            dhiRange.ValueChanged += new EventHandler(dhiRange_ValueChanged);
            dhiOffset.ValueChanged += new EventHandler(dhiOffset_ValueChanged);
        }

        #endregion [Constructor]

        #region [Property]

        /// <summary>拡張原点復帰方法テーブルから抜き取った入力信号選択先パラメータのテーブルを設定する</summary>
        internal SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBLExt400AddressList_ChannelSelPrm
        {
            set
            {
                // Changed_Parameter passes this table to the row lookup for every selection other
                // than "FF", so it must be assigned before such a call.
                if (this.tblExt400 == null || this.tblExt400 != value)
                {
                    this.tblExt400 = value;
                }
            }
        }

        /// <summary>オートレンジ状態プロパティ</summary>
        internal bool IsRangeAuto
        {
            get { return this.chkAutoRange.Checked; }
            set { this.chkAutoRange.Checked = value; }
        }

        /// <summary>レンジプロパティ</summary>
        internal decimal Range
        {
            // Clamps the incoming value to the range input's limits; for example, 2000 with a
            // MaxValue of 1000 stores 1000.
            set
            {
                try
                {
                    // Marks the change as coming from the owner, so dhiRange_ValueChanged still
                    // writes the row and raises its event but leaves the auto-range check on; the
                    // finally block clears the flag even if the assignment throws.
                    this.autoRanging = true;
                    if (this.dhiRange.MaxValue < value)
                    {
                        this.dhiRange.Value = this.dhiRange.MaxValue;
                    }
                    else if (this.dhiRange.MinValue > value)
                    {
                        this.dhiRange.Value = this.dhiRange.MinValue;
                    }
                    else
                    {
                        this.dhiRange.Value = value;

                    }
                    // Each offset step equals one full range, so stepping the offset moves the
                    // trace by exactly one range.
                    dhiOffset.Increment = dhiRange.Value;
                }
                finally
                {
                    this.autoRanging = false;
                }
            }
        }

        /// <summary>レンジの初期化プロパティ</summary>
        internal decimal InitialzeRange
        {
            set
            {
                // With isInitting set, dhiRange_ValueChanged returns at once, so the row is not
                // updated and no event is raised; only the value and the offset increment change.
                this.isInitting = true;
                this.Range = value;
                this.isInitting = false;
            }
        }

        /// <summary>小数点以下桁数</summary>
        internal byte PointUnderLen
        {
            // Range and offset are always given the same decimal places in Changed_Parameter, so
            // the offset's count stands for both.
            get { return Convert.ToByte(dhiOffset.DecimalPlaces); }
        }

        /// <summary>オフセットの最大値プロパティ</summary>
        internal decimal OffsetMax
        {
            get { return dhiOffset.MaxValue; }
        }

        /// <summary>オフセットの最小値プロパティ</summary>
        internal decimal OffsetMin
        {
            get { return dhiOffset.MinValue; }
        }

        /// <summary>オフセット値プロパティ</summary>
        internal decimal OffsetValue
        {
            set { dhiOffset.Value = value; }
        }

        /// <summary>オフセットの初期化プロパティ</summary>
        internal decimal InitialzeOffsetValue
        {
            set
            {
                // Sets the offset without writing it to the channel row or raising
                // ChannelOffset_ValueChanged.
                this.isInitting = true;
                this.OffsetValue = value;
                this.isInitting = false;
            }
        }

        /// <summary>チャンネルの色</summary>
        public System.Drawing.Color ChannelColor
        {
            get { return lblColor.BackColor; }
            set
            {
                // Assigns only when the colour differs, which avoids a repaint when the same
                // colour is set again.
                if (!this.lblColor.BackColor.Equals(value)) { this.lblColor.BackColor = value; }
            }
        }

        /// <summary>トレースのチャンネル プロパティ</summary>
        public SS06000.Channel CH
        {
            get { return this.channel; }
            set
            {
                this.channel = value;
                // The label's current text is used as the format string, so its {0} receives the
                // one-based channel number; for example, channel value 0 displays 1.
                this.lblChannel.Text = string.Format(this.lblChannel.Text, (int)this.channel + 1);
            }
        }

        /// <summary>値1</summary>
        public object Value1
        {
            // Always returns 0 and discards any assignment, as does Value2.
            get { return 0; }
            set{}
        }

        /// <summary>値2</summary>
        public object Value2
        {
            get { return 0; }
            set{}
        }
        #endregion [Property]

        #region [Method]

        /// <summary>トレースのパラメータを変更したときに行う処理</summary>
        /// <param name="initRangeOffset">レンジとオフセットを初期化するかどうか</param>
        internal void Changed_Parameter(bool initRangeOffset)
        {
            // Clears the controls first, so a channel with no target is left blank as well as
            // disabled.
            InitControls();

            SS06000.Data.DSTraceInfo.ChannelSelectRow selectRow = this.tblCHSel.SelectChannelSelectRow(this.channel);

            // A null Value in the select row means no measurement target is chosen; the control is
            // disabled and nothing else is loaded.
            this.Enabled = !selectRow.IsValueNull();

            if (selectRow.IsValueNull())
            {
                return;
            }

            // チャンネルの計測対象が "未選択" ではなかったら

            // 設定値の作成
            // 表示形式
            CalvaVik.SetupSystem.SS00020.DataType type;

            // 小数点以下桁数
            int iPointUnderLen = 0;

            // 単位
            string asc = string.Empty;
            
            // Any value other than "FF" is parsed as a hexadecimal byte and looked up in the
            // EXT_TBL_400 table for the type, decimal places and unit; "FF" takes them from the
            // select row itself.
            if (!selectRow.Value.Equals("FF"))
            {
                SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow RowExt400;

                // 拡張原点復帰方法テーブルから、入力信号選択先パラメータの値を取得する

                RowExt400 = Util.SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.tblExt400, Convert.ToByte(selectRow.Value, 16));

                // データタイプの設定
                bool string_is_Signed = true;

                // Data type code "02" selects the unsigned variants below; every other code
                // selects signed ones.
                if (RowExt400.DataTypeCode.Equals("02")) // 文字列型
                {
                    string_is_Signed = false;
                }
                iPointUnderLen = RowExt400.PointUnderLen;

                // DataLen is a byte size: 1, 2 and 4 give 8-, 16- and 32-bit types, and any other
                // size falls through to the 64-bit types.
                switch (RowExt400.DataLen)
                {
                    case 0x01:

                        if (string_is_Signed)
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.SByte;
                        }
                        else
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.Byte;
                        }

                        break;

                    case 0x02:

                        if (string_is_Signed)
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.Short;
                        }
                        else
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.UShort;
                        }

                        break;

                    case 0x04:

                        if (string_is_Signed)
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.Int;
                        }
                        else
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.UInt;
                        }

                        break;

                    default:

                        if (string_is_Signed)
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.Long;
                        }
                        else
                        {
                            type = CalvaVik.SetupSystem.SS00020.DataType.ULong;
                        }

                        break;
                }

                // 単位の設定 
                asc = RowExt400.Unit;

                // 最大値の設定
                decimal ext400LimitUpper = RowExt400.LimitUpper;

                // 最小値の設定
                decimal ext400LimitLower = RowExt400.LimitLower;
            }
            else
            {
                // In this branch no unit is known, so the unit labels are cleared later.
                iPointUnderLen = selectRow.PointUnderLen;

                // データタイプの設定
                switch (Convert.ToByte(selectRow.DataType, 16))
                {
                    case 0x00: type = CalvaVik.SetupSystem.SS00020.DataType.SByte; break;
                    case 0x01: type = CalvaVik.SetupSystem.SS00020.DataType.Byte; break;
                    case 0x02: type = CalvaVik.SetupSystem.SS00020.DataType.Short; break;
                    case 0x03: type = CalvaVik.SetupSystem.SS00020.DataType.UShort; break;
                    case 0x04: type = CalvaVik.SetupSystem.SS00020.DataType.Int; break;
                    case 0x05: type = CalvaVik.SetupSystem.SS00020.DataType.UInt; break;
                    case 0x06: type = CalvaVik.SetupSystem.SS00020.DataType.Long; break;
                    case 0x08: type = CalvaVik.SetupSystem.SS00020.DataType.UInt; break;
                    default: type = CalvaVik.SetupSystem.SS00020.DataType.ULong; break;
                }

                // 単位の設定
                asc = string.Empty;
            }

            // Changing the decimal places and limits can change the inputs' values; isInitting
            // stops those changes from overwriting the saved range and offset in the row.
            try
            {
                // 範囲/オフセット値 の小数点以下桁数設定
                this.isInitting = true;
                dhiRange.DecimalPlaces = iPointUnderLen;
                dhiOffset.DecimalPlaces = iPointUnderLen;
                setMinMax_RangeOffset(type, iPointUnderLen);
            }
            finally
            {
                isInitting = false;
            }

            Displayed_Unit(asc);

            SS06000.Data.DSTraceInfo.ChannelInfoRow channelInfoRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);

            // Either branch runs chkEffective_CheckedChanged once. InitControls left the box
            // unchecked, so a visible channel fires the handler through Checked, and a hidden one
            // gets a direct call. Both paths store the visibility and raise
            // Channel_VisibledChanged.
            if (this.chkEffective.Checked != channelInfoRow.ChannelVisible)
            {
                this.chkEffective.Checked = channelInfoRow.ChannelVisible;
            }
            else
            {
                this.chkEffective_CheckedChanged(this.chkEffective, new EventArgs());
            }

            this.txtParameter.Text = selectRow.NM_Value;

            // Neither isInitting nor autoRanging is set here, so if restoring the saved range
            // changes the value, dhiRange_ValueChanged writes it back, updates the offset
            // increment, clears the auto-range check and raises ChannelRange_ValueChanged.
            if (initRangeOffset)
            {
                // レンジとオフセットを保存値に戻す
                dhiRange.Value = channelInfoRow.Range;
                dhiOffset.Value = channelInfoRow.Offset;
            }
        }

        #region [Event-Method]

        /// <summary>チャンネル表示のチェックボックスをクリックしたとき</summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            // Programmatic updates in InitControls and Changed_Parameter set this flag, so only a
            // user click, or the direct call from Changed_Parameter, reaches the row.
            if (this.isInitting)
            {
                return;
            }

            SS06000.Data.DSTraceInfo.ChannelInfoRow cRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);

            // The channel-info row is the shared store for visibility; listeners receive the same
            // value in the event arguments.
            cRow.ChannelVisible = this.chkEffective.Checked;

            if (null != this.Channel_VisibledChanged) 
            { 
                this.Channel_VisibledChanged(this, new Util.ChannelDisplaydArgs(this.channel, this.chkEffective.Checked));
            }
        }

        /// <summary>レンジの値が変わったとき</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void dhiRange_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }

            SS06000.Data.DSTraceInfo.ChannelInfoRow cRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);

            // Every accepted range change is saved to the channel row and becomes the offset step.
            cRow.Range = this.dhiRange.Value;
            this.dhiOffset.Increment = dhiRange.Value;
            // A range change made by the user, rather than through the Range property, turns
            // auto-range off. Unchecking does not raise AutoRange_CheckedChanged, because that
            // event fires only on checking.
            if (!this.autoRanging)
            {
                this.chkAutoRange.Checked = false;
            }

            if (null != this.ChannelRange_ValueChanged) 
            {
                this.ChannelRange_ValueChanged(this, new Util.ChannelDisplaydArgs(this.channel, Util.ChannelDisplaydArgs.ValueType.Range, dhiRange.Value));
            }
        }

        /// <summary>オフセットの値が変わったとき</summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void dhiOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }

            SS06000.Data.DSTraceInfo.ChannelInfoRow cRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);

            // The offset is saved as typed; its limits come from setMinMax_RangeOffset.
            cRow.Offset = this.dhiOffset.Value;
            
            if (null != this.ChannelOffset_ValueChanged)
            {
                this.ChannelOffset_ValueChanged(this, new Util.ChannelDisplaydArgs(this.channel, Util.ChannelDisplaydArgs.ValueType.Offset, this.dhiOffset.Value));
            }
        }

        /// <summary>オートレンジのチェックを変更したとき</summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void chkAutoRange_CheckedChanged(object sender, EventArgs e)
        {
            updateAutoRangeImage();
            // Listeners hear only when auto-range is switched on; turning it off just swaps the
            // icon.
            if (this.chkAutoRange.Checked)
            {
                if (null != this.AutoRange_CheckedChanged)
                {
                    this.AutoRange_CheckedChanged(this, new Util.ChannelDisplaydArgs(this.channel));
                }
            }
        }

        /// <summary>外部の設定値入力コントロールがエンターした時点での設定値を保存するイベント</summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void DispParam_Enter(object sender, EventArgs e)
        {
            // Both dhiRange and dhiOffset are wired to this handler, and both record the range,
            // not their own value, on entry.
            this.escRange = dhiRange.Value;
        }

        /// <summary>外部の設定値変換コンポーネントの設定値が変更しているかを確認して、変更していたらレンジの自動切替のチェックをはずすイベント</summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void DispParam_Validated(object sender, EventArgs e)
        {
            // Auto-range is cleared only if the range differs from its value on entry. Editing
            // just the offset leaves the range unchanged and therefore keeps auto-range on.
            if (this.escRange == dhiRange.Value)
            {
                return;
            }

            chkAutoRange.Checked = false;
        }
        #endregion [Event-Method]

        /// <summary>外部の設定値変換コンポーネントの最小値・最大値を設定する</summary>
        /// <param name="type">データ型</param>
        /// <param name="iPointUnderLen">小数部桁数</param>
        private void setMinMax_RangeOffset(CalvaVik.SetupSystem.SS00020.DataType type, int iPointUnderLen)
        {
            // レンジ
            decimal max;
            decimal min;

            // The limits grow with the data width. With 0 decimal places, Byte types allow 10 to
            // 500, Short types 10 to 100,000, Int types 10 to 5,000,000, and all others 10 to
            // 5×10^18.
            switch (type)
            {
                case CalvaVik.SetupSystem.SS00020.DataType.SByte:
                case CalvaVik.SetupSystem.SS00020.DataType.Byte:
                    min = calcRangeValue(10, 0, iPointUnderLen);
                    max = calcRangeValue(500, 0, iPointUnderLen);
                    break;

                case CalvaVik.SetupSystem.SS00020.DataType.Short:
                case CalvaVik.SetupSystem.SS00020.DataType.UShort:
                    min = calcRangeValue(10, 0, iPointUnderLen);
                    max = calcRangeValue(100, 3, iPointUnderLen);
                    break;

                case CalvaVik.SetupSystem.SS00020.DataType.Int:
                case CalvaVik.SetupSystem.SS00020.DataType.UInt:
                    min = calcRangeValue(10, 0, iPointUnderLen);
                    max = calcRangeValue(5000, 6, iPointUnderLen);
                    break;

                default:
                    min = calcRangeValue(10, 0, iPointUnderLen);
                    max = calcRangeValue(5000, 15, iPointUnderLen);
                    break;
            }

            dhiRange.MaxValue = max;
            dhiRange.MinValue = min;

            // オフセット
            // レンジが負の値になるのでオフセットはマイナスも用意しておく
            dhiOffset.MaxValue = max;
            // The offset limits are symmetric around zero using the range maximum; for Int types
            // with 0 decimals this gives −5,000,000 to 5,000,000.
            dhiOffset.MinValue = max * -1;
        }

        /// <summary>レンジの値を計算する処理</summary>
        /// <param name="value">計算の値</param>
        /// <param name="multiplier">乗数</param>
        /// <param name="iPointUnderLen">小数点以下桁数</param>
        /// <returns>計算した値を返す</returns>
        private decimal calcRangeValue(int value, int multiplier, int iPointUnderLen)
        {
            // The result is value × 10^multiplier ÷ 10^iPointUnderLen. For example, (100, 3, 2)
            // gives 100,000 × 0.01 = 1000, and (10, 0, 2) gives 0.1.
            double dValue = value * Math.Pow(10, multiplier);
            if (iPointUnderLen != 0)
            {
                dValue = dValue * (1 / Math.Pow(10, iPointUnderLen));
            }

            // Convert.ToDecimal rounds the double to at most 15 significant digits before
            // converting.
            return Convert.ToDecimal(dValue);
        }

        /// <summary>初期化する</summary>
        private void InitControls()
        {
            try 
            {
                // All resets happen under isInitting, so none of them write to the channel row or
                // raise events.
                this.isInitting = true;

                this.chkEffective.Checked = false;

                this.txtParameter.Text = string.Empty;

                this.lblUnit.Text = string.Empty;

                this.dhiRange.Value = 0;
                this.dhiOffset.Value = 0;
            }
            finally 
            {
                this.isInitting = false;
            }
        }

        /// <summary>拡張原点復帰方法テーブルから、計算して求めた、単位を表示する</summary>
        /// <param name="unit">拡張原点復帰方法テーブルから、計算して求めた、単位</param>
        private void Displayed_Unit(string unit)
        {
            // unit must not be null, because Length is read directly; an empty string clears all
            // three unit labels.
            if (unit.Length == 0)
            {
                this.lblUnit.Text = string.Empty;
                this.lblUnit_Range.Text = string.Empty;
                this.lblUnit_Offset.Text = string.Empty;
                return;
            }

            // The unit is shown in brackets beside the parameter, the range and the offset; for
            // example, "mm" appears as "[mm]".
            this.lblUnit.Text = "[" + unit + "]";
            this.lblUnit_Range.Text = "[" + unit + "]";
            this.lblUnit_Offset.Text = "[" + unit + "]";
        }

        /// <summary>オートレンジのイメージの更新を行う</summary>
        private void updateAutoRangeImage()
        {
            // Called from the constructor and from every auto-range check change, so the icon
            // always follows the Checked state.
            this.chkAutoRange.Image = this.chkAutoRange.Checked ? Properties.Resources.Icon_AutoRangeEnable : Properties.Resources.Icon_AutoRangeDisable;
        }

        #endregion [Method]
    }
#pragma warning restore 1591
}
