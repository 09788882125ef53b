/*
 * Shows and edits how one analog trace channel is drawn: visibility, a vertical range picked from
 * a generated list or typed in, an offset, a waveform color and two value readouts.
 * Changed_Parameter resolves the channel's data type, decimal places and unit from the
 * channel-select row or from the address list. It then rebuilds the range list and loads
 * visibility, range mode, range and offset from the shared channel-info table. Each user edit is
 * written back to that table's row for the channel and raised as an event carrying the channel and
 * the value. CH and TBLExt400AddressList_ChannelSelPrm must be set before Changed_Parameter runs,
 * as Clone shows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Welverix.Framework.Controls.Windows;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06400.Properties;
using DataType = CalvaVik.SetupSystem.SS00020.DataType;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChDisp
{
    /// <summary>
    /// テストのアナログ波形表示コントロールです。
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class CtrlAnalogDisp : UserControl, ITraceMeasure, ICloneable
    {
        // ******************************************************* 
        // ToStringPow用使用 
        private const String FORMAT_POW = "{0}*10^{1}";
        /// <summary>
        /// Pattern ToStringPow uses for small numbers; a mantissa of 0.05 with exponent 3 yields
        /// "0.05*-10^3".
        /// </summary>
        private const String FORMAT_POW_DEC = "{0}*-10^{1}";

        // ******************************************************* 
        // フィールド 
        private Channel channel;
        /// <summary>
        /// Channel-select rows, looked up by channel in Changed_Parameter; their Value column
        /// decides whether the data type comes from the address list or from the row itself.
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable tblCHSel;
        /// <summary>
        /// Per-channel display settings (visibility, range input mode, range, offset); the handlers
        /// write user edits straight into the row for channel, and Clone hands the same table to
        /// the copy.
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable tblCHInfo;
        /// <summary>
        /// Address list searched in Changed_Parameter when the channel-select Value is not "FF"; it
        /// is set through TBLExt400AddressList_ChannelSelPrm, not through the constructor.
        /// </summary>
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400;
        /// <summary>
        /// True while code fills the controls; the visibility, range and offset change handlers
        /// then return at once, so programmatic changes neither write to tblCHInfo nor raise
        /// events.
        /// </summary>
        private Boolean isInitting;
        /// <summary>
        /// Range captured when a range or offset control gains focus, compared in
        /// DispParam_Validated to tell whether the user changed the range.
        /// </summary>
        private decimal escRange;
        /// <summary>
        /// Set only inside the Range setter; while it is true the range change handlers skip
        /// unchecking chkAutoRange, so a range pushed in from outside keeps auto range on.
        /// </summary>
        private Boolean autoRanging;

        // ******************************************************* 
        // イベント 
        /// <summary>値が変更されると発生します。</summary>
        public event EventHandler<ChannelDisplaydArgs> Channel_VisibledChanged;
        /// <summary>値が変更されると発生します。</summary>
        public event EventHandler<ChannelDisplaydArgs> ChannelRange_ValueChanged;
        /// <summary>値が変更されると発生します。</summary>
        public event EventHandler<ChannelDisplaydArgs> ChannelOffset_ValueChanged;
        /// <summary>値が変更されると発生します。</summary>
        public event EventHandler<ChannelDisplaydArgs> AutoRange_CheckedChanged;
        /// <summary>波形表示色が変更されると発生します。</summary>
        public event EventHandler ChannelColorChanged;

        /// <summary>
        /// Both tables are kept by reference; channel and the address list are still unset here, so
        /// Changed_Parameter must not run until CH and TBLExt400AddressList_ChannelSelPrm have been
        /// assigned.
        /// </summary>
        internal CtrlAnalogDisp(DSTraceInfo.ChannelSelectDataTable chSelectTable, DSTraceInfo.ChannelInfoDataTable chInfoTable)
        {
            // The controls are created here, so this call has to come before the icon update and
            // the handler wiring below.
            this.InitializeComponent();	// 本コードで必須

            // オートレンジ画像の初期化
            updateAutoRangeImage();

            // テーブルセット
            this.tblCHSel = chSelectTable;
            this.tblCHInfo = chInfoTable;

            // コントロールイベントの登録
            dhiRange.ValueChanged += new EventHandler(dhiRange_ValueChanged);
            // Up/down clicks on the range input are intercepted so stepping moves between list
            // values instead of by the fixed increment.
            dhiRange.UpDownClick += new ExtDecimalHexaInput.ExtUpDownEventHandler(dhiRange_UpDownClick);
            dhiOffset.ValueChanged += new EventHandler(dhiOffset_ValueChanged);
            // Offset up/down snaps to multiples of the current range; see dhiOffset_UpDownClick.
            dhiOffset.UpDownClick += new ExtDecimalHexaInput.ExtUpDownEventHandler(dhiOffset_UpDownClick);
            lblColor.Click += new EventHandler(lblColor_Click);
        }

        /// <summary>
        /// コントロールの高さをセットします。
        /// </summary>
        internal ControlDispType CtrlType
        {
            // Width stays 293; the height ends one pixel under the offset input for Screen, or
            // under dhlValue01 for any other type, so rows laid out below that point are clipped.
            set
            {
                if (value == ControlDispType.Screen)
                {
                    // オフセットの下に隙間をあける
                    this.Size = new System.Drawing.Size(293, dhiOffset.Bottom + 1);
                }
                else
                {
                    // Value1の下に隙間をあける
                    this.Size = new System.Drawing.Size(293, dhlValue01.Bottom + 1);
                }
            }
        }

        /// <summary>結果表示テーブルをセットします。</summary>
        internal DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBLExt400AddressList_ChannelSelPrm
        {
            set
            {
                // Only the reference is stored; nothing on screen changes until Changed_Parameter
                // re-reads it.
                if (tblExt400 == null || !this.tblExt400.Equals(value))
                {
                    this.tblExt400 = value;
                    //labelForCheckなどへの設定はChanged_Parameter()で設定する
                }
            }
        }

        /// <summary>
        /// 自動レンジ設定を行います。
        /// </summary>
        internal bool IsRangeAuto
        {
            get { return this.chkAutoRange.Checked; }
            // When the state actually changes, setting true raises AutoRange_CheckedChanged
            // through chkAutoRange_CheckedChanged; setting false only swaps the icon.
            set { this.chkAutoRange.Checked = value; }
        }

        /// <summary>
        /// 外部（ドラッグ＆ドロップによる表示条件変更時等）からレンジ設定を行います。
        /// </summary>
        internal decimal Range
        {
            set
            {
                try
                {
                    // While the combo or input is changed below, the handlers they trigger see
                    // this flag and keep chkAutoRange checked; finally resets it even if a step
                    // throws.
                    autoRanging = true;

                    // ImageIndex 0 means list mode (cmbRange shown) and 1 means direct input
                    // (dhiRange shown), matching the visibility set in Changed_Parameter and
                    // btnAddress_Click.
                    if (btnAddress.ImageIndex == 0)
                    {
                        bool isApply = false;

                        // 指定した値以上のレンジを設定します。
                        for (int i = 0; i < tblDataRange.Rows.Count; i++)
                        {
                            // Rows are added in ascending order, so the first match is the
                            // smallest list value not below the request; with 1, 2, 5, 10 a
                            // request of 3 selects 5.
                            if ((decimal)tblDataRange.Rows[i][colVal] >= value)
                            {
                                // 指定値以上があったら、それを適用する。見つからなかったら、cmbRange側で調整する
                                cmbRange.SelectedValue = (decimal)tblDataRange.Rows[i][colVal];
                                isApply = true;
                                break;
                            }
                        }

                        // 見つからなかったら
                        if (!isApply)
                        {
                            // 最大値を設定する。
                            cmbRange.SelectedIndex = cmbRange.Items.Count - 1;
                        }
                    }
                    else
                    {
                        // Outside list mode the request is held inside dhiRange's bounds, which
                        // Set_CmbRangeItem sets to the smallest and largest list values; 0.5
                        // against a 1..500 list becomes 1.
                        if (this.dhiRange.MaxValue < value)
                        {
                            // 指定値が入力範囲外（上） -> クリップする
                            this.dhiRange.Value = this.dhiRange.MaxValue;
                        }
                        else if (this.dhiRange.MinValue > value)
                        {
                            // 指定値が入力範囲外（下） -> クリップする
                            this.dhiRange.Value = this.dhiRange.MinValue;
                        }
                        else
                        {
                            // 指定値を設定する。
                            this.dhiRange.Value = value;
                        }
                    }
                }
                finally
                {
                    autoRanging = false;
                }
            }
        }

        /// <summary>
        /// 現在設定されている小数点の位置で扱われる結果の小数点以下桁数を取得します。
        /// </summary>
        internal byte PointUnderLen
        {
            // Reads the decimal places that Changed_Parameter gave both the range and offset
            // inputs from the resolved PointUnderLen.
            get { return Convert.ToByte(dhiOffset.DecimalPlaces); }
        }

        /// <summary>
        /// オフセットの有効な最大値を取得します。
        /// </summary>
        internal decimal OffsetMax
        {
            // Equals the largest range list value once Set_CmbRangeItem has run; OffsetMin is its
            // negation.
            get { return dhiOffset.MaxValue; }
        }

        /// <summary>
        /// オフセットの有効な最小値を取得します。
        /// </summary>
        internal decimal OffsetMin
        {
            get { return dhiOffset.MinValue; }
        }

        /// <summary>
        /// 外部（ドラッグ＆ドロップによるオフセット値変更時等）からオフセット値を設定します。
        /// </summary>
        internal decimal OffsetValue
        {
            set
            {
                // The value goes through the input control, so if it raises its change event, the
                // offset handler writes it to tblCHInfo and fires ChannelOffset_ValueChanged.
                dhiOffset.Value = value;
            }
        }

        /// <summary>
        /// 本項目に対応するトレースチャンネルの波形表示色をセットします。
        /// </summary>
        public Color ChannelColor
        {
            get { return lblColor.BackColor; }
            set
            {
                // The event fires only on a real change, so assigning the current color is silent.
                if (!this.lblColor.BackColor.Equals(value))
                {
                    this.lblColor.BackColor = value;
                    if (ChannelColorChanged != null)
                    {
                        ChannelColorChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 読み込んでいるグラフの上下幅を拡大／縮小します。
        /// </summary>
        public void RangeZoom(int zoomCount)
        {
            // Zooming works only in list mode on an enabled control with a non-empty list;
            // otherwise the call does nothing.
            Boolean isForm_Combox = (btnAddress.ImageIndex == 0);                               // 表示モードコンボボックスモードかどうか

            if (!Enabled)
            {
                return;
            }
            if (!cmbRange.Enabled)
            {
                return;
            }
            if (!isForm_Combox)
            {
                return;
            }
            if (tblDataRange.Rows.Count <= 0)
            {
                return;
            }
            // A positive zoomCount moves toward larger ranges because the list is ascending, and
            // the result is clamped to the list; index 3 with zoomCount 2 gives 5, index 1 with -4
            // gives 0.
            int selectIndex = cmbRange.SelectedIndex;
            int newIndex = selectIndex + zoomCount;
            if (newIndex < 0)
            {
                newIndex = 0;
            }
            else if (tblDataRange.Rows.Count <= newIndex)
            {
                newIndex = tblDataRange.Rows.Count - 1;
            }
            // When the index actually changes, cmbRange_SelectedIndexChanged stores the range,
            // unchecks auto range and raises ChannelRange_ValueChanged.
            cmbRange.SelectedIndex = newIndex;
        }

        /// <summary>
        /// 本項目をコピーします。
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // The copy shares both tables by reference, so its settings are re-read from the same
            // stored rows rather than copied from this control's inputs.
            var ctrl = new CtrlAnalogDisp(this.tblCHSel, this.tblCHInfo);       // フィールド値も設定する（アドレスリストへの参照はコンストラクタの必要引数ではないので注意）
            ctrl.Dock = this.Dock;
            ctrl.TBLExt400AddressList_ChannelSelPrm = tblExt400;        // フィールド値も設定する
            ctrl.CH = channel;                  // フィールド値も設定する
            ctrl.ChannelColor = this.ChannelColor;
            ctrl.Changed_Parameter();           // これフィールド値から読んでるので必須
            // 以降、表示設定を変更する
            ctrl.btnAddress.Visible = false;
            ctrl.chkAutoRange.Visible = false;
            ctrl.CtrlType = ControlDispType.Print;
            // Copied after Changed_Parameter, which would otherwise overwrite the value label
            // display types with the channel's defaults.
            ctrl.OffsetDisplayType = this.dhiOffset.DisplayType;
            ctrl.Value1DisplayType = this.dhlValue01.DisplayType;
            ctrl.Value2DisplayType = this.dhlValue02.DisplayType;

            return ctrl;
        }

        /// <summary>
        /// このコントロールに対応する解析チャンネルを設定・取得します。
        /// </summary>
        public Channel CH
        {
            get { return channel; }
            set
            {
                this.channel = value;
                // Any {0} in the label's current text receives the channel number plus one, so
                // channel value 0 is shown as 1.
                this.lblChannel.Text = String.Format(this.lblChannel.Text, (byte)channel + 1);
            }
        }

        /// <summary>
        /// Value1の表示文字列を設定・取得します。
        /// </summary>
        public Object Value1
        {
            get { return this.dhlValue01.Text; }
            set
            {
                if (value != null)
                {
                    // The object must be a boxed decimal for this unboxing cast; null clears the
                    // label instead.
                    this.dhlValue01.Value = (decimal)value;
                }
                else
                {
                    this.dhlValue01.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Value2の表示文字列を設定・取得します。
        /// </summary>
        public Object Value2
        {
            get { return this.dhlValue02.Text; }
            set
            {
                if (value != null)
                {
                    // Same rules as Value1: a boxed decimal, or null to clear.
                    this.dhlValue02.Value = (decimal)value;
                }
                else
                {
                    this.dhlValue02.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// オフセットの10進/16進表示形式を設定します。
        /// </summary>
        public ExtDecimalHexaInput.DecimalHexaType OffsetDisplayType
        {
            set
            {
                // Changed_Parameter never touches the offset display type, so it keeps whatever is
                // set here.
                this.dhiOffset.DisplayType = value;
            }
        }

        /// <summary>
        /// Value1の10進/16進表示形式を設定します。
        /// </summary>
        public ExtDecimalHexaLabel.DecimalHexaType Value1DisplayType
        {
            set
            {
                this.dhlValue01.DisplayType = value;
            }
        }

        /// <summary>
        /// Value2の10進/16進表示形式を設定します。
        /// </summary>
        public ExtDecimalHexaLabel.DecimalHexaType Value2DisplayType
        {
            set
            {
                this.dhlValue02.DisplayType = value;
            }
        }

        /// <summary>
        /// 表示パラメータを再適用します。
        /// </summary>
        internal void Changed_Parameter()
        {
            // Clears the fields without firing handlers before anything is reloaded.
            InitControls();

            DSTraceInfo.ChannelSelectRow row = tblCHSel.SelectChannelSelectRow(channel);
            // A channel whose select row has no Value is disabled and left with the cleared
            // fields.
            this.Enabled = !row.IsValueNull();
            if (row.IsValueNull())
            {
                return;
            }

            DataType dataType;
            int underLen = 0;
            string unit = String.Empty;

            // 動的＆複数アドレスのアドレス情報検索、あるいはリストにない固定アドレスのアドレス情報検索
            if (!row.Value.Equals("FF"))
            {
                // Extテーブルから関連する行をMemoryAddrで抽出してくる
                DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow labelForCheck = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(tblExt400, Convert.ToByte(row.Value, 16));
                bool isSigned = true;
                // Only data type code "02" is unsigned; every other code is treated as signed.
                if (labelForCheck.DataTypeCode.Equals("02"))
                {
                    isSigned = false;
                }

                underLen = labelForCheck.PointUnderLen;             // デフォルト表示設定（小数点以下桁数）

                // The byte width picks the type: lengths 1, 2 and 4 map to 8-, 16- and 32-bit
                // types, and any other length to 64-bit; length 2 with code "02" gives UShort.
                switch (labelForCheck.DataLen)           // デフォルト表示設定（データ型）
                {
                    case 1:
                        dataType = isSigned ? DataType.SByte : DataType.Byte;
                        break;
                    case 2:
                        dataType = isSigned ? DataType.Short : DataType.UShort;
                        break;
                    case 4:
                        dataType = isSigned ? DataType.Int : DataType.UInt;
                        break;
                    default:
                        dataType = isSigned ? DataType.Long : DataType.ULong;
                        break;
                }

                unit = labelForCheck.Unit;                          // デフォルト表示設定（単位）
                var limitUpper = labelForCheck.LimitUpper;
                var limitLower = labelForCheck.LimitLower;

                if ((labelForCheck.DataTypeCode.Equals("01"))        // DataTypeCodeが「01」「02」「80」「81」のみ「10進」に設定
                 || labelForCheck.DataTypeCode.Equals("02")
                 || labelForCheck.DataTypeCode.Equals("80")
                 || labelForCheck.DataTypeCode.Equals("81"))
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                }
                else
                {
                    // Any code other than the four above shows both value labels in hexadecimal.
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                }
            }
            else
            {
                // For "FF" the row itself carries decimals and a hex type code: 00 to 06 map to
                // signed/unsigned pairs from 8 to 64 bits, 08 maps to UInt, and any other code to
                // ULong; "04" gives Int.
                underLen = row.PointUnderLen;
                switch (Convert.ToByte(row.DataType, 16))
                {
                    case 0x00: dataType = DataType.SByte; break;
                    case 0x01: dataType = DataType.Byte; break;
                    case 0x02: dataType = DataType.Short; break;
                    case 0x03: dataType = DataType.UShort; break;
                    case 0x04: dataType = DataType.Int; break;
                    case 0x05: dataType = DataType.UInt; break;
                    case 0x06: dataType = DataType.Long; break;
                    case 0x08: dataType = DataType.UInt; break;
                    default: dataType = DataType.ULong; break;
                }
                // Codes 06 and above, including the 08 UInt case, show values in hexadecimal;
                // lower codes show decimal.
                if (Convert.ToByte(row.DataType, 16) >= 6)
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                }
                else
                {
                    // 10進表示
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                }
            }

            try
            {
                // The list is rebuilt under isInitting so selection changes caused by clearing and
                // refilling the bound table neither overwrite the stored range nor raise events.
                this.isInitting = true;
                this.dhiRange.DecimalPlaces = underLen;
                this.dhiOffset.DecimalPlaces = underLen;
                this.Set_CmbRangeItem(dataType, underLen);
            }
            finally
            {
                this.isInitting = false;
            }
            this.dhlValue01.DataType = dataType;
            this.dhlValue01.UnderLen = underLen;
            this.dhlValue02.DataType = dataType;
            this.dhlValue02.UnderLen = underLen;
            this.Displayed_Unit(unit);

            // トレースチャンネル情報の読み込み
            DSTraceInfo.ChannelInfoRow chRow_Copy = tblCHInfo.SelectChannelInfoRow(channel);
            // When the stored visibility equals the current check state no CheckedChanged would
            // fire, so the handler is called directly; either way the row is written and
            // Channel_VisibledChanged is raised.
            if (this.chkEffective.Checked != chRow_Copy.ChannelVisible)
            {
                this.chkEffective.Checked = chRow_Copy.ChannelVisible;
            }
            else
            {
                this.chkEffective_CheckedChanged(this.chkEffective, new EventArgs());
            }

            // トレースチャンネル番号の表示と選択位置の適用
            txtParameter.Text = row.NM_Value;

            // レンジの選択位置の適用
            btnAddress.ImageIndex = chRow_Copy.RangeInputMode;                              // 矢印画像
            // The stored mode doubles as the button's image index, so the arrow image and the
            // visible range control follow it together.
            dhiRange.Visible = (btnAddress.ImageIndex == 1);
            cmbRange.Visible = (btnAddress.ImageIndex == 0);
            if (dhiRange.Visible)
            {
                // 手動
                this.dhiRange.Value = chRow_Copy.Range;
            }
            else
            {
                // 自動
                cmbRange.SelectedValue = chRow_Copy.Range;
                // A stored range that is not a list value leaves no selection; the first, smallest
                // entry is then chosen.
                if (0 < cmbRange.Items.Count && this.cmbRange.SelectedIndex < 0)
                {
                    this.cmbRange.SelectedIndex = 0;
                }
                // Called directly because an unchanged selection raises no event; it writes the
                // range back, sets the offset step, unchecks auto range and raises
                // ChannelRange_ValueChanged.
                this.cmbRange_SelectedIndexChanged(this.cmbRange, new EventArgs());
            }
            // Applied last, after Set_CmbRangeItem has set the offset bounds to plus and minus the
            // largest range.
            this.dhiOffset.Value = chRow_Copy.Offset;
        }

        // ******************************************************* 
        // 画面コントロールのイベント処理 
        private void btnAddress_Click(System.Object sender, System.EventArgs e)
        {
            // Toggles between list mode (0) and direct input (1), carrying the current range
            // across.
            if (btnAddress.ImageIndex == 0)
            {
                // マニュアル
                btnAddress.ImageIndex = 1;
                // SelectedValue is the decimal from the val column of the selected bound row.
                decimal tmpVal = (decimal)this.cmbRange.SelectedValue;
                if (this.dhiRange.MaxValue < tmpVal)
                {
                    // 指定値が入力範囲外（上） -> クリップする
                    this.dhiRange.Value = this.dhiRange.MaxValue;
                }
                else if (this.dhiRange.MinValue > tmpVal)
                {
                    // 指定値が入力範囲外（下） -> クリップする
                    this.dhiRange.Value = this.dhiRange.MinValue;
                }
                else
                {
                    // 指定値を設定する。
                    this.dhiRange.Value = tmpVal;
                }
            }
            else
            {
                // オート
                btnAddress.ImageIndex = 0;
                // Switching back to the list picks the smallest list value not below the typed
                // one; 7 against 1, 2, 5, 10 selects 10.
                decimal crntValue = dhiRange.Value;
                bool isApply = false;
                // 指定した値以上のレンジを設定します。
                for (int i = 0; i < tblDataRange.Rows.Count; i++)
                {
                    if ((decimal)tblDataRange.Rows[i][colVal] >= crntValue)
                    {
                        // 指定値以上があったら、それを適用する。見つからなかったら、cmbRange側で調整する
                        cmbRange.SelectedValue = (decimal)tblDataRange.Rows[i][colVal];
                        isApply = true;
                        break;
                    }
                }
                // 見つからなかったら
                if (!isApply)
                {
                    // 最大値を設定する。
                    cmbRange.SelectedIndex = cmbRange.Items.Count - 1;
                }
            }

            // Visibility follows the new mode, and RangeInputMode is stored so Changed_Parameter
            // restores the same mode later.
            dhiRange.Visible = (btnAddress.ImageIndex == 1);
            cmbRange.Visible = (btnAddress.ImageIndex == 0);

            // トレースチャンネル情報の更新
            tblCHInfo.SelectChannelInfoRow(channel).RangeInputMode = btnAddress.ImageIndex;

            // イベント発火
            if (this.ChannelRange_ValueChanged != null)
            {
                // The event carries the value of whichever range control is now visible.
                if (dhiRange.Visible)
                {
                    ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Range, dhiRange.Value));
                }
                else
                {
                    ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Range, (decimal)cmbRange.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Stores the visibility for channel and informs listeners; skipped while isInitting,
        /// though Changed_Parameter calls it after the flag is cleared.
        /// </summary>
        private void chkEffective_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }

            // トレースチャンネル情報の更新
            var selectedChannelRow = tblCHInfo.SelectChannelInfoRow(channel);
            selectedChannelRow.ChannelVisible = this.chkEffective.Checked;

            // イベント発火
            if (this.Channel_VisibledChanged != null)
            {
                this.Channel_VisibledChanged(this, new ChannelDisplaydArgs(channel, this.chkEffective.Checked));
            }
        }

        /// <summary>
        /// Skipped during initialisation and when nothing is selected, as with an empty list.
        /// </summary>
        private void cmbRange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }
            if (cmbRange.SelectedValue == null)
            {
                return;
            }

            // トレースチャンネル情報の更新
            var row = tblCHInfo.SelectChannelInfoRow(channel);
            // The selected range is stored, then reused as the offset step (range 50 makes the
            // offset up/down move in multiples of 50); unless the change came through Range, auto
            // range is cleared before ChannelRange_ValueChanged is raised.
            row.Range = (decimal)cmbRange.SelectedValue;

            // オフセットのUp/Downボタンの刻み位置を更新
            this.dhiOffset.Increment = (decimal)cmbRange.SelectedValue;

            // イベント発火
            if (!autoRanging) this.chkAutoRange.Checked = false;
            if (this.ChannelRange_ValueChanged != null)
            {
                this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Range, (decimal)cmbRange.SelectedValue));
            }
        }

        /// <summary>
        /// Mirrors cmbRange_SelectedIndexChanged for the direct input: stores the range, sets the
        /// offset step, clears auto range unless the value came through Range, and raises
        /// ChannelRange_ValueChanged.
        /// </summary>
        private void dhiRange_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }

            // トレースチャンネル情報の更新
            var row = tblCHInfo.SelectChannelInfoRow(channel);
            row.Range = dhiRange.Value;

            // オフセットのUp/Downボタンの刻み位置を更新
            this.dhiOffset.Increment = dhiRange.Value;

            // イベント発火
            if (!autoRanging) this.chkAutoRange.Checked = false;
            if (this.ChannelRange_ValueChanged != null)
            {
                this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Range, dhiRange.Value));
            }
        }

        /// <summary>
        /// Makes the range input step through list values. Up moves an exact list value to the next
        /// one and a value between entries to the higher neighbour; Down moves an exact value to
        /// the previous one and a value between entries to the lower neighbour. With 1, 2, 5, 10: 5
        /// up gives 10, 3 up gives 5, 3 down gives 2.
        /// </summary>
        private void dhiRange_UpDownClick(object sender, ExtUpDownEventArgs args)
        {
            if (args.Button == UpDownButton.Up)
            {
                for (int i = 0; i < tblDataRange.Rows.Count; i++)
                {
                    if ((decimal)tblDataRange.Rows[i][colVal] >= args.BeforeValue)
                    {
                        if ((decimal)tblDataRange.Rows[i][colVal] == args.BeforeValue)
                        {
                            if (i == tblDataRange.Rows.Count - 1)
                            {
                                // At the last entry the value is kept and the method returns
                                // before the write-back and auto-range clear below; the first
                                // entry on Down does the same.
                                dhiRange.Value = args.BeforeValue;
                                return;
                            }
                            else
                            {
                                dhiRange.Value = (decimal)tblDataRange.Rows[i + 1][colVal];
                                break;
                            }
                        }
                        else
                        {
                            dhiRange.Value = (decimal)tblDataRange.Rows[i][colVal];
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < tblDataRange.Rows.Count; i++)
                {
                    if ((decimal)tblDataRange.Rows[i][colVal] >= args.BeforeValue)
                    {
                        if ((decimal)tblDataRange.Rows[i][colVal] == args.BeforeValue)
                        {
                            if (i == 0)
                            {
                                dhiRange.Value = args.BeforeValue;
                                return;
                            }
                            else
                            {
                                dhiRange.Value = (decimal)tblDataRange.Rows[i - 1][colVal];
                                break;
                            }
                        }
                        else
                        {
                            dhiRange.Value = (decimal)tblDataRange.Rows[i - 1][colVal];
                            break;
                        }
                    }
                }
            }
            // Called directly so the stepped range is written back and announced here; auto range
            // is then cleared as for any manual step.
            dhiRange_ValueChanged(this.dhiRange, null);
            this.chkAutoRange.Checked = false;
        }

        private void dhiOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting)
            {
                return;
            }

            // トレースチャンネル情報の更新
            var row = tblCHInfo.SelectChannelInfoRow(channel);
            row.Offset = dhiOffset.Value;

            // イベント発火
            if (this.ChannelOffset_ValueChanged != null)
            {
                this.ChannelOffset_ValueChanged(this, new ChannelDisplaydArgs(channel, ChannelDisplaydArgs.ValueType.Offset, dhiOffset.Value));
            }
        }

        /// <summary>
        /// Snaps the offset to multiples of its increment, the current range. val is the offset in
        /// range units: a fractional val goes Up to the next multiple above and Down to the next
        /// below, while a whole val moves one full step. With increment 50: 120 gives 150 up and
        /// 100 down, -120 gives -100 up and -150 down, 100 gives 150 up.
        /// </summary>
        private void dhiOffset_UpDownClick(object sender, ExtUpDownEventArgs args)
        {
            decimal val = args.BeforeValue / this.dhiOffset.Increment;
            if (CommonUtil.HasDecimal(val))
            {
                if (args.Button == UpDownButton.Up)
                {
                    // Truncation rounds toward zero, so for a negative val the truncated multiple
                    // is already the one above, and for a positive val the one below.
                    if (val >= 0)
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * (decimal.Truncate(val) + 1);
                    }
                    else
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * decimal.Truncate(val);
                    }
                }
                else
                {
                    if (val >= 0)
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * decimal.Truncate(val);
                    }
                    else
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * (decimal.Truncate(val) - 1);
                    }
                }
            }
            else
            {
                if (args.Button == UpDownButton.Up)
                {
                    this.dhiOffset.Value = this.dhiOffset.Increment * (decimal.Truncate(val) + 1);
                }
                else
                {
                    this.dhiOffset.Value = this.dhiOffset.Increment * (decimal.Truncate(val) - 1);
                }
            }

            // The write-back and event are triggered here directly, then auto range is cleared.
            this.dhiOffset_ValueChanged(this.dhiOffset, null);
            this.chkAutoRange.Checked = false;
        }

        /// <summary>
        /// Only checking raises AutoRange_CheckedChanged; unchecking just swaps the icon.
        /// </summary>
        private void chkAutoRange_CheckedChanged(object sender, System.EventArgs e)
        {
            updateAutoRangeImage();
            if (this.chkAutoRange.Checked)
            {
                if (this.AutoRange_CheckedChanged != null)
                {
                    this.AutoRange_CheckedChanged(this, new ChannelDisplaydArgs(channel));
                }
            }
        }

        /// <summary>
        /// Attached to Enter of the range list and of both inputs; records the range of the active
        /// mode, using 0 when the list has no selection.
        /// </summary>
        private void DispParam_Enter(object sender, EventArgs e)
        {
            if (btnAddress.ImageIndex == 0)
            {
                if (cmbRange.SelectedValue == null)
                {
                    this.escRange = 0;
                }
                else
                {
                    this.escRange = (decimal)cmbRange.SelectedValue;
                }
            }
            else
            {
                this.escRange = dhiRange.Value;
            }
        }

        /// <summary>
        /// On leaving any of those controls, auto range is cleared only when the range differs from
        /// the value saved on Enter; offset edits alone leave it set.
        /// </summary>
        private void DispParam_Validated(object sender, EventArgs e)
        {
            if (btnAddress.ImageIndex == 0)
            {
                // No selection before and after counts as unchanged.
                if (cmbRange.SelectedValue == null && this.escRange == 0)
                {
                    return;
                }
                if (this.escRange == (decimal)cmbRange.SelectedValue)
                {
                    return;
                }
            }
            else
            {
                if (this.escRange == dhiRange.Value)
                {
                    return;
                }
            }

            this.chkAutoRange.Checked = false;
        }

        private void lblColor_Click(object sender, EventArgs e)
        {
            // The sender is the color button, so the dialog opens on the current waveform color;
            // OK assigns through ChannelColor, which raises ChannelColorChanged only if the color
            // differs.
            Control ctrl = (Control)sender;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.AnyColor = true;
                dialog.Color = ctrl.BackColor;
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    this.ChannelColor = dialog.Color;
                }
            }
        }

        // ******************************************************* 
        // プライベートメソッド
        private void Set_CmbRangeItem(DataType type, int iPointUnderLen)
        {
            // Rebuilds the range list for the data type: 9 entries up to 500 for 8-bit types, 16
            // up to 100×10^3 for 16-bit, 25 up to 5000×10^6 for 32-bit and 43 up to 5000×10^15 for
            // any other type. Each list is added in ascending order, which the range search, zoom
            // and up/down stepping rely on.
            tblDataRange.Rows.Clear();
            switch (type)
            {
                case DataType.Byte:
                case DataType.SByte:
                    AddCmbRangeItemTable(1, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 0, iPointUnderLen);
                    AddCmbRangeItemTable(20, 0, iPointUnderLen);
                    AddCmbRangeItemTable(50, 0, iPointUnderLen);
                    AddCmbRangeItemTable(100, 0, iPointUnderLen);
                    AddCmbRangeItemTable(200, 0, iPointUnderLen);
                    AddCmbRangeItemTable(500, 0, iPointUnderLen);
                    break;
                case DataType.UShort:
                case DataType.Short:
                    AddCmbRangeItemTable(1, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 0, iPointUnderLen);
                    AddCmbRangeItemTable(20, 0, iPointUnderLen);
                    AddCmbRangeItemTable(50, 0, iPointUnderLen);
                    AddCmbRangeItemTable(100, 0, iPointUnderLen);
                    AddCmbRangeItemTable(200, 0, iPointUnderLen);
                    AddCmbRangeItemTable(500, 0, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 3, iPointUnderLen);
                    AddCmbRangeItemTable(20, 3, iPointUnderLen);
                    AddCmbRangeItemTable(50, 3, iPointUnderLen);
                    AddCmbRangeItemTable(100, 3, iPointUnderLen);
                    break;
                case DataType.UInt:
                case DataType.Int:
                    AddCmbRangeItemTable(1, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 0, iPointUnderLen);
                    AddCmbRangeItemTable(20, 0, iPointUnderLen);
                    AddCmbRangeItemTable(50, 0, iPointUnderLen);
                    AddCmbRangeItemTable(100, 0, iPointUnderLen);
                    AddCmbRangeItemTable(200, 0, iPointUnderLen);
                    AddCmbRangeItemTable(500, 0, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 3, iPointUnderLen);
                    AddCmbRangeItemTable(20, 3, iPointUnderLen);
                    AddCmbRangeItemTable(50, 3, iPointUnderLen);
                    AddCmbRangeItemTable(100, 3, iPointUnderLen);
                    AddCmbRangeItemTable(500, 3, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 3, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 3, iPointUnderLen);
                    AddCmbRangeItemTable(10, 6, iPointUnderLen);
                    AddCmbRangeItemTable(50, 6, iPointUnderLen);
                    AddCmbRangeItemTable(100, 6, iPointUnderLen);
                    AddCmbRangeItemTable(500, 6, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 6, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 6, iPointUnderLen);
                    break;
                default:
                    AddCmbRangeItemTable(1, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 0, iPointUnderLen);
                    AddCmbRangeItemTable(20, 0, iPointUnderLen);
                    AddCmbRangeItemTable(50, 0, iPointUnderLen);
                    AddCmbRangeItemTable(100, 0, iPointUnderLen);
                    AddCmbRangeItemTable(200, 0, iPointUnderLen);
                    AddCmbRangeItemTable(500, 0, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 0, iPointUnderLen);
                    AddCmbRangeItemTable(10, 3, iPointUnderLen);
                    AddCmbRangeItemTable(20, 3, iPointUnderLen);
                    AddCmbRangeItemTable(50, 3, iPointUnderLen);
                    AddCmbRangeItemTable(100, 3, iPointUnderLen);
                    AddCmbRangeItemTable(500, 3, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 3, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 3, iPointUnderLen);
                    AddCmbRangeItemTable(10, 6, iPointUnderLen);
                    AddCmbRangeItemTable(50, 6, iPointUnderLen);
                    AddCmbRangeItemTable(100, 6, iPointUnderLen);
                    AddCmbRangeItemTable(500, 6, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 6, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 6, iPointUnderLen);
                    AddCmbRangeItemTable(10, 9, iPointUnderLen);
                    AddCmbRangeItemTable(50, 9, iPointUnderLen);
                    AddCmbRangeItemTable(100, 9, iPointUnderLen);
                    AddCmbRangeItemTable(500, 9, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 9, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 9, iPointUnderLen);
                    AddCmbRangeItemTable(10, 12, iPointUnderLen);
                    AddCmbRangeItemTable(50, 12, iPointUnderLen);
                    AddCmbRangeItemTable(100, 12, iPointUnderLen);
                    AddCmbRangeItemTable(500, 12, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 12, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 12, iPointUnderLen);
                    AddCmbRangeItemTable(10, 15, iPointUnderLen);
                    AddCmbRangeItemTable(50, 15, iPointUnderLen);
                    AddCmbRangeItemTable(100, 15, iPointUnderLen);
                    AddCmbRangeItemTable(500, 15, iPointUnderLen);
                    AddCmbRangeItemTable(1000, 15, iPointUnderLen);
                    AddCmbRangeItemTable(5000, 15, iPointUnderLen);
                    break;
            }

            // Clears the list's error mark once it has entries.
            if (cmbRange.Items.Count > 0)
            {
                cmbRange.IsError = false;
            }

            // The largest and smallest entries become the range input's bounds, and the offset may
            // run from minus to plus the largest; an 8-bit type with no decimals gives range
            // 1..500 and offset -500..500.
            decimal max = 0;
            decimal min = decimal.MaxValue;
            foreach (DataRow row in tblDataRange.Rows)
            {
                decimal value = (decimal)row[colVal];
                if (max < value)
                {
                    max = value;
                }
                if (min > value)
                {
                    min = value;
                }
            }

            this.dhiRange.MaxValue = max;
            this.dhiRange.MinValue = min;
            this.dhiOffset.MaxValue = max;
            this.dhiOffset.MinValue = max * -1;
        }

        private void AddCmbRangeItemTable(int value, int multiplier, int iPointUnderLen)
        {
            // Each entry is value×10^multiplier scaled down by the decimal places: (50, 3) with 1
            // decimal place gives 50000 × 0.1 = 5000, and (5, 0) with 2 gives 0.05. The double
            // goes into the decimal val column, and the text column gets its
            // CommonUtil.ToStringPow rendering.
            DataRow row = tblDataRange.NewRow();

            // 小数点以下桁数を考慮する
            double val = value * Math.Pow(10, multiplier);
            if (iPointUnderLen != 0)
            {
                val *= 1 / Math.Pow(10, iPointUnderLen);
            }

            row[colVal] = val;
            row[colText] = CommonUtil.ToStringPow(val, 15);
            tblDataRange.Rows.Add(row);
        }

        /// <summary>
        /// Clears the visible fields under isInitting so the zeroed range and offset are not
        /// written to tblCHInfo; the range list and the range and offset unit labels are left as
        /// they are.
        /// </summary>
        private void InitControls()
        {
            try
            {
                this.isInitting = true;
                this.chkEffective.Checked = false;
                this.txtParameter.Text = String.Empty;
                this.lblUnit.Text = String.Empty;
                this.dhiRange.Value = 0;
                this.dhiOffset.Value = 0;
                this.dhlValue01.Text = String.Empty;
                this.dhlValue02.Text = String.Empty;
            }
            finally
            {
                this.isInitting = false;
            }
        }

        /// <summary>
        /// Renders values above 10000 as mantissa*10^exponent, with the exponent a multiple of 3 up
        /// to max, and positive values below 0.0001 with FORMAT_POW_DEC; any other value uses plain
        /// ToString. 50000 gives "50*10^3", and 5e7 gives "50*10^6".
        /// </summary>
        private String ToStringPow(double d, int max)
        {
            String value = d.ToString();
            if (d > 1)
            {
                if (d > 10000)
                {
                    for (int i = 3; i <= max; i += 3)
                    {
                        // Takes the first exponent that leaves a mantissa below 10000; values at
                        // or above 10×10^(max+3) are scaled by 10^max instead.
                        if (d < 10 * Math.Pow(10, i + 3))
                        {
                            value = String.Format(FORMAT_POW, d / Math.Pow(10, i), i);
                            break;
                        }
                        else if (d >= 10 * Math.Pow(10, max + 3))
                        {
                            value = String.Format(FORMAT_POW, d / Math.Pow(10, max), max);
                            break;
                        }
                    }
                }
            }
            else if (d > 0 && d < 0.0001)
            {
                for (int i = 3; i <= max; i += 3)
                {
                    // Takes the first exponent i with d at least 10^-(i+3); 0.00005 at i = 3 gives
                    // "0.05*-10^3", and values below 10^-(max+3) use max.
                    if (d >= 1 / Math.Pow(10, i + 3))
                    {
                        value = String.Format(FORMAT_POW_DEC, d * Math.Pow(10, i), i);
                        break;
                    }
                    else if (d < 1 / Math.Pow(10, max + 3))
                    {
                        value = String.Format(FORMAT_POW_DEC, d * Math.Pow(10, max), max);
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Shows the unit in square brackets on the value, range and offset unit labels; a null or
        /// empty unit clears all three.
        /// </summary>
        private void Displayed_Unit(string unit)
        {
            if (string.IsNullOrEmpty(unit))
            {
                this.lblUnit.Text = String.Empty;
                this.lblUnit_Range.Text = String.Empty;
                this.lblUnit_Offset.Text = String.Empty;
            }
            else
            {
                this.lblUnit.Text = "[" + unit + "]";
                this.lblUnit_Range.Text = "[" + unit + "]";
                this.lblUnit_Offset.Text = "[" + unit + "]";
            }
        }

        private void updateAutoRangeImage()
        {
            // Picks the enabled or disabled icon from the check state; called at construction and
            // on every check change.
            this.chkAutoRange.Image = chkAutoRange.Checked ? Resources.Icon_AutoRangeEnable : Resources.Icon_AutoRangeDisable;
        }
    }
}
