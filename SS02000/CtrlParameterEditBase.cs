/*
 * Base control for editing one parameter row. Derived editors fill their input from EditRow, check
 * it in CheckEdit, and write it back through SetValue. SetValue calls CommitValue, which copies
 * the value to every row that shares the same address.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// 各パラメータエディット用基底コントロール
    /// </summary>
    public class CtrlParameterEditBase : UserControl
    {
        /// <summary>
        /// Format string for the range label, filled with the minimum and maximum values.
        /// </summary>
        protected const string RANGE_FORMAT = "({0} - {1})";

        /// <summary>
        /// The parameter row being edited. It must be set before the control loads or commits
        /// anything.
        /// </summary>
        protected DSParameter.TBL_ParameterInfoRow rowEdit;

        /// <summary>
        /// 選択されているパラメータ行をセット・取得する
        /// </summary>
        public CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow EditRow
        {
            set { rowEdit = value; }
            get { return rowEdit; }
        }

        /// <summary>
        /// 特定データ種別取得テーブルをセットする
        /// </summary>
        public DSParameterInfo DataTypeTables
        {
            set { dsDataTypeTables = value; }
        }
        /// <summary>
        /// Write-only from outside; only derived classes read it.
        /// </summary>
        protected DSParameterInfo dsDataTypeTables;

        /// <summary>
        /// UI上で表示されるInputValueの初期値を返す。
        /// 選択されているパラメータのInputValueがDBNullの場合はNowValueが返る。
        /// </summary>
        protected string DefaultInputValue
        {
            // The InputValue column is checked against DBNull directly, because a typed row throws
            // when a DBNull value is read through its property.
            get
            {
                if (this.rowEdit[((DSParameter)rowEdit.Table.DataSet).TBL_ParameterInfo.InputValueColumn] == System.DBNull.Value)
                {
                    return this.rowEdit.NowValue;
                }
                else
                {
                    return this.rowEdit.InputValue;
                }
            }
        }

        /// <summary>
        /// These three IDs can only be set from outside; derived classes read the protected fields.
        /// </summary>
        protected string strAmpMainID;
        public string AmpMainID
        {
            set { strAmpMainID = value; }
        }

        protected string strAmpSubID;
        public string AmpSubID
        {
            set { strAmpSubID = value; }
        }

        protected string strPtnCode;
        public string PatternCode
        {
            set { strPtnCode = value; }
        }

        /// <summary>
        /// コントロールから入力値を取得する
        /// </summary>
        protected void CommitValue(string val)
        {
            // Uses the same text for the stored value and the display string.
            CommitValue(val, val);
        }

        /// <summary>
        /// コントロールから入力値を取得する
        /// </summary>
        protected void CommitValue(string val, string display)
        {
            DSParameter.TBL_ParameterInfoDataTable tableParam = (DSParameter.TBL_ParameterInfoDataTable)rowEdit.Table;
            // Selects every row with the edited row's address, e.g. "Address=255", so that rows
            // sharing that address all get the same input value.
            System.Data.DataRow[] rows = tableParam.Select(tableParam.AddressColumn.ColumnName + "=" + rowEdit.Address);
            foreach (DataRow item in rows)
            {
                DSParameter.TBL_ParameterInfoRow r = (DSParameter.TBL_ParameterInfoRow)item;
                r.InputValue = val;
                r.InputValueDisplayString = display;
            }
        }

        /// <summary>
        /// 値設定前に呼ばれ、設定前処理を行う
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckEdit()
        {
            // The default allows the edit; derived editors override this to validate their input.
            return true;
        }

        /// <summary>
        /// コントロールから入力値を取得する
        /// </summary>
        public virtual void SetValue()
        {
        }

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel pnlTitle;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.Label lblUnit;
        protected System.Windows.Forms.Label lblRange;

        public CtrlParameterEditBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows.Formデザイナで作成されたコードです
        /// <returns>なし</returns>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterEditBase));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRange = new System.Windows.Forms.Label();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.AccessibleDescription = null;
            this.pnlTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.BackgroundImage = null;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Font = null;
            this.pnlTitle.Name = "pnlTitle";
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTitle.Font = null;
            this.lblTitle.Name = "lblTitle";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Font = null;
            this.lblUnit.Name = "lblUnit";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.lblRange);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // lblRange
            // 
            this.lblRange.AccessibleDescription = null;
            this.lblRange.AccessibleName = null;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Font = null;
            this.lblRange.Name = "lblRange";
            // 
            // CtrlParameterEditBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.Font = null;
            this.Name = "CtrlParameterEditBase";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
