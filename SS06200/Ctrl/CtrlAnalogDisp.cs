/*
 * Shows and edits the display settings of one trace channel. It reads the channel's selection,
 * axis and channel-info rows from tables the owner passes in. From them it derives a data type and
 * a decimal count, fills a list of range steps, and then writes the user's range, offset,
 * visibility and range-mode changes back into the channel-info row while raising events for
 * listeners. Changed_Parameter is the load path and needs CH and the Ext400 table set first. All
 * value handlers share the isInitting flag, so resets and list refills done by the code itself
 * write nothing into the row. Clone builds a print copy that reads the same tables.
 */
namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00020;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS06000;
    using CalvaVik.SetupSystem.SS06000.Data;
    using DataType = CalvaVik.SetupSystem.SS00020.DataType;
    using CalvaVik.SetupSystem.SS06000.Util;
    using Welverix.Framework.Controls.Windows;

    /// <summary>
    /// A user control for one channel's range, offset, visibility and color. It keeps references to
    /// the three tables given to its constructor and edits rows in them. It is hidden from the
    /// designer toolbox and is created in code through the internal constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class CtrlAnalogDisp : UserControl, ITraceMeasure, ICloneable
    {
        /// <summary>
        /// The four channel events carry the channel and, for range and offset, the new value. Each
        /// one is raised only when something has subscribed.
        /// </summary>
        public event EventHandler<CalvaVik.SetupSystem.SS06000.Util.ChannelDisplaydArgs> Channel_VisibledChanged;
        public event EventHandler<CalvaVik.SetupSystem.SS06000.Util.ChannelDisplaydArgs> ChannelRange_ValueChanged;
        public event EventHandler<CalvaVik.SetupSystem.SS06000.Util.ChannelDisplaydArgs> ChannelOffset_ValueChanged;
        public event EventHandler<CalvaVik.SetupSystem.SS06000.Util.ChannelDisplaydArgs> AutoRange_Clicked;
        /// <summary>
        /// Raised by the ChannelColor setter, and only when the new color differs from the current
        /// one.
        /// </summary>
        public event EventHandler ChannelColorChanged;

        /// <summary>トレース情報：軸情報テーブル(生のを持つとまずいので)</summary>
        private CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.AxisInfoDataTable tblAxisInfo;
        /// <summary>データ取得パラメータ選択情報テーブル(生のを持つとまずいので)</summary>
        private CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.ChannelSelectDataTable tblCHSel;
        /// <summary>チャンネル情報テーブル(生のを持つとまずいので)</summary>
        private CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.ChannelInfoDataTable tblCHInfo;
        /// <summary>Ext400アドレスリスト</summary>
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400;
        /// <summary>選択中のチャンネル</summary>
        private Channel channel;
        /// <summary>コントロールの初期化中ならtrue</summary>
        private bool isInitting;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CtrlAnalogDisp(CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.AxisInfoDataTable axisInfoTable
                                                                     , CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.ChannelSelectDataTable chSelectTable
                                                                     , CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.ChannelInfoDataTable chInfoTable)
        {
            // This must run before the wiring below, because it creates every child control that
            // the wiring touches.
            this.InitializeComponent();

            // The tables are kept by reference, so every write made by the handlers lands in the
            // caller's rows. Clone hands these same references to the copy.
            this.tblAxisInfo = axisInfoTable;
            this.tblCHSel = chSelectTable;
            this.tblCHInfo = chInfoTable;

            // Only the value and up/down events of the two numeric inputs and the color button's
            // click are wired here. The checkbox, combo, mode button and auto-range button are
            // wired in InitializeComponent.
            this.dhiRange.ValueChanged += this.dhiRange_ValueChanged;
            this.dhiRange.UpDownClick += this.dhiRange_UpDownClick;
            this.dhiOffset.ValueChanged += this.dhiOffset_ValueChanged;
            this.dhiOffset.UpDownClick += this.dhiOffset_UpDownClick;

            this.lblColor.Click += this.lblColor_Click;
        }

        /// <summary>
        /// コントロールタイプ
        /// </summary>
        internal ControlDispType CtrlType
        {
            set
            {
                // This property is write-only. It sets the control's height to end one pixel below
                // the offset input for screen use, or one pixel below the first value label for
                // print use.
                if (value == ControlDispType.Screen)
                {
                    this.Size = new System.Drawing.Size(this.Width, this.dhiOffset.Top + this.dhiOffset.Height + 1);
                }
                else //ControlDispType.Print
                {
                    this.Size = new System.Drawing.Size(this.Width, this.dhlValue01.Top + this.dhlValue01.Height + 1);
                }
            }
        }

        /// <summary>
        /// The Ext400 lookup table that Changed_Parameter uses when a channel's value is not "FF",
        /// so it must be set before loading such a channel. The setter stores the new table unless
        /// it equals the current one.
        /// </summary>
        internal CalvaVik.SetupSystem.SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable TBLExt400AddressList_ScrollChannelSelPrm
        {
            set
            {
                if (this.tblExt400 == null || this.tblExt400.Equals(value) == false)
                {
                    this.tblExt400 = value;
                }
            }
        }

        /// <summary>
        /// 自動レンジボタンが有効かどうか
        /// </summary>
        internal bool EnableAutoRange
        {
            // This enables or disables only the auto-range button, whose click does nothing but
            // raise AutoRange_Clicked.
            get { return this.chkAutoRange.Enabled; }
            set { this.chkAutoRange.Enabled = value; }
        }


        #region プロパティ

        internal decimal Range
        {
            set
            {
                // The button's image index doubles as the range input mode. Mode 0 picks a value
                // from the list, and mode 1 takes a free value in dhiRange.
                int iRangeInputMode = this.btnAddress.ImageIndex;    //選択モードを判断(0:表示レンジ, 1:物理量レンジ)

                if (iRangeInputMode == 0)
                {
                    bool isset = false;
                    // Rows are added in ascending order, so the first row at or above the value is
                    // the smallest step that covers it. With steps 10, 20, 50 and a value of 30,
                    // this picks 50.
                    for (int idx = 0; idx < this.tblDataRange.Rows.Count; idx++)
                    {
                        if ((decimal)this.tblDataRange.Rows[idx][this.colVal] >= value)
                        {
                            this.cmbRange.SelectedValue = (decimal)this.tblDataRange.Rows[idx][this.colVal];
                            isset = true;
                            break;
                        }
                    }
                    // A value above every step, such as 80 with the steps above, selects the last
                    // (largest) item.
                    if (!isset)
                    {
                        this.cmbRange.SelectedIndex = this.cmbRange.Items.Count - 1;
                    }
                }
                else
                {
                    // In free-value mode the value is clamped to dhiRange's limits.
                    // Set_CmbRangeItem sets those limits to the smallest and largest list step.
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

                }
            }
        }

        internal byte PointUnderLen
        {
            // Reports the decimal count that Changed_Parameter copied into dhiOffset.
            // Convert.ToByte throws OverflowException for counts above 255.
            get { return Convert.ToByte(this.dhiOffset.DecimalPlaces); }
        }

        internal decimal OffsetMax
        {
            // After Set_CmbRangeItem has run, OffsetMax and OffsetMin are plus and minus the
            // largest range step.
            get { return this.dhiOffset.MaxValue; }
        }

        internal decimal OffsetMin
        {
            get { return this.dhiOffset.MinValue; }
        }

        internal decimal OffsetValue
        {
            set { this.dhiOffset.Value = value; }
        }

        public Color ChannelColor
        {
            // The channel color is held only in the color button's BackColor; no separate field
            // stores it.
            get { return this.lblColor.BackColor; }
            set 
            {
                if (this.lblColor.BackColor.Equals(value) == false)
                {
                    this.lblColor.BackColor = value;

                    if (this.ChannelColorChanged != null)
                    {
                        this.ChannelColorChanged(this, new EventArgs());
                    }
                }
            }
        }


        #endregion

        #region パブリック メソッド

        //マウスホイール操作により、範囲の拡縮を行う。
        public void RangeZoom(int zoomCount)
        {
            int iRangeInputMode = this.btnAddress.ImageIndex;

            // The wheel is ignored unless the control is enabled, the list is enabled and in use
            // (mode 0), and the list has rows.
            if (this.Enabled == false
                || this.cmbRange.Enabled == false
                || iRangeInputMode != 0
                || tblDataRange.Rows.Count <= 0)
            {
                return;
            }

            int selecetedIndex = this.cmbRange.SelectedIndex;
            // A positive count moves toward larger ranges because the list ascends. From index 3
            // with a count of 2, index 5 is chosen, and the result is clamped to 0 and the last
            // index.
            int nextSelectedIndex = selecetedIndex + zoomCount;

            if (nextSelectedIndex < 0)
            {
                nextSelectedIndex = 0;
            }
            else if (this.tblDataRange.Rows.Count <= nextSelectedIndex)
            {
                nextSelectedIndex = this.tblDataRange.Rows.Count - 1;
            }

            // When the index actually changes, cmbRange_SelectedIndexChanged stores and announces
            // the new range.
            this.cmbRange.SelectedIndex = nextSelectedIndex;

        }

        public object Clone()
        {
            // The copy shares the original's table references, so its handlers edit the same rows
            // as the original.
            CtrlAnalogDisp clone = new CtrlAnalogDisp(this.tblAxisInfo, this.tblCHSel, this.tblCHInfo);

            clone.Dock = this.Dock;
            clone.TBLExt400AddressList_ScrollChannelSelPrm = this.tblExt400;
            clone.CH = this.channel;
            // The copy has no subscribers yet, so setting its color raises nothing.
            clone.ChannelColor = this.ChannelColor;

            // This loads the copy from the tables. It must come after CH and the Ext400 table are
            // set. It must also come before the three display-type assignments below, because
            // Changed_Parameter picks its own decimal or hex mode for the value labels, and those
            // later lines overwrite it with the original's current modes.
            clone.Changed_Parameter();

            // The print copy hides the mode and auto-range buttons and takes the shorter print
            // height.
            clone.btnAddress.Visible = false;
            clone.chkAutoRange.Visible = false;

            clone.CtrlType = ControlDispType.Print;
            clone.OffsetDisplayType = this.dhiOffset.DisplayType;
            clone.Value1DisplayType = this.dhlValue01.DisplayType;
            clone.Value2DisplayType = this.dhlValue02.DisplayType;

            return clone;
        }

        public Channel CH
        {
            get { return this.channel; }
            set
            {
                this.channel = value;
                // The label's text is used as a format string and receives the one-based channel
                // number, so a channel whose enum value is 0 is shown as 1.
                this.lblScrollChannel.Text = String.Format(this.lblScrollChannel.Text, ((int)this.channel + 1));
            }
        }

        public object Value1
        {
            // The getter returns the label's text, not a number. A non-null value given to the
            // setter must be a boxed decimal, since unboxing any other numeric type to decimal
            // throws InvalidCastException; null blanks the label.
            get { return (object)this.dhlValue01.Text; }
            set
            {
                if (value == null)
                {
                    this.dhlValue01.Text = string.Empty;
                }
                else
                {
                    this.dhlValue01.Value = (decimal)value;
                }
            }
        }

        public object Value2
        {
            // Same rules as Value1, applied to the second value label.
            get { return (object)this.dhlValue02.Text; }
            set
            {
                if (value == null)
                {
                    this.dhlValue02.Text = string.Empty;
                }
                else
                {
                    this.dhlValue02.Value = (decimal)value;
                }
            }
        }

        public ExtDecimalHexaInput.DecimalHexaType OffsetDisplayType
        {
            // These three setters are used by Clone to copy the original's decimal or hex display
            // modes onto the print copy.
            set { this.dhiOffset.DisplayType = value; }
        }

        public ExtDecimalHexaLabel.DecimalHexaType Value1DisplayType
        {
            set { this.dhlValue01.DisplayType = value; }
        }

        public ExtDecimalHexaLabel.DecimalHexaType Value2DisplayType
        {
            set { this.dhlValue02.DisplayType = value; }
        }

        /// <summary>
        /// チャンネル情報が更新されたとき、コントロールの見た目をDBの状態に更新する
        /// </summary>
        internal void Changed_Parameter()
        {
            // Clearing the fields first means an empty channel ends up blank rather than showing
            // the previous channel's text.
            this.InitControls();  //コントロール初期化

            //チャンネルが純粋なデータなのか、取得対象アドレスのデータなのかを確認する
            DSTraceInfo.ChannelSelectRow selectedChannelRow = this.tblCHSel.SelectChannelSelectRow(this.channel);
            // A channel with no value disables the whole control and returns early. In that case
            // the range list, limits and label data types from the last loaded channel stay as
            // they were.
            this.Enabled = !(selectedChannelRow.IsValueNull());   //Nullだったら、Disable
            if (selectedChannelRow.IsValueNull())
            {
                return;
            }

            // The axis row is found by the selection row's axis number and supplies the axis
            // number and name that are shown.
            DSTraceInfo.AxisInfoRow selectedAxisRow = this.tblAxisInfo.SelectAxisInfoRow(selectedChannelRow.AxisNo);
            this.txtAxisNo.Text = selectedAxisRow.AxisNo;
            this.txtAxisNM.Text = selectedAxisRow.AxisNM;

            //表示用レンジ・オフセット情報の算出, ラベルのデータ型を算出
            DataType dhType;
            int iPointUnderLen = 0;
            string unit = string.Empty;

            string dataTypeCode;

            // For the value "FF", the data type and decimals come from the selection row itself,
            // with DataType parsed as a hexadecimal byte. Any other value is parsed as hex and
            // looked up in the Ext400 table together with this axis's amp ID.
            if (selectedChannelRow.Value.Equals("FF"))
            {
                iPointUnderLen = selectedChannelRow.PointUnderLen;

                // Codes 0 to 6 map in order onto SByte, Byte, Short, UShort, Int, UInt and Long.
                // Code 8 maps onto UInt, and every other code, 7 included, maps onto ULong.
                switch (Convert.ToByte(selectedChannelRow.DataType, 16))
                {
                    case 0:
                        {
                            dhType = DataType.SByte;
                            break;
                        }
                    case 1:
                        {
                            dhType = DataType.Byte;
                            break;
                        }
                    case 2:
                        {
                            dhType = DataType.Short;
                            break;
                        }
                    case 3:
                        {
                            dhType = DataType.UShort;
                            break;
                        }
                    case 4:
                        {
                            dhType = DataType.Int;
                            break;
                        }
                    case 5:
                        {
                            dhType = DataType.UInt;
                            break;
                        }
                    case 6:
                        {
                            dhType = DataType.Long;
                            break;
                        }
                    case 8:
                        {
                            dhType = DataType.UInt;
                            break;
                        }

                    default://未サポートの場合→64bit扱い
                        {
                            dhType = DataType.ULong;
                            break;
                        }
                }

                unit = "";
                // Codes 6 and above show both value labels in hex, and lower codes show them in
                // decimal. On this branch the unit stays empty, so no unit is shown.
                if (Convert.ToByte(selectedChannelRow.DataType, 16) >= 6)
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;  //ラベル10進・16進表示切替
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                }
                else
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;  //ラベル10進・16進表示切替
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                }
            }
            else
            {
                // Convert.ToByte with base 16 throws FormatException on text that is not hex, and
                // OverflowException on values above FF.
                CalvaVik.SetupSystem.SS00080.DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow selectedExt400 = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.tblExt400,
                                                                                                                                                                selectedAxisRow.AmpID,
                                                                                                                                                                Convert.ToByte(selectedChannelRow.Value, 16));
                // Only type code "02" is treated as unsigned. Every other code, including one not
                // listed anywhere, gives a signed type.
                bool isSigned = true;

                dataTypeCode = selectedExt400.DataTypeCode;
                if (dataTypeCode.Equals("02") == true)
                {
                    isSigned = false;
                }

                iPointUnderLen = selectedExt400.PointUnderLen;

                // DataLen 1, 2 and 4 give the 8-, 16- and 32-bit types, and any other length gives
                // a 64-bit type. For example, length 2 with code "02" gives UShort, and length 3
                // with code "01" gives Long.
                switch (selectedExt400.DataLen)
                {
                    case 1:
                        {
                            if (isSigned == true)
                            {
                                dhType = DataType.SByte;
                            }
                            else
                            {
                                dhType = DataType.Byte;
                            }

                            break;
                        }
                    case 2:
                        {
                            if (isSigned == true)
                            {
                                dhType = DataType.Short;
                            }
                            else
                            {
                                dhType = DataType.UShort;
                            }

                            break;
                        }
                    case 4:
                        {
                            if (isSigned == true)
                            {
                                dhType = DataType.Int;
                            }
                            else
                            {
                                dhType = DataType.UInt;
                            }

                            break;
                        }
                    default:
                        {
                            if (isSigned)
                            {
                                dhType = DataType.Long;
                            }
                            else
                            {
                                dhType = DataType.ULong;
                            }

                            break;
                        }
                }

                // Here the unit text comes from the Ext400 row; Displayed_Unit puts it in brackets
                // later.
                unit = selectedExt400.Unit;
                var upperLimit = selectedExt400.LimitUpper;
                var lowerLimit = selectedExt400.LimitLower;

                // Codes 01, 02, 80 and 81 show values in decimal; every other code shows them in
                // hex.
                if (dataTypeCode.Equals("01") == true
                 || dataTypeCode.Equals("02") == true
                 || dataTypeCode.Equals("80") == true
                 || dataTypeCode.Equals("81") == true)
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;  //ラベル10進・16進表示切替
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
                }
                else
                {
                    this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;  //ラベル10進・16進表示切替
                    this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Hexa;
                }
            }

            try
            {
                // Changing DecimalPlaces and refilling the bound list can change the inputs and
                // the combo selection. With isInitting set, the handlers return at once instead of
                // writing these in-between values into the channel-info row. The finally block
                // clears the flag even if the build throws; otherwise every later user edit would
                // be ignored.
                this.isInitting = true;

                this.dhiRange.DecimalPlaces = iPointUnderLen;
                this.dhiOffset.DecimalPlaces = iPointUnderLen;
                this.Set_CmbRangeItem(dhType, iPointUnderLen);
            }
            finally
            {
                this.isInitting = false;
            }

            this.dhlValue01.DataType = dhType;   //ラベルのデータ型はイベントを発生させないので、このままでオッケー
            // The value labels use the same decimal count as the two inputs, so shown values and
            // limits line up.
            this.dhlValue01.UnderLen = iPointUnderLen;
            this.dhlValue02.DataType = dhType;
            this.dhlValue02.UnderLen = iPointUnderLen;

            // This runs after the data type work, so an empty unit from the "FF" branch blanks all
            // three unit labels.
            this.Displayed_Unit(unit);

            DSTraceInfo.ChannelInfoRow channelInfo = this.tblCHInfo.SelectChannelInfoRow(this.channel);  //戻り値がNullにならないことは分かっている。
            if (this.chkEffective.Checked != channelInfo.ChannelVisible)
            {
                this.chkEffective.Checked = channelInfo.ChannelVisible;
                //↑でイベントが起動されるので、チャンネル情報への反映はしなくてよい
            }
            else
            {
                //チェックの状態に関係なく、測定パラメータ名は表示したいので・・・
                this.chkEffective_CheckedChanged(this.chkEffective, new EventArgs());
            }

            this.txtParameter.Text = selectedChannelRow.NM_Value;
            // The stored mode decides which range control is shown: 1 shows the free input and 0
            // shows the list.
            this.btnAddress.ImageIndex = channelInfo.RangeInputMode;
            this.dhiRange.Visible = (this.btnAddress.ImageIndex == 1); //表示レンジか、物理量か。
            this.cmbRange.Visible = (this.btnAddress.ImageIndex == 0);
            if (this.dhiRange.Visible == true)
            {
                // Unlike the steps inside the try block, these assignments run with isInitting
                // false. Any handler they trigger therefore writes its value back into the same
                // row and notifies listeners.
                this.dhiRange.Value = channelInfo.Range;
            }
            else
            {
                //選択値を決定する
                this.cmbRange.SelectedValue = channelInfo.Range;

                if ((0 < this.cmbRange.Items.Count) && (this.cmbRange.SelectedIndex < 0))
                {
                    //範囲外の場合最初の要素を選択する
                    this.cmbRange.SelectedIndex = 0;
                }
                // This is called directly so that the offset step and the range notification
                // follow the loaded range. That happens even when setting SelectedValue left the
                // index unchanged and so raised no SelectedIndexChanged.
                this.cmbRange_SelectedIndexChanged(this.cmbRange, new EventArgs());
            }

            //描画する波形情報
            this.dhiOffset.Value = channelInfo.Offset;
        }

        #endregion

        #region イベント

        /// <summary>
        /// Toggles between list mode (0) and free-value mode (1) and carries the current range
        /// across. Going from list to input clamps the value to the input's limits. Going from
        /// input to list picks the smallest step at or above the value, so 30 with steps 10, 20, 50
        /// becomes 50, and a value above every step becomes the last step.
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            //表示しているコントロールの切り替えと、切り替えたときの値の代入
            if (this.btnAddress.ImageIndex == 0)
            {
                this.btnAddress.ImageIndex = 1;    //0:表示レンジ, 1:物理量レンジ のモードの切り替え
                // The unboxing to decimal matches the table, because colVal is a decimal column
                // and is the combo's value member.
                decimal value = (decimal)this.cmbRange.SelectedValue;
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

            }
            else
            {
                this.btnAddress.ImageIndex = 0;// 1から0へ→1:物理量レンジ, 0:表示レンジ のモードの切り替え
                decimal value = this.dhiRange.Value;

                bool isset = false;
                for (int idx = 0; idx < this.tblDataRange.Rows.Count; idx++)
                {
                    if ((decimal)this.tblDataRange.Rows[idx][this.colVal] >= value)
                    {
                        this.cmbRange.SelectedValue = (decimal)this.tblDataRange.Rows[idx][this.colVal];
                        isset = true;
                        break;
                    }
                }
                if (!isset)
                {
                    this.cmbRange.SelectedIndex = this.cmbRange.Items.Count - 1;
                }
            }

            // Visibility is switched only after the value has been carried into the control that
            // is about to appear.
            this.dhiRange.Visible = (this.btnAddress.ImageIndex == 1); //表示レンジか、物理量か。
            this.cmbRange.Visible = (this.btnAddress.ImageIndex == 0);
            //いつもはコントロールのEventHandlerで一緒に実行しているメソッドを、個々に実行した。

            DSTraceInfo.ChannelInfoRow channelInfo = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            // The new mode is written to the row at once, so that the next Changed_Parameter
            // restores the same control.
            channelInfo.RangeInputMode = this.btnAddress.ImageIndex;

            //レンジの値をチャンネル情報に設定する
            if (this.ChannelRange_ValueChanged != null)
            {
                // Listeners receive the value of whichever range control is now visible.
                if (this.dhiRange.Visible == true)
                {
                    this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(this.channel,
                                                                                 ChannelDisplaydArgs.ValueType.Range,
                                                                                 this.dhiRange.Value));
                }
                else
                {
                    this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(this.channel,
                                                                                 ChannelDisplaydArgs.ValueType.Range,
                                                                                 (decimal)this.cmbRange.SelectedValue));
                }
            }

        }

        /// <summary>
        /// Ignored while loading. Otherwise the row's visibility follows the box and listeners are
        /// told. Changed_Parameter also calls this directly when the stored visibility already
        /// matches the box, so listeners are still told on every load.
        /// </summary>
        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isInitting == true)
            {
                return;
            }

            DSTraceInfo.ChannelInfoRow channelRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            channelRow.ChannelVisible = this.chkEffective.Checked;


            if (this.Channel_VisibledChanged != null)
            {
                this.Channel_VisibledChanged(this, new ChannelDisplaydArgs(this.channel, this.chkEffective.Checked));
            }
        }

        private void cmbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isInitting == true)
            {
                return;
            }

            // SelectedValue is null when nothing is selected, and nothing is stored or announced
            // then.
            if (this.cmbRange.SelectedValue == null)
            {
                return;
            }

            DSTraceInfo.ChannelInfoRow channelRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            channelRow.Range = (decimal)this.cmbRange.SelectedValue;
            // The range also becomes the offset step, so one offset click moves by one range. With
            // a range of 50, the offset steps through 0, 50, 100.
            this.dhiOffset.Increment = (decimal)this.cmbRange.SelectedValue;


            if (this.ChannelRange_ValueChanged != null)
            {
                //ユーザーが選択した値を通知する
                this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(this.channel,
                                                                             ChannelDisplaydArgs.ValueType.Range,
                                                                             (decimal)this.cmbRange.SelectedValue));
            }

        }

        /// <summary>
        /// Free-value counterpart of the list handler. dhiRange_UpDownClick also calls it directly
        /// with null event args, which it never reads.
        /// </summary>
        private void dhiRange_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting == true)
            {
                return;
            }

            DSTraceInfo.ChannelInfoRow channelRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            channelRow.Range = this.dhiRange.Value;
            this.dhiOffset.Increment = this.dhiRange.Value;

            if (this.ChannelRange_ValueChanged != null)
            {
                this.ChannelRange_ValueChanged(this, new ChannelDisplaydArgs(this.channel,
                                                                             ChannelDisplaydArgs.ValueType.Range,
                                                                             this.dhiRange.Value));
            }
        }

        /// <summary>
        /// Instead of the input's own increment, the up/down buttons walk through the list steps,
        /// using the value from before the click. With steps 10, 20, 50, up from 30 gives 50 and
        /// down from 30 gives 20, while up from 20 gives 50. Up from 50 keeps 50 and returns
        /// without notifying.
        /// </summary>
        private void dhiRange_UpDownClick(object sender, ExtUpDownEventArgs args)
        {
            if (args.Button == UpDownButton.Up)
            {
                //Offsetのときは、テーブルの値を直接代入しているので、直接代入
                for (int idx = 0; idx < this.tblDataRange.Rows.Count; idx++)
                {
                    if ((decimal)this.tblDataRange.Rows[idx][this.colVal] > args.BeforeValue)
                    {
                        this.dhiRange.Value = (decimal)this.tblDataRange.Rows[idx][this.colVal];
                        break;
                    }
                    else if ((decimal)this.tblDataRange.Rows[idx][this.colVal] == args.BeforeValue)
                    {
                        if (idx == this.tblDataRange.Rows.Count - 1)
                        {
                            //リスト内で最大値ならば値変更なし。
                            this.dhiRange.Value = args.BeforeValue;
                            return;
                        }
                        this.dhiRange.Value = (decimal)this.tblDataRange.Rows[idx + 1][this.colVal];
                        break;
                    }
                }
            }
            else
            {
                //Offsetのときは、テーブルの値を直接代入しているので、直接代入
                for (int idx = 0; idx < this.tblDataRange.Rows.Count; idx++)
                {
                    if ((decimal)this.tblDataRange.Rows[idx][this.colVal] > args.BeforeValue)
                    {
                        // This branch is reached at the first step above BeforeValue, so the row
                        // before it holds the largest step below that value.
                        this.dhiRange.Value = (decimal)this.tblDataRange.Rows[idx - 1][this.colVal];
                        break;
                    }
                    else if ((decimal)this.tblDataRange.Rows[idx][this.colVal] == args.BeforeValue)
                    {
                        if (idx == 0)
                        {
                            //リスト内で最小値ならば値変更なし。
                            this.dhiRange.Value = args.BeforeValue;
                            return;
                        }
                        this.dhiRange.Value = (decimal)this.tblDataRange.Rows[idx - 1][this.colVal];
                        break;
                    }
                }
            }

            //最後には、レンジ値が変更したことの通知
            this.dhiRange_ValueChanged(this.dhiRange, null);

        }

        private void dhiOffset_ValueChanged(object sender, EventArgs e)
        {
            if (this.isInitting == true)
            {
                return;
            }

            DSTraceInfo.ChannelInfoRow channelRow = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            channelRow.Offset = this.dhiOffset.Value;

            if (this.ChannelOffset_ValueChanged != null)
            {
                this.ChannelOffset_ValueChanged(this, new ChannelDisplaydArgs(this.channel,
                                                                              ChannelDisplaydArgs.ValueType.Offset,
                                                                              this.dhiOffset.Value));
            }
        }

        private void dhiOffset_UpDownClick(object sender, ExtUpDownEventArgs args)
        {
            // unit is the current offset counted in steps of Increment, which the range handlers
            // keep equal to the current range. The result is always a whole multiple of Increment,
            // so an offset typed off the grid snaps back onto it at the next click.
            decimal unit = args.BeforeValue / this.dhiOffset.Increment;

            // When the offset has a fractional step count, up goes to the next multiple above and
            // down to the next multiple below. With increment 20 and offset 50, unit is 2.5, so up
            // gives 60 and down gives 40. With offset -50, unit is -2.5, so up gives -40 and down
            // gives -60.
            if (CommonUtil.HasDecimal(unit))
            {
                //小数点の場合、端数があるのでちょっと複雑な計算をする
                if (args.Button == UpDownButton.Up)
                {
                    if (unit >= 0)
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * (Decimal.Truncate(unit) + 1);
                    }
                    else
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * Decimal.Truncate(unit);
                    }
                }
                else
                {
                    if (unit >= 0)
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * Decimal.Truncate(unit);
                    }
                    else
                    {
                        this.dhiOffset.Value = this.dhiOffset.Increment * (Decimal.Truncate(unit) - 1);
                    }
                }
            }
            else
            {
                //小数点ではない場合は、単純に値を変更すればよい
                if (args.Button == UpDownButton.Up)
                {
                    this.dhiOffset.Value = this.dhiOffset.Increment * (Decimal.Truncate(unit) + 1);
                }
                else
                {
                    this.dhiOffset.Value = this.dhiOffset.Increment * (Decimal.Truncate(unit) - 1);
                }

            }


            // This is called directly so that the snapped value is stored in the row and
            // announced.
            this.dhiOffset_ValueChanged(this.dhiOffset, null);

        }

        private void chkAutoRange_Click(object sender, EventArgs e)
        {
            // This control changes nothing itself; it only passes the channel to listeners.
            if (this.AutoRange_Clicked != null)
            {
                this.AutoRange_Clicked(this, new ChannelDisplaydArgs(this.channel));
            }
        }

        private void lblColor_Click(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // The dialog starts at the button's current color, and the using block disposes it
            // however the user closes it.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.AnyColor = true;
                dlg.Color = control.BackColor;
                var result = dlg.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    // Through the ChannelColor setter, ChannelColorChanged is raised only if OK
                    // returned a color different from the current one.
                    this.ChannelColor = dlg.Color;   //イベント内で、チャンネル情報にデータを反映済み
                }
            }
        }


        #endregion

        #region プライベート メソッド
        /// <summary>
        /// レンジコンボボックスの内容をセットします。
        /// </summary>
        private void Set_CmbRangeItem(DataType type, int iPointUnderLen)
        {
            // The combo is bound to this table, so clearing it first replaces the previous
            // channel's steps with the ones for the new type.
            this.tblDataRange.Rows.Clear();

            // Each case adds its steps in ascending order, which Range, RangeZoom,
            // btnAddress_Click and the range up/down walk all rely on. That gives 6 steps for the
            // 8-bit types, 13 for the 16-bit types, 22 for the 32-bit types and 40 for all others.
            switch (type)
            {
                case DataType.SByte:
                case DataType.Byte:
                    {
                        //10,20,50,100,200,500
                        this.AddCmbRangeItemTable(10, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(200, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 0, iPointUnderLen);

                        break;
                    }
                case DataType.Short:
                case DataType.UShort:
                    {
                        //10,20,50,100,200,500,1k,2k,5k,10k,20k,50k,100k
                        this.AddCmbRangeItemTable(10, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(200, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 0, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 3, iPointUnderLen);

                        break;
                    }
                case DataType.Int:
                case DataType.UInt:
                    {
                        //10,20,50,100,200,500,1k,2k,5k,10k,20k,50k,100k,500k,1M,5M … 5G
                        this.AddCmbRangeItemTable(10, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(200, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 0, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 3, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 6, iPointUnderLen);


                        break;
                    }
                default://SIZE_UINT64、SIZE_INT64
                    {
                        //10,20,50,100,200,500,1k,2k,5k,10k,20k,50k,100k,500k,1M,5M … 5E
                        this.AddCmbRangeItemTable(10, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(200, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(2000, 0, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 0, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(20, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 3, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 3, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 6, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 6, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 9, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 9, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 9, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 9, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 9, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 9, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 12, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 12, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 12, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 12, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 12, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 12, iPointUnderLen);

                        this.AddCmbRangeItemTable(10, 15, iPointUnderLen);
                        this.AddCmbRangeItemTable(50, 15, iPointUnderLen);
                        this.AddCmbRangeItemTable(100, 15, iPointUnderLen);
                        this.AddCmbRangeItemTable(500, 15, iPointUnderLen);
                        this.AddCmbRangeItemTable(1000, 15, iPointUnderLen);
                        this.AddCmbRangeItemTable(5000, 15, iPointUnderLen);

                        break;
                    }
            }

            //入力チェック用
            if (this.cmbRange.Items.Count > 0)
            {
                // Clears the list's error mark now that it has items to choose from.
                this.cmbRange.IsError = false;
            }
            // Max starts at 0 and min at Decimal.MaxValue so that the first row sets both. For
            // example, the 8-bit list with no decimals gives min 10 and max 500.
            decimal max = 0;
            decimal min = Decimal.MaxValue;
            foreach (DataRow row in this.tblDataRange.Rows)
            {
                decimal val = (decimal)row[this.colVal];
                if (max < val)
                {
                    max = val;
                }
                if (min > val)
                {
                    min = val;
                }
            }

            // The free input is bounded by the list's ends, and the offset by plus or minus the
            // largest step. In the 8-bit example, offsets can run from -500 to 500.
            this.dhiRange.MaxValue = max;
            this.dhiRange.MinValue = min;
            this.dhiOffset.MaxValue = max;
            this.dhiOffset.MinValue = max * -1;
        }

        /// <summary>
        /// レンジコンボボックス要素追加処理
        /// </summary>
        private void AddCmbRangeItemTable(int value, int multiplier, int iPointUnderLen)
        {
            DataRow row = this.tblDataRange.NewRow();

            // The step equals value times 10 to the multiplier, divided by 10 to the decimal
            // count. For example, 50 with multiplier 3 and 2 decimals gives 50000 × 0.01 = 500.
            double rangeValue = value * Math.Pow(10, multiplier);    //計算。DBから来た値により、指数部を求める
            if (iPointUnderLen != 0)
            {
                rangeValue *= (1 / (Math.Pow(10, iPointUnderLen)));          //計算。さらにDBから来た小数点以下の値を使って、求める
            }

            // colVal is a decimal column, so the double is converted to decimal on assignment.
            // That decimal is the value that SelectedValue returns.
            row[this.colVal] = rangeValue;
            // The text keeps exponent notation out of the list; colVal, not this text, is what is
            // compared and selected.
            row[this.colText] = CommonUtil.ToStringPow(rangeValue, 15);    //指数表記じゃなくすため。(15桁で折り返し)

            this.tblDataRange.Rows.Add(row);

        }

        /// <summary>
        /// コントロールを初期化する。
        /// </summary>
        private void InitControls()
        {
            // Resets the shown fields with isInitting set, so the zeros, blanks and false written
            // here never reach the channel-info row or listeners. The range list, mode button and
            // label data types are not reset here.
            try
            {
                this.isInitting = true;

                this.txtAxisNo.Text = string.Empty;
                this.txtAxisNM.Text = string.Empty;
                this.chkEffective.Checked = false;
                this.txtParameter.Text = string.Empty;
                this.lblUnit.Text = string.Empty;
                this.dhiRange.Value = 0;
                this.dhiOffset.Value = 0;
                this.dhlValue01.Text = string.Empty;
                this.dhlValue02.Text = string.Empty;
            }
            finally
            {
                this.isInitting = false;
            }
        }

        /// <summary>
        /// 単位をセットする
        /// </summary>
        private void Displayed_Unit(string unit)
        {
            // An empty unit blanks all three unit labels. Otherwise each label shows the unit in
            // square brackets, so mm is shown as [mm].
            if (unit.Length == 0)
            {
                lblUnit.Text = String.Empty;
                lblUnit_Range.Text = String.Empty;
                lblUnit_Offset.Text = String.Empty;
            }
            else
            {
                lblUnit.Text = "[" + unit + "]";
                lblUnit_Range.Text = "[" + unit + "]";
                lblUnit_Offset.Text = "[" + unit + "]";
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkEffective;
        private System.Windows.Forms.Label lblScrollChannel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its images are shown on btnAddress, whose ImageIndex is also the range-mode flag (0 for
        /// the list, 1 for free input).
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Button btnAddress;
        private System.Data.DataSet dsAnalogDisp;
        /// <summary>
        /// Backing rows for cmbRange. colVal holds the decimal step that SelectedValue returns, and
        /// colText holds the text shown for it.
        /// </summary>
        private System.Data.DataTable tblDataRange;
        private System.Data.DataColumn colVal;
        private System.Data.DataColumn colText;
        /// <summary>
        /// Free-value range input, shown in mode 1. Its limits and decimal count are reset for each
        /// loaded channel.
        /// </summary>
        private ExtDecimalHexaInput dhiRange;
        /// <summary>
        /// Offset input. Its step follows the current range, and its limits are plus and minus the
        /// largest range step.
        /// </summary>
        private ExtDecimalHexaInput dhiOffset;
        private System.Windows.Forms.TextBox txtAxisNo;
        private System.Windows.Forms.TextBox txtAxisNM;
        /// <summary>
        /// Range list, shown in mode 0 and bound to tblDataRange.
        /// </summary>
        private ExtTextAlignDropDownList cmbRange;
        /// <summary>
        /// The two value labels, filled through Value1 and Value2. Their data type, decimals and
        /// display mode are set per channel.
        /// </summary>
        private ExtDecimalHexaLabel dhlValue02;
        private ExtDecimalHexaLabel dhlValue01;
        private System.Windows.Forms.Label lblUnit_Offset;
        private System.Windows.Forms.Label lblUnit_Range;
        /// <summary>
        /// Despite its name this is a button; its click raises AutoRange_Clicked.
        /// </summary>
        private System.Windows.Forms.Button chkAutoRange;
        /// <summary>
        /// A button whose BackColor holds the channel color; clicking it opens the color dialog.
        /// </summary>
        private System.Windows.Forms.Button lblColor;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the image list. The base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and the range table, binds the combo to tblDataRange with val
        /// as the value and text as the display, and wires the handlers not wired in the
        /// constructor. The starting limits given to the inputs here are replaced by
        /// Set_CmbRangeItem once a channel is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogDisp));
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.lblScrollChannel = new System.Windows.Forms.Label();
            this.dsAnalogDisp = new System.Data.DataSet();
            this.tblDataRange = new System.Data.DataTable();
            this.colVal = new System.Data.DataColumn();
            this.colText = new System.Data.DataColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.btnAddress = new System.Windows.Forms.Button();
            this.dhiRange = new ExtDecimalHexaInput();
            this.dhiOffset = new ExtDecimalHexaInput();
            this.txtAxisNo = new System.Windows.Forms.TextBox();
            this.txtAxisNM = new System.Windows.Forms.TextBox();
            this.cmbRange = new ExtTextAlignDropDownList();
            this.dhlValue02 = new ExtDecimalHexaLabel();
            this.dhlValue01 = new ExtDecimalHexaLabel();
            this.lblUnit_Offset = new System.Windows.Forms.Label();
            this.lblUnit_Range = new System.Windows.Forms.Label();
            this.chkAutoRange = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalogDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDataRange)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEffective
            // 
            this.chkEffective.AccessibleDescription = null;
            this.chkEffective.AccessibleName = null;
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.BackgroundImage = null;
            this.chkEffective.Font = null;
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // lblScrollChannel
            // 
            this.lblScrollChannel.AccessibleDescription = null;
            this.lblScrollChannel.AccessibleName = null;
            resources.ApplyResources(this.lblScrollChannel, "lblScrollChannel");
            this.lblScrollChannel.Font = null;
            this.lblScrollChannel.ForeColor = System.Drawing.Color.Black;
            this.lblScrollChannel.Name = "lblScrollChannel";
            // 
            // dsAnalogDisp
            // 
            this.dsAnalogDisp.DataSetName = "NewDataSet";
            this.dsAnalogDisp.Tables.AddRange(new System.Data.DataTable[] {
            this.tblDataRange});
            // 
            // tblDataRange
            // 
            this.tblDataRange.Columns.AddRange(new System.Data.DataColumn[] {
            this.colVal,
            this.colText});
            this.tblDataRange.TableName = "tblDataRange";
            // 
            // colVal
            // 
            this.colVal.ColumnName = "val";
            this.colVal.DataType = typeof(decimal);
            // 
            // colText
            // 
            this.colText.ColumnName = "text";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Font = null;
            this.lblUnit.Name = "lblUnit";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Write.ico");
            this.imageList1.Images.SetKeyName(1, "Select.ico");
            this.imageList1.Images.SetKeyName(2, "GraphImage.ico");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txtParameter
            // 
            this.txtParameter.AccessibleDescription = null;
            this.txtParameter.AccessibleName = null;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            this.txtParameter.BackgroundImage = null;
            this.txtParameter.Font = null;
            this.txtParameter.Name = "txtParameter";
            // 
            // btnAddress
            // 
            this.btnAddress.AccessibleDescription = null;
            this.btnAddress.AccessibleName = null;
            resources.ApplyResources(this.btnAddress, "btnAddress");
            this.btnAddress.BackgroundImage = null;
            this.btnAddress.Font = null;
            this.btnAddress.ImageList = this.imageList1;
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // dhiRange
            // 
            this.dhiRange.AccessibleDescription = null;
            this.dhiRange.AccessibleName = null;
            this.dhiRange.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiRange, "dhiRange");
            this.dhiRange.BackColor = System.Drawing.SystemColors.Window;
            this.dhiRange.BackgroundImage = null;
            this.dhiRange.DataType = DataType.ULong;
            this.dhiRange.DecimalPlaces = 0;
            this.dhiRange.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiRange.Font = null;
            this.dhiRange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dhiRange.HexaZeroPadding = true;
            this.dhiRange.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiRange.InputBackColor = System.Drawing.SystemColors.Window;
            this.dhiRange.IsError = false;
            this.dhiRange.MaxValue = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.dhiRange.MaxValueHex = "FFFFFFFFFFFFFFFF";
            this.dhiRange.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhiRange.MinValueHex = "0";
            this.dhiRange.Name = "dhiRange";
            this.dhiRange.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.ReadOnly = false;
            this.dhiRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.TextX = "0000000000000001";
            this.dhiRange.ThousandsSeparator = false;
            this.dhiRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dhiOffset
            // 
            this.dhiOffset.AccessibleDescription = null;
            this.dhiOffset.AccessibleName = null;
            this.dhiOffset.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiOffset, "dhiOffset");
            this.dhiOffset.BackColor = System.Drawing.SystemColors.Window;
            this.dhiOffset.BackgroundImage = null;
            this.dhiOffset.DataType = DataType.Long;
            this.dhiOffset.DecimalPlaces = 0;
            this.dhiOffset.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiOffset.Font = null;
            this.dhiOffset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dhiOffset.HexaZeroPadding = true;
            this.dhiOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiOffset.InputBackColor = System.Drawing.SystemColors.Window;
            this.dhiOffset.IsError = false;
            this.dhiOffset.MaxValue = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.dhiOffset.MaxValueHex = "7FFFFFFFFFFFFFFF";
            this.dhiOffset.MinValue = new decimal(new int[] {
            0,
            -2147483648,
            0,
            -2147483648});
            this.dhiOffset.MinValueHex = "8000000000000000";
            this.dhiOffset.Name = "dhiOffset";
            this.dhiOffset.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.ReadOnly = false;
            this.dhiOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.TextX = "0000000000000001";
            this.dhiOffset.ThousandsSeparator = false;
            this.dhiOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtAxisNo
            // 
            this.txtAxisNo.AccessibleDescription = null;
            this.txtAxisNo.AccessibleName = null;
            resources.ApplyResources(this.txtAxisNo, "txtAxisNo");
            this.txtAxisNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtAxisNo.BackgroundImage = null;
            this.txtAxisNo.Font = null;
            this.txtAxisNo.Name = "txtAxisNo";
            // 
            // txtAxisNM
            // 
            this.txtAxisNM.AccessibleDescription = null;
            this.txtAxisNM.AccessibleName = null;
            resources.ApplyResources(this.txtAxisNM, "txtAxisNM");
            this.txtAxisNM.BackColor = System.Drawing.SystemColors.Control;
            this.txtAxisNM.BackgroundImage = null;
            this.txtAxisNM.Font = null;
            this.txtAxisNM.Name = "txtAxisNM";
            // 
            // cmbRange
            // 
            this.cmbRange.AccessibleDescription = null;
            this.cmbRange.AccessibleName = null;
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.BackgroundImage = null;
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbRange.DataSource = this.tblDataRange;
            this.cmbRange.DisplayMember = "text";
            this.cmbRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.Font = null;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.IsError = false;
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbRange.ValueMember = "val";
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            // 
            // dhlValue02
            // 
            this.dhlValue02.AccessibleDescription = null;
            this.dhlValue02.AccessibleName = null;
            resources.ApplyResources(this.dhlValue02, "dhlValue02");
            this.dhlValue02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dhlValue02.ContextMessage = "{0}進表示";
            this.dhlValue02.DataType = DataType.Int;
            this.dhlValue02.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
            this.dhlValue02.Font = null;
            this.dhlValue02.IsError = true;
            this.dhlValue02.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue02.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue02.Name = "dhlValue02";
            this.dhlValue02.TextX = "(Unknown)";
            this.dhlValue02.UnderLen = 0;
            // 
            // dhlValue01
            // 
            this.dhlValue01.AccessibleDescription = null;
            this.dhlValue01.AccessibleName = null;
            resources.ApplyResources(this.dhlValue01, "dhlValue01");
            this.dhlValue01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dhlValue01.ContextMessage = "{0}進表示";
            this.dhlValue01.DataType = DataType.Int;
            this.dhlValue01.DisplayType = ExtDecimalHexaLabel.DecimalHexaType.Decimal;
            this.dhlValue01.Font = null;
            this.dhlValue01.IsError = true;
            this.dhlValue01.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue01.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhlValue01.Name = "dhlValue01";
            this.dhlValue01.TextX = "(Unknown)";
            this.dhlValue01.UnderLen = 0;
            // 
            // lblUnit_Offset
            // 
            this.lblUnit_Offset.AccessibleDescription = null;
            this.lblUnit_Offset.AccessibleName = null;
            resources.ApplyResources(this.lblUnit_Offset, "lblUnit_Offset");
            this.lblUnit_Offset.Font = null;
            this.lblUnit_Offset.Name = "lblUnit_Offset";
            // 
            // lblUnit_Range
            // 
            this.lblUnit_Range.AccessibleDescription = null;
            this.lblUnit_Range.AccessibleName = null;
            resources.ApplyResources(this.lblUnit_Range, "lblUnit_Range");
            this.lblUnit_Range.Font = null;
            this.lblUnit_Range.Name = "lblUnit_Range";
            // 
            // chkAutoRange
            // 
            this.chkAutoRange.AccessibleDescription = null;
            this.chkAutoRange.AccessibleName = null;
            resources.ApplyResources(this.chkAutoRange, "chkAutoRange");
            this.chkAutoRange.BackgroundImage = null;
            this.chkAutoRange.Font = null;
            this.chkAutoRange.Name = "chkAutoRange";
            this.chkAutoRange.UseVisualStyleBackColor = true;
            this.chkAutoRange.Click += new System.EventHandler(this.chkAutoRange_Click);
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BackgroundImage = null;
            this.lblColor.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.UseVisualStyleBackColor = false;
            // 
            // CtrlAnalogDisp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.chkAutoRange);
            this.Controls.Add(this.lblUnit_Offset);
            this.Controls.Add(this.lblUnit_Range);
            this.Controls.Add(this.dhlValue02);
            this.Controls.Add(this.dhlValue01);
            this.Controls.Add(this.cmbRange);
            this.Controls.Add(this.txtAxisNM);
            this.Controls.Add(this.txtAxisNo);
            this.Controls.Add(this.dhiOffset);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.lblScrollChannel);
            this.Controls.Add(this.dhiRange);
            this.Font = null;
            this.Name = "CtrlAnalogDisp";
            ((System.ComponentModel.ISupportInitialize)(this.dsAnalogDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblDataRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
