/*
 * Edits how one graph line is shown: a check box for visibility, a clickable colour swatch, a
 * read-only parameter name, unit labels, a vertical-range drop-down, and buttons for offset
 * up/down, default range and auto. The unit, range, offset and default range are held in fields
 * next to the child controls. Each change, whether it comes from the user or from a property
 * setter, reaches the host through DisplayedArgs events. Range changes pass through the
 * drop-down's SelectedIndexChanged handler, while offset changes are raised directly. Clone builds
 * a separate control with the same settings, its own item list and no subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;



namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    /// <summary>
    /// グラフの見方（グラフ表示項目）設定コントロールクラス
    /// </summary>
    public partial class CtrlGraphSetting : UserControl, ICloneable
    {
        #region メンバ変数
        /// <summary>
        /// 単位文字列
        /// </summary>
        private string strUnit = string.Empty;

        /// <summary>
        /// 縦軸設定
        /// </summary>
        private GainRange range = GainRange.dB10;

        /// <summary>
        /// 縦軸オフセット
        /// </summary>
        private GainOffset offset;

        /// <summary>
        /// 縦軸初期値
        /// </summary>
        private byte bDefaultRange;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlGraphSetting()
        {
            InitializeComponent();
        }
        #endregion

        #region クラスプロパティ

        /// <summary>
        /// 線を表示するか
        /// </summary>
        public bool LineVisible
        {
            get { return this.chkEffective.Checked; }
            set { this.chkEffective.Checked = value; }
        }

        /// <summary>
        /// 線の色
        /// </summary>
        public Color LineColor
        {
            get { return this.lblColor.BackColor; }
            set { this.lblColor.BackColor = value; }
        }

        /// <summary>
        /// パラメータ名
        /// </summary>
        public string ParameterName
        {
            get { return this.txtParameter.Text; }
            set { this.txtParameter.Text = value; }
        }

        /// <summary>
        /// 単位文字列
        /// </summary>
        public string Unit
        {
            get { return this.strUnit; }
            set
            {
                this.strUnit = value;

                // Whitespace-only units clear both labels just as empty ones do; Trim is called on
                // the value, so a non-null string is expected.
                if (this.strUnit.Trim().Length == 0)
                {
                    this.lblP_Unit.Text = string.Empty;
                    this.lblR_Unit.Text = string.Empty;
                    return;
                }

                // For Unit "dB" the labels read "[dB]" and "[dB/Div]", the second being the
                // per-division scale shown beside the range.
                this.lblP_Unit.Text = string.Format("[{0}]", this.strUnit);
                this.lblR_Unit.Text = string.Format("[{0}/Div]", this.strUnit);
            }
        }

        /// <summary>
        /// 縦軸が変更できるか
        /// </summary>
        public bool IsRangeChange
        {
            get { return this.cmbRange.Enabled; }
            set { this.cmbRange.Enabled = value; }
        }

        /// <summary>
        /// 縦軸初期値
        /// </summary>
        public byte DefaultRange
        {
            get { return this.bDefaultRange; }
            set
            {
                this.bDefaultRange = value;
                // The drop-down matches items by equality with a boxed byte, so RangeItems should
                // hold byte values. When the selected index changes, cmbRange_SelectedIndexChanged
                // runs and raises Range_ValueChanged.
                this.cmbRange.SelectedItem = this.bDefaultRange;
            }
        }

        /// <summary>
        /// 縦軸リスト
        /// </summary>
        public ComboBox.ObjectCollection RangeItems
        {
            get { return this.cmbRange.Items; }
            set
            {
                // Items are copied one by one into this drop-down's own collection, so a list
                // taken from another control stays independent; clearing first also drops the
                // current selection.
                this.cmbRange.Items.Clear();

                foreach (var item in value)
                {
                    this.cmbRange.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 縦軸
        /// </summary>
        public GainRange Range
        {
            get { return this.range; }
            set
            {
                this.range = value;
                // The field is stored first, and the SelectedIndexChanged handler stores the same
                // value again. Subscribers are notified only if the selection actually moves.
                this.cmbRange.SelectedItem = (byte)this.range;
            }
        }

        /// <summary>
        /// オフセット
        /// </summary>
        public GainOffset Offset
        {
            get { return this.offset; }
            set 
            {
                this.offset = value;

                // Unlike Range, this setter raises the event on every assignment, even when the
                // value is unchanged.
                if (this.Offset_ValueChanged != null)
                {
                    this.Offset_ValueChanged(this, new DisplayedArgs(offset));
                }
            }
        }


        #endregion

        #region コントロールイベント

        /// <summary>
        /// 線の色変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColor_Click(object sender, System.EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = ((Control)sender).BackColor;

                // A cancelled dialog or an unchanged colour returns early. Otherwise setting
                // BackColor triggers lblColor_BackColorChanged, which raises
                // Displayd_ColorChanged.
                if (dlg.ShowDialog() != DialogResult.OK || dlg.Color == ((Control)sender).BackColor)
                {
                    // Cancelボタン、又は、変更がない場合
                    return;
                }

                // 線の色変更
                ((Control)sender).BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// 線の色変更後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColor_BackColorChanged(object sender, System.EventArgs e)
        {
            // Also fires when LineColor is set in code, since both paths change
            // lblColor.BackColor.
            if (this.Displayd_ColorChanged != null)
            {
                this.Displayd_ColorChanged(this, new DisplayedArgs(this.lblColor.BackColor));
            }
        }

        /// <summary>
        /// 表示選択変更後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEffective_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Displayd_VisibleChanged != null)
            {
                // Also fires when LineVisible is set in code, not only on user clicks.
                this.Displayd_VisibleChanged(this, new DisplayedArgs(this.chkEffective.Checked));
            }
        }

        /// <summary>
        /// 縦軸選択可不可変更後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRange_EnabledChanged(object sender, EventArgs e)
        {
            // The range and offset buttons are shown only while the range can be changed, so
            // setting IsRangeChange to false hides all four.
            this.btnAuto.Visible = ((Control)sender).Enabled;
            this.btnDefault.Visible = ((Control)sender).Enabled;
            this.btnUp.Visible = ((Control)sender).Enabled;
            this.btnDown.Visible = ((Control)sender).Enabled;
        }

        /// <summary>
        /// 縦軸設定変更後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The index is -1 after the items are cleared or when nothing is selected; returning
            // early avoids converting a null item.
            if (cmbRange.SelectedIndex < 0)
            {
                return;
            }

            // The field is updated before notifying, so a subscriber reading Range sees the new
            // value.
            range = (GainRange)cmbRange.SelectedItem;

            if (this.Range_ValueChanged != null)
            {
                this.Range_ValueChanged(this, new DisplayedArgs((byte)this.cmbRange.SelectedItem));
            }
        }

        /// <summary>
        /// 初期値ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // If the default is already selected the index does not change, and no event is
            // raised.
            this.cmbRange.SelectedItem = this.bDefaultRange;
        }

        /// <summary>
        /// 自動ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            if (this.BtnAuto_Click != null)
            {
                // The control takes no auto action itself; the host decides what auto means.
                this.BtnAuto_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// 上ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // dBp30 is the upper stop. Otherwise the offset moves to the member one integer value
            // higher. The assignment sits inside the event argument, so with no subscriber the
            // offset is left unchanged.
            if (this.offset == GainOffset.dBp30)
            {
                return;
            }

            if (this.Offset_ValueChanged != null)
            {
                this.Offset_ValueChanged(this, new DisplayedArgs(this.offset = (GainOffset)((int)this.offset + 1)));
            }
        }

        /// <summary>
        /// 下ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // dBm60 is the lower stop. Each press moves one integer value lower, and as with the
            // up button the field changes only when a subscriber exists.
            if (this.offset == GainOffset.dBm60)
            {
                return;
            }

            if (this.Offset_ValueChanged != null)
            {
                this.Offset_ValueChanged(this, new DisplayedArgs(this.offset = (GainOffset)((int)this.offset - 1)));
            }
        }



        #endregion

        #region ICloneable メンバ
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // 自分自身を複製する
            CtrlGraphSetting thisClone = new CtrlGraphSetting();

            // Data
            thisClone.Dock = this.Dock;
            // Setters raise the clone's events, but the new control has no subscribers yet, so
            // nothing reaches a host.
            thisClone.LineColor = this.LineColor;
            thisClone.Unit = this.Unit;
            thisClone.IsRangeChange = this.IsRangeChange;
            // DefaultRange is set before the items are copied, so its selection has nothing to
            // match yet. The selection that counts comes from Range and from the SelectedIndex
            // copy, both done after RangeItems.
            thisClone.DefaultRange = this.DefaultRange;
            thisClone.RangeItems = this.RangeItems;
            thisClone.Range = this.Range;
            thisClone.Offset = this.Offset;

            // The check state is copied directly, which is the same as assigning LineVisible.
            thisClone.chkEffective.Checked = this.chkEffective.Checked;
            thisClone.txtParameter.Text = this.txtParameter.Text;
            thisClone.cmbRange.SelectedIndex = this.cmbRange.SelectedIndex;

            // The clone's buttons are hidden whatever IsRangeChange is, so it shows the settings
            // without the range and offset controls. A later change to cmbRange.Enabled on the
            // clone would show them again through cmbRange_EnabledChanged.
            thisClone.btnAuto.Visible = false;
            thisClone.btnDefault.Visible = false;
            thisClone.btnUp.Visible = false;
            thisClone.btnDown.Visible = false;

            // Event subscriptions are not copied; the caller must attach handlers to the clone.
            return thisClone;
        }
        #endregion

        #region クラスイベント

        /// <summary>
        /// 線の色変更後
        /// </summary>
        public event EventHandler<DisplayedArgs> Displayd_ColorChanged;
        
        /// <summary>
        /// 線の表示不可変更後
        /// </summary>
        public event EventHandler<DisplayedArgs> Displayd_VisibleChanged;

        /// <summary>
        /// 縦軸設定変更後
        /// </summary>
        public event EventHandler<DisplayedArgs> Range_ValueChanged;

        /// <summary>
        /// オフセット設定変更後
        /// </summary>
        public event EventHandler<DisplayedArgs> Offset_ValueChanged;

        /// <summary>
        /// 自動ボタン押下時
        /// </summary>
        public event EventHandler BtnAuto_Click;
        #endregion
    }
}
