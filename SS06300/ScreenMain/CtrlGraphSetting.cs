/*
 * A user control for one graph line's settings: visibility, color, unit, gain range and gain
 * offset. Each is mirrored by a child control and reported to the owner through events. The range
 * combo holds boxed byte values, which Range, DefaultRange and the selection handler all select or
 * unbox as bytes. Child-control handlers are attached only in OnLoad, so color, visibility and
 * range changes made before the control loads raise no events, while the Offset setter raises
 * Offset_ValueChanged directly at any time. Clone builds a display copy with the adjustment
 * buttons hidden.
 */
using System;
using CalvaVik.SetupSystem.SS00001.Extensions;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// グラフ設定パラメータ・コントロール
    /// </summary>
    public partial class CtrlGraphSetting : UserControl, ICloneable
    {
        /// <summary>
        /// デフォルト・Range値
        /// </summary>
        private byte bDefaultRange;

        /// <summary>
        /// ゲイン・オフセット値
        /// </summary>
        private SysAna.GainOffset offset;

        /// <summary>
        /// OnDisplayedColorChanged時、発生する
        /// </summary>
        public event EventHandler<DisplayedArgs> Displayed_ColorChanged;

        /// <summary>
        /// OnDisplayedVisibleChanged時、発生する
        /// </summary>
        public event EventHandler<DisplayedArgs> Displayed_VisibleChanged;

        /// <summary>
        /// OnRange_ValueChanged時、発生する
        /// </summary>
        public event EventHandler<DisplayedArgs> Range_ValueChanged;

        /// <summary>
        /// OnOffset_ValueChanged時、発生する
        /// </summary>
        public event EventHandler<DisplayedArgs> Offset_ValueChanged;

        /// <summary>
        /// OnBtnAuto_Click時、発生する
        /// </summary>
        public event EventHandler BtnAuto_Click;


        /// <summary>
        /// パラメータ単位
        /// </summary>
        string strUnit = string.Empty;

        /// <summary>
        /// Range値
        /// </summary>
        SysAna.GainRange range = SysAna.GainRange.dB10;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlGraphSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 表示チェックプロパティ
        /// </summary>
        public bool LineVisible
        {
            get { return chkEffective.Checked; }
            set { chkEffective.Checked = value; }
        }

        /// <summary>
        /// 表示色プロパティ
        /// </summary>
        public Color LineColor
        {
            get { return lblColor.BackColor; }
            set { lblColor.BackColor = value; }
        }

        /// <summary>
        /// パラメータ名プロパティ
        /// </summary>
        public string ParameterName
        {
            get { return txtParameter.Text; }
            set { txtParameter.Text = value; }
        }
        /// <summary>
        /// パラメータ単位プロパティ
        /// </summary>
        public string Unit
        {
            get { return strUnit; }
            set
            {
                strUnit = value;
                // The value must not be null, since Trim is called on it. Blank or whitespace-only
                // units clear both labels. For "V" the labels read "[V]" and "[V/Div]".
                if (strUnit.Trim().Length == 0)
                {
                    lblP_Unit.Text = string.Empty;
                    lblR_Unit.Text = string.Empty;
                    return;
                }
                lblP_Unit.Text = string.Format("[{0}]", strUnit);
                lblR_Unit.Text = string.Format("[{0}/Div]", strUnit);
            }
        }

        /// <summary>
        /// Range値変更可否
        /// </summary>
        public bool IsRangeChange
        {
            get { return cmbRange.Enabled; }
            set { cmbRange.Enabled = value; }
        }

        /// <summary>
        /// Range値・オフセット値変更可否
        /// </summary>
        public bool IsRangeOffsetChange
        {
            // Reports the Up button's visibility as the state of the whole button group.
            get { return btnUp.Visible; }
            set
            {
                btnUp.Visible = value;
                btnDown.Visible = value;
                btnAuto.Visible = value;
                btnDefault.Visible = value;
                // Also enables or disables the combo. Once the control is loaded, an actual change
                // fires cmbRange_EnabledChanged, which sets the same four buttons again.
                IsRangeChange = value;
            }
        }

        /// <summary>
        /// デフォルトコンボボックスのRange値プロパティ
        /// </summary>
        public byte DefaultRange
        {
            get { return bDefaultRange; }
            set
            {
                bDefaultRange = value;
                // The byte is boxed, so this selects only an item that is a boxed byte of equal
                // value. Once loaded, a changed selection raises Range_ValueChanged.
                cmbRange.SelectedItem = bDefaultRange;
            }
        }

        /// <summary>
        /// コンボボックスの表示値個数プロパティ
        /// </summary>
        public ComboBox.ObjectCollection RangeItems
        {
            // Returns the combo's live item collection, not a copy.
            get { return cmbRange.Items; }
            set
            {
                // Replaces the items with those of the given collection one by one, keeping the
                // same item objects.
                cmbRange.Items.Clear();
                foreach (var item in value)
                {
                    cmbRange.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// コンボボックスの表示値プロパティ
        /// </summary>
        public SysAna.GainRange Range
        {
            get { return range; }
            set
            {
                range = value;
                // Selects the matching byte item. After OnLoad, a changed selection goes through
                // cmbRange_SelectedIndexChanged, which stores range again and raises
                // Range_ValueChanged.
                cmbRange.SelectedItem = (byte)range;
            }
        }

        /// <summary>
        /// ゲイン・オフセット値プロパティ
        /// </summary>
        public SysAna.GainOffset Offset
        {
            get { return offset; }
            set
            {
                offset = value;
                // Raised on every assignment, even for an unchanged value and before the control
                // loads.
                if (Offset_ValueChanged != null)
                    Offset_ValueChanged(this, new DisplayedArgs(offset));
            }
        }

        /// <summary>
        /// コントロール表示時のイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In design mode no handlers are attached, so the child controls raise none of this
            // control's events.
            if (this.BelongControlDesignMode())
                {
                    return;
                }
            btnDefault.Click += new EventHandler(btnDefault_Click);
            lblColor.BackColorChanged += new EventHandler(lblColor_BackColorChanged);
            lblColor.Click += new EventHandler(lblColor_Click);
            chkEffective.CheckedChanged += new EventHandler(chkEffective_CheckedChanged);
            cmbRange.EnabledChanged += new EventHandler(cmbRange_EnabledChanged);
            cmbRange.SelectedIndexChanged += new EventHandler(cmbRange_SelectedIndexChanged);
            btnUp.Click += new EventHandler(btnUp_Click);
            btnDown.Click += new EventHandler(btnDown_Click);
            btnAuto.Click += new EventHandler(btnAuto_Click);

        }

        /// <summary>
        /// 表示色クリック時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color and is disposed after use. Cancelling or
            // picking the same color changes nothing. A new color raises Displayed_ColorChanged
            // through the BackColorChanged handler.
            using (ColorDialog frm = new ColorDialog())
            {
                frm.Color = ((Control)sender).BackColor;
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                if (frm.Color == ((Control)sender).BackColor)
                    return;

                ((Control)sender).BackColor = frm.Color;
            }

        }

        /// <summary>
        /// 表示色の変更時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColor_BackColorChanged(object sender, EventArgs e)
        {
            if (Displayed_ColorChanged != null)
                Displayed_ColorChanged(this, new DisplayedArgs(lblColor.BackColor));
        }

        /// <summary>
        /// 表示チェック変更時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            if (Displayed_VisibleChanged != null)
                Displayed_VisibleChanged(this, new DisplayedArgs(chkEffective.Checked));
        }

        /// <summary>
        /// コンボボックス変更可否時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbRange_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the four adjustment buttons visible exactly while the combo is enabled.
            btnAuto.Visible = ((Control)sender).Enabled;
            btnDefault.Visible = ((Control)sender).Enabled;
            btnUp.Visible = ((Control)sender).Enabled;
            btnDown.Visible = ((Control)sender).Enabled;
        }

        /// <summary>
        /// コンボボックス選択時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (index -1) is ignored, leaving range unchanged and raising no
            // event.
            if (cmbRange.SelectedIndex < 0)
            {
                return;
            }
            // Both casts unbox SelectedItem, so the items must be boxed bytes, the form in which
            // Range and DefaultRange select them.
            range = (SysAna.GainRange)cmbRange.SelectedItem;

            if (Range_ValueChanged != null)
                Range_ValueChanged(this, new DisplayedArgs((byte)cmbRange.SelectedItem));
        }

        /// <summary>
        /// デフォルトボタン押下時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDefault_Click(object sender, EventArgs e)
        {
            // Raises Range_ValueChanged only when the default differs from the current selection.
            cmbRange.SelectedItem = bDefaultRange;
        }

        /// <summary>
        /// 自動調整ボタン押下時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAuto_Click(object sender, EventArgs e)
        {
            // Forwards the click to BtnAuto_Click subscribers with empty arguments.
            if (BtnAuto_Click != null)
                BtnAuto_Click(this, new EventArgs());
        }

        /// <summary>
        /// UPボタン押下時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnUp_Click(object sender, EventArgs e)
        {
            // dBp30 is the upper stop. Each click steps the underlying sbyte value up by one.
            if (offset == SysAna.GainOffset.dBp30)
                return;
            // The new offset is assigned inside the event argument, so with no subscriber the
            // click leaves offset unchanged.
            if (Offset_ValueChanged != null)
                Offset_ValueChanged(this, new DisplayedArgs(offset = (SysAna.GainOffset)((sbyte)offset + 1)));
        }

        /// <summary>
        /// DOWNボタン押下時のイベント処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDown_Click(object sender, EventArgs e)
        {
            // dBm90 is the lower stop. Each click steps down by one, with the same subscriber rule
            // as the Up button.
            if (offset == SysAna.GainOffset.dBm90)
                return;

            if (Offset_ValueChanged != null)
                Offset_ValueChanged(this, new DisplayedArgs(offset = (SysAna.GainOffset)((sbyte)offset - 1)));
        }


        #region ICloneable メンバ
        /// <summary>
        /// クローン
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy's handlers are not attached until its own OnLoad. The assignments below
            // therefore raise no range or color events, and Offset_ValueChanged has no subscribers
            // yet.
            CtrlGraphSetting ret = new CtrlGraphSetting();
            ret.Dock = this.Dock;
            ret.LineColor = this.LineColor;
            ret.Unit = this.Unit;
            ret.IsRangeChange = this.IsRangeChange;
            // This runs before RangeItems, so no item is selected yet. Range and SelectedIndex
            // below make the selection.
            ret.DefaultRange = this.DefaultRange;
            // Copies the item objects into the clone's own collection.
            ret.RangeItems = this.RangeItems;
            ret.Range = this.Range;
            ret.Offset = this.Offset;

            ret.chkEffective.Checked = this.chkEffective.Checked;
            ret.txtParameter.Text = this.txtParameter.Text;
            ret.cmbRange.SelectedIndex = this.cmbRange.SelectedIndex;
            // The copy never shows the adjustment buttons, whatever this control shows.
            ret.btnAuto.Visible = false;
            ret.btnDefault.Visible = false;
            ret.btnUp.Visible = false;
            ret.btnDown.Visible = false;

            return ret;
        }

        #endregion
    }
}
