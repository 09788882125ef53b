/*
 * Shows a read-only grid of parameter rows taken from a caller-supplied parameter table, with a
 * caption, an optional amp/motor model area and an accept button. Callers set the properties after
 * construction and before the form loads, because the grid is only bound in OnLoad. At load a
 * DataView applies DisplayFilter and DefaultSort, and each designer column is mapped onto a column
 * of the table. While cells are painted, the current-value cell of each row is aligned by looking
 * up that row's data type code in DataTypeAlign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS00100.Dialog
{
    public partial class ParamListForm : Form
    {
        public ParamListForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that its defaults override the values the designer
            // loaded from resources.
            initInstance();
        }

        /// <summary>
        /// キャプション文字列を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("キャプション文字列を設定・取得する。")]
        [DefaultValue("")]
        public String Caption
        {
            get { return dCaption.Text; }
            set { dCaption.Text = value; }
        }

        /// <summary>
        /// 型番表示エリアの表示有無を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("型番表示エリアの表示有無を設定・取得する。")]
        [DefaultValue( true )]
        public bool ShowModelInfo
        {
            get { return dModelPanel.Visible; }
            set { dModelPanel.Visible = value; }
        }

        /// <summary>
        /// アンプ型名を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("アンプ型名を設定・取得する。")]
        [DefaultValue("")]
        public String AmpModel
        {
            get { return dAmpMotorModel.AmpTypeName; }
            set { dAmpMotorModel.AmpTypeName = value; }
        }

        /// <summary>
        /// モータ型名を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("モータ型名を設定・取得する。")]
        [DefaultValue("")]
        public String MotorModel
        {
            get { return dAmpMotorModel.MotorTypeName; }
            set { dAmpMotorModel.MotorTypeName = value; }
        }

        /// <summary>
        /// アドレスカラムの表示有無を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("アドレスカラムの表示有無を設定・取得する。")]
        [DefaultValue(false)]
        public bool ShowAddressColumn
        {
            get { return dParamGrid_AddressColumn.Visible; }
            set { dParamGrid_AddressColumn.Visible = value; }
        }

        /// <summary>
        /// 表示対象のパラメータテーブルを設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("表示対象のパラメータテーブルを設定・取得する。")]
        [Browsable(false)]
        public DSParameter.TBL_ParameterInfoDataTable Parameters { get; set; }

        /// <summary>
        /// 表示対象パラメータをフィルタする文字列を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("表示対象パラメータをフィルタする文字列を設定・取得する。")]
        [Browsable(false)]
        [DefaultValue(null)]
        public string DisplayFilter { get; set; }

        /// <summary>
        /// デフォルトの表示ソート指定文字列を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("デフォルトの表示ソート指定文字列を設定・取得する。")]
        [DefaultValue(null)]
        [Browsable(false)]
        public string DefaultSort { get; set; }

        /// <summary>
        /// データタイプ毎の設定値セル内配置情報を設定・取得する。
        /// </summary>
        [Category("ParameterListForm")]
        [Description("データタイプ毎の設定値セル内配置情報を設定・取得する。")]
        [DefaultValue(null)]
        [Browsable(false)]
        public Dictionary<String, DataGridViewContentAlignment> DataTypeAlign { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initLoad();
        }

        private void initInstance()
        {
            // Clears the caption from resources, so the caller's Caption is the only text shown.
            Caption = null;
            ShowAddressColumn = false;
        }

        private void initLoad()
        {
            // CommonImages is only read at run time, so the designer can still open the form.
            if (!DesignMode)
            {
                this.Icon = CommonImages.ApplicationIcon;
            }

            // Parameters must be assigned before the form is shown, because the column mappings
            // below read its column objects.
            var viewer = new DataView(Parameters);
            viewer.RowFilter = this.DisplayFilter;
            viewer.Sort = this.DefaultSort;

            // The designer gives the address column format X6 and the group ID column format X2,
            // so an integer address of 255 is shown as 0000FF.
            dParamGrid_AddressColumn.DataPropertyName = Parameters.AddressColumn.ColumnName;
            dParamGrid_GroupColumn.DataPropertyName = Parameters.GroupNameColumn.ColumnName;
            dParamGrid_GroupIdColumn.DataPropertyName = Parameters.IDColumn.ColumnName;
            dParamGrid_ParamNameColumn.DataPropertyName = Parameters.NameColumn.ColumnName;
            dParamGrid_CurrentValueColumn.DataPropertyName = Parameters.NowValueDisplayStringColumn.ColumnName;
            dParamGrid_UnitColumn.DataPropertyName = Parameters.UnitColumn.ColumnName;

            // With auto-generation off, only the six designer columns appear, even if the table
            // has more columns.
            dParamGrid.AutoGenerateColumns = false;
            dParamGrid.DataSource = viewer;

            dParamGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dParamGrid_CellFormatting);

            // Setting DialogResult on a form opened with ShowDialog closes it and returns OK.
            dAccept.Click += (s, a) =>
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
        }

        void dParamGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Without an alignment map, every cell keeps the style it already has.
            if (this.DataTypeAlign == null)
                return;
            // Header cells are formatted with an index of -1, which would be out of range for
            // Rows.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (e.ColumnIndex == dParamGrid_CurrentValueColumn.Index)
            {
                DataRowView rowView = dParamGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;

                if (rowView != null)
                {
                    DataRow row = rowView.Row;
                    // A code that is DBNull or not a string gives null here, and passing null to
                    // TryGetValue would throw.
                    string dtc = row[this.Parameters.DataTypeCodeColumn] as string;

                    if (dtc != null)
                    {
                        DataGridViewContentAlignment alignment = DataGridViewContentAlignment.NotSet;
                        // Codes missing from the map leave the cell's default alignment in place.
                        // Only the style for this formatting pass changes, so the lookup is
                        // repeated each time the cell is formatted.
                        if (this.DataTypeAlign.TryGetValue(dtc, out alignment))
                            e.CellStyle.Alignment = alignment;
                    }
                }
            }
        }
    }
}
