/*
 * Shows a year header over a row of month labels: clicking the header highlights every month, and
 * clicking or dragging over months highlights one month or a contiguous run. The constructor hands
 * the designer's template labels to three YearMonthLabelProperty objects, which style the header
 * and the month labels that Load creates from Months. Months and MultiSelect are read only on
 * Load, so later changes neither rebuild the row nor rewire handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 年-月选框控件
    /// </summary>
    public class ExtYearMonthRoleSelector : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExtYearMonthRoleSelector()
        {
            InitializeComponent();

            // Each template label goes to its property object before the templates are removed
            // below, so the property objects are what carry their settings to later labels.
            ymLblPropYear.SetLabelProperty(lblYear);
            ymLblPropMonth.SetLabelProperty(lblMonthTemplate);
            ymLblPropSelection.SetLabelProperty(lblSelectionTemplate);

            // With both templates gone, the panel holds only the month labels added on Load, so
            // each child index equals that month's position in Months.
            pnlMonth.Controls.Remove(lblMonthTemplate);
            lblMonthTemplate = null;
            pnlMonth.Controls.Remove(lblSelectionTemplate);
            lblSelectionTemplate = null;
        }

        /// <summary>
        /// 年份标签属性
        /// </summary>
        public YearMonthLabelProperty PropertyYearLabel
        {
            get
            {
                return ymLblPropYear;
            }
        }

        /// <summary>
        /// 月份标签属性
        /// </summary>
        public YearMonthLabelProperty PropertyMonthLabel
        {
            get
            {
                return ymLblPropMonth;
            }
            set { }
        }
        /// <summary>
        /// 选择标签属性
        /// </summary>
        public YearMonthLabelProperty PropertySelectionLabel
        {
            get
            {
                return ymLblPropSelection;
            }
            set { }
        }

        /// <summary>
        /// 年份值
        /// </summary>
        public int Year
        {
            set
            {
                iYear = value;
                lblYear.Text = value + "年";
            }
            get
            {
                return iYear;
            }
        }
        /// <summary>
        /// 月份集合
        /// </summary>
        public int[] Months
        {
            set
            {
                // Null or empty input falls back to all twelve months; other arrays are kept as
                // given with no range check, and duplicates give labels sharing one Name.
                if (value == null || value.Length < 1)
                {
                    iMonths = new int[12] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
                }
                else
                {
                    iMonths = value;
                }
            }
            get
            {
                return iMonths;
            }
        }
        /// <summary>
        /// 是否允许选择多个月份
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return isMultiSelect;
            }
            set
            {
                // Read only when Load wires the month handlers, so it must be set before the
                // control loads.
                isMultiSelect = value;
            }
        }

        /// <summary>
        /// 资源清理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblYear = new System.Windows.Forms.Label();
            this.pnlMonth = new System.Windows.Forms.Panel();
            this.lblSelectionTemplate = new System.Windows.Forms.Label();
            this.lblMonthTemplate = new System.Windows.Forms.Label();
            this.pnlMonth.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblYear
            // 
            this.lblYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblYear.ForeColor = System.Drawing.Color.White;
            this.lblYear.Location = new System.Drawing.Point(0, 0);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(148, 12);
            this.lblYear.TabIndex = 0;
            this.lblYear.Text = "2005年";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYear.Click += new System.EventHandler(this.lblYear_Click);
            // 
            // pnlMonth
            // 
            this.pnlMonth.Controls.Add(this.lblSelectionTemplate);
            this.pnlMonth.Controls.Add(this.lblMonthTemplate);
            this.pnlMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonth.Location = new System.Drawing.Point(0, 12);
            this.pnlMonth.Name = "pnlMonth";
            this.pnlMonth.Size = new System.Drawing.Size(148, 22);
            this.pnlMonth.TabIndex = 1;
            // 
            // lblSelectionTemplate
            // 
            this.lblSelectionTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectionTemplate.AutoSize = true;
            this.lblSelectionTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lblSelectionTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelectionTemplate.Location = new System.Drawing.Point(129, 1);
            this.lblSelectionTemplate.Margin = new System.Windows.Forms.Padding(10);
            this.lblSelectionTemplate.Name = "lblSelectionTemplate";
            this.lblSelectionTemplate.Size = new System.Drawing.Size(19, 14);
            this.lblSelectionTemplate.TabIndex = 1;
            this.lblSelectionTemplate.Text = "01";
            this.lblSelectionTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSelectionTemplate.Visible = false;
            // 
            // lblMonthTemplate
            // 
            this.lblMonthTemplate.AutoSize = true;
            this.lblMonthTemplate.BackColor = System.Drawing.Color.White;
            this.lblMonthTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonthTemplate.Location = new System.Drawing.Point(0, 0);
            this.lblMonthTemplate.Margin = new System.Windows.Forms.Padding(10);
            this.lblMonthTemplate.Name = "lblMonthTemplate";
            this.lblMonthTemplate.Size = new System.Drawing.Size(19, 14);
            this.lblMonthTemplate.TabIndex = 0;
            this.lblMonthTemplate.Text = "01";
            this.lblMonthTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonthTemplate.Visible = false;
            // 
            // ExtYearMonthRoleSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMonth);
            this.Controls.Add(this.lblYear);
            this.Name = "ExtYearMonthRoleSelector";
            this.Size = new System.Drawing.Size(148, 34);
            this.Load += new System.EventHandler(this.ExtYearMonthRoleSelector_Load);
            this.pnlMonth.ResumeLayout(false);
            this.pnlMonth.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Panel pnlMonth;
        private System.Windows.Forms.Label lblMonthTemplate;
        private System.Windows.Forms.Label lblSelectionTemplate;
        private IContainer components = null;

        private YearMonthLabelProperty ymLblPropYear = new YearMonthLabelProperty();
        private YearMonthLabelProperty ymLblPropMonth = new YearMonthLabelProperty();
        private YearMonthLabelProperty ymLblPropSelection = new YearMonthLabelProperty();

        private int iYear = 0;
        private int[] iMonths = new int[12] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };

        private bool isMultiSelect = true;

        private void ExtYearMonthRoleSelector_Load(object sender, EventArgs e)
        {
            int iLabelHeight = 0;

            SuspendLayout();
            // Measures the header's natural height with AutoSize on, then pins that height with
            // AutoSize off so the docked label spans the width without resizing.
            ymLblPropYear.LoadLabelProperty(lblYear);
            lblYear.AutoSize = true;
            iLabelHeight = lblYear.Height;
            lblYear.AutoSize = false;
            lblYear.Height = iLabelHeight;

            lblYear.Cursor = Cursors.Hand;
            lblYear.Dock = DockStyle.Top;

            // Lefts start at -1 and advance by Width - 1, so neighbouring borders overlap by one
            // pixel; twelve labels 19 wide sit at -1, 17, 35 and so on, and iLeft ends at 215,
            // making the control 216 wide.
            int iLeft = -1;
            Label lblMonth = null;
            for (int i = 0; i < iMonths.Length; i++)
            {
                lblMonth = new Label();
                ymLblPropMonth.LoadLabelProperty(lblMonth);
                lblMonth.Name = "M" + iMonths[i].ToString("00");
                lblMonth.Tag = iMonths[i];
                lblMonth.Text = iMonths[i].ToString("00");
                lblMonth.Cursor = Cursors.Hand;
                lblMonth.AutoSize = true;
                lblMonth.Left = iLeft;
                pnlMonth.Controls.Add(lblMonth);
                iLeft += lblMonth.Width - 1;
                // Multi-select uses mouse-up so a press-drag-release can span several labels;
                // single-select uses a plain click.
                if (isMultiSelect)
                {
                    lblMonth.MouseUp += new MouseEventHandler(lbl_MouseUp);
                }
                else
                {
                    lblMonth.MouseClick += new MouseEventHandler(lbl_MouseClick);
                }
            }
            // Months is never empty here because its setter replaces empty input, so lblMonth is
            // always set.
            this.Height = lblMonth.Height + pnlMonth.Top;
            this.Width = iLeft + 1;

            ResumeLayout();
        }

        /// <summary>
        /// int.MaxValue as the upper bound makes the range cover every month label.
        /// </summary>
        private void lblYear_Click(object sender, EventArgs e)
        {
            SelectMonthLabel(0, int.MaxValue);
        }

        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            int iKeyDownControlIndex = pnlMonth.Controls.GetChildIndex((Control)sender);
            // Mouse-up arrives on the label where the press began, with coordinates relative to
            // it; adding its Left gives the release point in panel coordinates.
            int iMouseUpControlIndex = GetClickLabelIndex(((Control)sender).Left + e.X, e.Y, pnlMonth.Size);
            if (iMouseUpControlIndex < 0)
            {
                return;
            }

            // A leftward drag gives a larger press index, so the two are swapped; pressing index 4
            // and releasing on 1 selects 1 through 4.
            if (iKeyDownControlIndex > iMouseUpControlIndex)
            {
                int iTemp = iMouseUpControlIndex;
                iMouseUpControlIndex = iKeyDownControlIndex;
                iKeyDownControlIndex = iTemp;
            }

            SelectMonthLabel(iKeyDownControlIndex, iMouseUpControlIndex);
        }

        private void lbl_MouseClick(object sender, MouseEventArgs e)
        {
            int iKeyDownControlIndex = pnlMonth.Controls.GetChildIndex((Control)sender);

            SelectMonthLabel(iKeyDownControlIndex, iKeyDownControlIndex);
        }

        /// <summary>
        /// Returns the first label with Left &lt; x &lt;= Left + Width, so on a shared overlap
        /// pixel the left label wins: x = 18 matches the label at -1 before the one at 17; points
        /// outside LabelRange or under no label give -1.
        /// </summary>
        private int GetClickLabelIndex(int x, int y, Size LabelRange)
        {
            if (x < 0 || x > LabelRange.Width || y < 0 || y > LabelRange.Height)
            {
                return -1;
            }

            for (int i = 0; i < pnlMonth.Controls.Count; i++)
            {
                if (pnlMonth.Controls[i] is Label)
                {
                    if (pnlMonth.Controls[i].Left < x && (pnlMonth.Controls[i].Left + pnlMonth.Controls[i].Width >= x))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Every label in the inclusive range gets the selection look and all others the month
        /// look, so each call replaces the previous selection.
        /// </summary>
        private void SelectMonthLabel(int index1,int index2)
        {
            for (int i = 0; i < pnlMonth.Controls.Count; i++)
            {
                if (pnlMonth.Controls[i] is Label)
                {
                    Label lbl = (Label)pnlMonth.Controls[i];
                    if (i >= index1 && i <= index2)
                    {
                        ymLblPropSelection.LoadLabelProperty(lbl);
                    }
                    else
                    {
                        ymLblPropMonth.LoadLabelProperty(lbl);
                    }
                }
            }
        }
    }
}
