/*
 * A display row for one digital trace channel: its color, channel number, the axis and parameter
 * chosen for it, and a measured value. ITraceMeasure.CH sets the channel, and Changed_Parameter
 * fills the axis and parameter boxes from the trace tables. Value1 stores the last measurement and
 * shows it only while both the control and the value box are enabled. IsChannelVisible and
 * IsActiveVisible together drive Enabled. OnEnabledChanged then clears the value or redraws it
 * from the stored object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    /// <summary>
    /// トレース計測の負論理の項目一覧のコントロール
    /// </summary>
    [ToolboxItem(false)]
    public partial class CtrlDigitalValue : UserControl, ITraceMeasure
    {
        //==============================================================
        // Field.
        //==============================================================

        private Channel channel;

        /// <summary>
        /// Holds the last Value1 even while it is not shown, so the text can be redrawn when the
        /// control or the value box is re-enabled. The display code unboxes it as decimal.
        /// </summary>
        private object objVal1 = null;

        /// <summary>
        /// Channel Visible
        /// </summary>
        private bool isChannelVisible = true;

        /// <summary>
        /// Active Visible
        /// </summary>
        private bool isActiveVisible = true;

        /// <summary>
        /// Value Enabled
        /// </summary>
        private bool isValue1Enabled = true;

        //==============================================================
        // Property.
        //==============================================================

        #region 表示非表示設定、外部設定用プロパティ

        #region チャンネルが表示可能かどうかの設定用プロパティ
        /// <summary>
        /// チャンネルが表示可能かどうかの設定用プロパティ
        /// </summary>
        internal bool IsChannelVisible
        {
            // Enabled follows this flag only while isActiveVisible is true. For example, with
            // isActiveVisible false, setting this to true leaves the control disabled until
            // IsActiveVisible is also set true.
            set
            {
                this.isChannelVisible = value;

                if (!this.isActiveVisible) return;
                this.Enabled = this.isChannelVisible;
            }
        }
        #endregion チャンネルが表示可能かどうかの設定用プロパティ

        #region アクティブ項目が表示可能かどうかの設定用プロパティ
        /// <summary>
        /// アクティブ項目が表示可能かどうかの設定用プロパティ
        /// </summary>
        internal bool IsActiveVisible
        {
            // This mirrors IsChannelVisible. Enabled changes only while isChannelVisible is true,
            // so the control stays disabled while either flag is false.
            set
            {
                this.isActiveVisible = value;

                if (!this.isChannelVisible) return;
                this.Enabled = this.isActiveVisible;
            }
        }
        #endregion アクティブ項目が表示可能かどうかの設定用プロパティ

        #region Value1が表示可能かどうかを設定するプロパティ
        /// <summary>
        /// Value1が表示可能かどうかを設定するプロパティ
        /// </summary>
        internal bool IsValue1Enabled
        {
            set
            {
                this.isValue1Enabled = value;

                this.lblValue.Enabled = this.isValue1Enabled;
                this.txtValue.Enabled = this.isValue1Enabled;

                // Disabling clears the text but keeps objVal1, so re-enabling below redraws the
                // stored value.
                if (!this.isValue1Enabled)
                {
                    this.txtValue.Text = string.Empty;
                    return;
                }

                if (this.objVal1 == null)
                {
                    this.txtValue.Text = string.Empty;
                    return;
                }
                else
                {
                    // The unboxing cast needs objVal1 to hold a boxed decimal.
                    this.txtValue.Text = ((decimal)objVal1).ToString();
                }
            }
        }
        #endregion Value1が表示可能かどうかを設定するプロパティ

        #endregion 表示非表示設定、外部設定用プロパティ

        #region ITraceMeasure メンバ

        /// <summary>
        /// CHをプロパティ化する
        /// </summary>
        Channel ITraceMeasure.CH
        {
            get { return this.channel; }
            set
            {
                this.channel = value;
                // The label's current text serves as the format string. The channel number shown
                // is the enum value minus 127, so channel 128 shows as 1.
                this.lblScrollChannel.Text = string.Format(lblScrollChannel.Text, (int)value - 127);
            }
        }

        /// <summary>
        /// Value1プロパティ
        /// </summary>
        object ITraceMeasure.Value1
        {
            get 
            {
                // An empty box reads as null. Otherwise the displayed text is parsed back to a
                // decimal with the current culture.
                if (this.txtValue.Text.Length == 0)
                {
                    return null;
                }

                return Convert.ToDecimal(this.txtValue.Text); 
            }
            set
            {
                // The value is stored before the checks below, so it survives while hidden and is
                // shown later by IsValue1Enabled or OnEnabledChanged.
                this.objVal1 = value;

                if (!this.Enabled) return;
                if (!isValue1Enabled) return;

                if (this.objVal1 == null)
                {
                    this.txtValue.Text = string.Empty;
                }
                else
                {
                    this.txtValue.Text = ((decimal)objVal1).ToString();
                }
            }
        }

        /// <summary>
        /// Value2プロパティ(Dummy)
        /// </summary>
        object ITraceMeasure.Value2
        {
            // This control has no second value: reads always give null and writes are ignored.
            get { return null; }
            set
            {
                //何もしない
            }
        }
        #endregion ITraceMeasure メンバ

        //==============================================================
        // Method.
        //==============================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CtrlDigitalValue()
        {
            this.InitializeComponent();
        }

        #region 画面の表示切替
        /// <summary>
        /// パラメータ変更時に呼び出され、Userコントロールの内容を変更する
        /// </summary>
        /// <param name="tblAxis">軸情報が保存されているデータテーブル</param>
        /// <param name="tblChannelSelect">チャンネル情報が保存されているデータテーブル</param>
        internal void Changed_Parameter(DSTraceInfo.AxisInfoDataTable tblAxis, DSTraceInfo.ChannelSelectDataTable tblChannelSelect)
        {
            // DigitalColors is indexed by channel minus 128, so channel 128 uses entry 0. That is
            // one below the number shown by the CH setter.
            this.lblColor.BackColor = ApplicationSettingsManager.Instance.DigitalColors[(int)this.channel - 128];

            DSTraceInfo.ChannelSelectRow row = tblChannelSelect.SelectChannelSelectRow(this.channel);
            // A channel with no selection row, or with a null value, has its axis, parameter and
            // value boxes blanked instead.
            if( null == row || row.IsValueNull())
            {
                this.Init_Contorl();
                return;
            }

            // The axis row is found by the AxisNo stored in the channel's selection row.
            DSTraceInfo.AxisInfoRow axisRow = tblAxis.SelectAxisInfoRow(row.AxisNo);
            this.txtAxisNo.Text = axisRow.AxisNo;
            this.txtAxisNM.Text = axisRow.AxisNM;
            this.txtParameter.Text = row.NM_Value;
        }
        #endregion 画面の表示切替

        #region 各コントロールの初期化
        /// <summary>
        /// 各コントロールの初期化
        /// </summary>
        private void Init_Contorl()
        {
            this.txtAxisNo.Text = string.Empty;//軸Noの情報
            this.txtAxisNM.Text = string.Empty;//軸名の情報
            this.txtParameter.Text = string.Empty;//パラメータの情報
            this.txtValue.Text = string.Empty;//Value1の値
        }
        #endregion 各コントロールの初期化

        /// <summary>
        /// OnEnabledChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // A disabled control always shows an empty value.
            if (!this.Enabled)
            {
                this.txtValue.Text = string.Empty;
            }
            else
            {
                // Re-running the IsValue1Enabled setter with its current flag either clears the
                // box or redraws objVal1.
                this.IsValue1Enabled = this.isValue1Enabled;
            }
        }

    }
}
