/*
 * Shows one digital trace channel as a row: its number, an enable checkbox, a colour button, the
 * parameter name and, in Print mode, a value box. The control holds references to two shared
 * tables. It reads the channel-select table for the parameter name and whether the channel is set.
 * It reads and writes the channel-info table for visibility. Checkbox changes write ChannelVisible
 * back and raise Channel_VisibledChanged. Colour changes, through the property or the dialog,
 * raise ChannelColorChanged. Changed_Parameter must run after CH is set, because both table
 * lookups use the stored channel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS06400.Controls.ChSettings;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChDisp
{
    /// <summary>
    /// Recorderの描画領域左側に常時表示される機能設定めエリアのコントロールのクラス
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class CtrlDigitalDisp : UserControl, ITraceMeasure, ICloneable
    {
        /// <summary>
        /// チャンネルの有効化状態を変更した場合に発生するイベント
        /// </summary>
        public event EventHandler<ChannelDisplaydArgs> Channel_VisibledChanged;

        /// <summary>
        /// チャンネル表示色を変更した場合に発生するイベント
        /// </summary>
        public event EventHandler ChannelColorChanged;

        //********************************************************************
        //* フィールド
        //*
        //*-------------------------------------------------------------------
        /// <summary>
        /// 設定したチャンネル番号
        /// </summary>
        private Channel channel;

        /// <summary>
        /// チャンネル設定情報テーブルへの参照
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable tblCHSel;

        /// <summary>
        /// チャンネル情報テーブルへの参照
        /// </summary>
        private DSTraceInfo.ChannelInfoDataTable tblCHInfo;
        //*-------------------------------------------------------------------
        //* フィールド END
        //********************************************************************


        //********************************************************************
        //* コンストラクタ
        //*
        //*-------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CtrlDigitalDisp(DSTraceInfo.ChannelSelectDataTable chSelectTable, DSTraceInfo.ChannelInfoDataTable chInfoTable)
        {
            // InitializeComponent must come first so the child controls exist before the tables
            // are stored and the click handler is attached.
            InitializeComponent();

            //引数で渡された基本設定情報テーブル、チャンネル情報テーブルを参照保持
            this.tblCHSel = chSelectTable;
            // The tables are held by reference, not copied, and Clone hands the same two tables to
            // the copy, so both controls read and write the same rows.
            this.tblCHInfo = chInfoTable;

            //色ボタンのアサイン
            lblColor.Click += new EventHandler(lblColor_Click);

        }
        //*-------------------------------------------------------------------
        //* コンストラクタ END
        //********************************************************************


        /// <summary>
        /// コントロールの動作を決定する
        /// </summary>
        internal ControlDispType CtrlType
        {
            // Write-only: Print shows the value title and value box, and any other mode hides
            // both.
            set
            {
                //変数モードならば
                if (value == ControlDispType.Print)
                {
                    lblValueTitle.Visible = true;
                    txtValue.Visible = true;
                }
                else
                {
                    lblValueTitle.Visible = false;
                    txtValue.Visible = false;
                }
            }
        }

        /// <summary>
        /// トレース設定
        /// </summary>
        internal bool ChannelEffectived
        {
            get
            {
                return this.chkEffective.Checked;
            }
            set
            {
                // Setting Checked to a different state fires chkEffective_CheckedChanged, so this
                // also updates the info table and raises Channel_VisibledChanged.
                this.chkEffective.Checked = value;
            }
        }

        /// <summary>
        /// チャンネル表示色
        /// </summary>
        public Color ChannelColor
        {
            get
            {
                return lblColor.BackColor;
            }
            set
            {
                // Equal colours are ignored so no event fires. Color.Equals also compares
                // named-colour state, so Color.Red and an ARGB colour with the same value still
                // count as a change.
                if (!lblColor.BackColor.Equals(value))
                {
                    //値を更新
                    this.lblColor.BackColor = value;

                    //表示色変更時のイベントを発生させる
                    if (this.ChannelColorChanged != null)
                    {
                        //表示色変更イベントを発生
                        this.ChannelColorChanged(this, new System.EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 自身の複製を作成する
        /// </summary>
        public object Clone()
        {
            // Order matters: CH must be set before Changed_Parameter, which looks up rows by
            // channel. ChannelEffectived is applied after it, overriding the checkbox state
            // Changed_Parameter read from the table. The copy always gets Print mode whatever this
            // control's mode is.
            var instance = new CtrlDigitalDisp(this.tblCHSel, this.tblCHInfo);
            instance.Dock = this.Dock;
            instance.CH = this.channel;
            instance.ChannelColor = this.ChannelColor;
            instance.Changed_Parameter();
            instance.ChannelEffectived = this.ChannelEffectived;
            instance.CtrlType = ControlDispType.Print;

            return instance;
        }

        /// <summary>
        /// コントロールに対応するチャンネル
        /// </summary>
        public Channel CH
        {
            get { return channel; }
            // The label's current Text is used as the format string. The byte value minus 127
            // fills its placeholder, so a channel whose byte value is 128 shows 1.
            set
            {
                //値を保持
                channel = value;
                //タイトルに値を反映
                lblChannel.Text = string.Format(lblChannel.Text, (byte)channel - 127);
            }
        }

        /// <summary>
        /// 表示1に表示する値
        /// 無効行はnullを渡すこと。
        /// </summary>
        public object Value1
        {
            // The getter returns the text shown, so a decimal set here comes back as a string.
            get { return txtValue.Text; }
            set 
            {
                // A non-null value must be a boxed decimal; any other boxed type throws
                // InvalidCastException at the cast.
                if (value == null)
                {
                    txtValue.Text = string.Empty;
                }
                else
                {
                    txtValue.Text = ((decimal)value).ToString();
                }
            }
        }

        /// <summary>
        /// 表示2に表示する値
        /// </summary>
        public object Value2
        {
            // Ignores any value set and always reads as null.
            get { return null; }
            set 
            {
            }
        }

        /// <summary>
        /// コントロールに表示されているパラメータが変更された際の動作
        /// </summary>
        internal void Changed_Parameter()
        {
            //チャンネルに対応する設定行を取得
            var row = tblCHSel.SelectChannelSelectRow(channel);

            //チャンネル未設定状態ならばコントロール無効化
            this.Enabled = !row.IsValueNull();

            // An unset channel disables the whole control and blanks its texts. Unchecking the box
            // fires the CheckedChanged handler when the state actually changes.
            if (row.IsValueNull())
            {
                //チャンネル無効
                this.chkEffective.Checked = false;

                //チャンネル未設定なのでパラメータ名、値はブランクにする
                this.txtParameter.Text = string.Empty;
                this.txtValue.Text = string.Empty;
            }
            else
            {
                //該当チャンネルの有効状態を取得
                DSTraceInfo.ChannelInfoRow channelRow = tblCHInfo.SelectChannelInfoRow(channel);
                // Copying ChannelVisible into the checkbox may fire the handler. The handler
                // writes the same value back and raises Channel_VisibledChanged.
                this.chkEffective.Checked = channelRow.ChannelVisible;

                //パラメータ名を反映
                this.txtParameter.Text = row.NM_Value;
                //値をブランクにする(実値取得が行われた際に改めて反映される)
                this.txtValue.Text = string.Empty;
            }
        }

        /// <summary>
        /// チャンネル有効状態変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            //チェックボックスの状態をチャンネル情報に反映
            DSTraceInfo.ChannelInfoRow channelRow = tblCHInfo.SelectChannelInfoRow(channel);
            // The checkbox state is the source here: it is written into the shared info row before
            // listeners are told.
            channelRow.ChannelVisible = this.chkEffective.Checked;

            //チャンネルの有効状態変更時のイベントを発生させる
            if (this.Channel_VisibledChanged != null)
            {
                //チャンネルの有効状態切替イベントを発生
                this.Channel_VisibledChanged(this, new ChannelDisplaydArgs(channel, chkEffective.Checked));
            }

        }

        /// <summary>
        /// チャンネルの表示色クリック時に表示色設定を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the button's current colour. Only OK applies the choice,
            // through ChannelColor, so an unchanged colour raises no event. The using block
            // disposes the dialog after each click.
            Control colorButton = (Control)sender;

            using (var dlg = new ColorDialog())
            {
                dlg.AnyColor = true;
                dlg.Color = colorButton.BackColor;

                var ret = dlg.ShowDialog(this);

                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    this.ChannelColor = dlg.Color;
                }
            }
        }
    }
}
