/*
 * Shows the rows of a DSParameter parameter table in a read-only grid through a DataView that
 * applies a default row filter and sorts by address or by address ID. Setting ParameterData builds
 * the view, and the filter properties then act on that view; a filter set before any data is bound
 * survives only if it was given as the default filter. The control paints rows itself so it can
 * tint read-only rows, mark changed input values red and align value cells by data type. Column
 * widths can be saved and restored through the nested ColumnSizes class.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000
{
	public partial class CtrlGroupPanel : UserControl
	{
		/// <summary>
		/// Its TBL_ParameterInfo table feeds the grid, and the paint handler also reads its
		/// columns.
		/// </summary>
		protected DSParameter dsparam = null;
		protected DataView viewParam = null;
		/// <summary>
		/// Kept so that it can be applied again each time ParameterData creates a new view.
		/// </summary>
		protected string strDefualtFilter = string.Empty;
		private bool isSafetyModule = false;
		/// <summary>
		/// Maps data type codes to data type objects. SetValueAlign builds it on the first paint
		/// and then reuses it.
		/// </summary>
		private Hashtable hashDataType = null;

		public CtrlGroupPanel()
		{
			InitializeComponent();
			// Columns are bound through their DataPropertyName, so turning off generation stops
			// the grid adding a column for every other table field once DataSource is set.
			dgvParameter.AutoGenerateColumns = false;
		}

		/// <summary>
		/// Returns the DataGridView of this control.
		/// </summary>
		public DataGridView DataGridView
		{
			get { return dgvParameter; }
		}

		/// <summary>
		/// Stores the filter and applies it at once if a view exists. It is applied again whenever
		/// ParameterData builds a new view, replacing any filter set through FilterString.
		/// </summary>
		public string DefualtFilterString
		{
			get { return strDefualtFilter; }
			set
			{
				strDefualtFilter = value;
				if (viewParam != null)
					viewParam.RowFilter = value;
			}
		}

		/// <summary>
		/// The value is not stored: it replaces the current view filter, is ignored while no view
		/// exists, and is lost when ParameterData creates a new view.
		/// </summary>
		public string FilterString
		{
			set
			{
				if (viewParam != null)
					viewParam.RowFilter = value;
			}
		}

		public DSParameter ParameterData
		{
			get { return dsparam; }
			set
			{
				// A null value is ignored, so the previous data and view stay bound.
				if (value == null) return;
				dsparam = value;
				viewParam = new DataView(dsparam.TBL_ParameterInfo);
				viewParam.RowFilter = strDefualtFilter;
				// Rows sort by Address when the address column is visible, otherwise by
				// Address_ID. The choice is made only here, so showing or hiding the column later
				// does not re-sort the rows.
				if (colAddress.Visible)
					viewParam.Sort = dsparam.TBL_ParameterInfo.AddressColumn.ColumnName + " asc";
				else
					viewParam.Sort = dsparam.TBL_ParameterInfo.Address_IDColumn.ColumnName + " asc";
				dgvParameter.DataSource = viewParam;
			}
		}

		/// <summary>
		/// Safety modules show the time stamp and setup version columns and shade them together
		/// with the present value column. Color.Empty restores the inherited background.
		/// </summary>
		public virtual bool IsSafetyModule
		{
			get { return isSafetyModule; }
			set
			{
				isSafetyModule = value;
				colTimeStamp.Visible = isSafetyModule;
				colSetupVersion.Visible = isSafetyModule;
				if (isSafetyModule)
				{
					colNowValue.DefaultCellStyle.BackColor = Color.Moccasin;
					colTimeStamp.DefaultCellStyle.BackColor = Color.Moccasin;
					colSetupVersion.DefaultCellStyle.BackColor = Color.Moccasin;
				}
				else
				{
					colNowValue.DefaultCellStyle.BackColor = Color.Empty;
					colTimeStamp.DefaultCellStyle.BackColor = Color.Empty;
					colSetupVersion.DefaultCellStyle.BackColor = Color.Empty;
				}
			}
		}

		public void SetColumnSizes(ColumnSizes sizes)
		{
			if (sizes == null) return;

			Action<DataGridViewColumn, int?> setSize = (col, val) =>
			{
				// This is a lifted comparison: null, zero and negative widths are false, so those
				// columns keep their current width.
				if (val > 0)
					col.Width = val.Value;
			};

			setSize(colRebootString, sizes.Reboot);
			setSize(colCheckProperty, sizes.CheckProperty);
			setSize(colGroupName, sizes.GroupName);
			setSize(colID, sizes.ID);
			setSize(colParameterLevelName, sizes.ParamClass);
			setSize(colAddress, sizes.Address);
			setSize(colSymbol, sizes.Symbol);
			setSize(colName, sizes.Name);
			setSize(colUnit, sizes.Unit);
			setSize(colNowValue, sizes.PresentValue);
			setSize(colInputValue, sizes.InputValue);
			setSize(colStandardValue, sizes.StandardValue);
			setSize(colLimitLower, sizes.MinimumValue);
			setSize(colLimitUpper, sizes.MaximumValue);
			setSize(colTimeStamp, sizes.SafetyTimestamp);
			setSize(colSetupVersion, sizes.SafetyVersion);
		}

		public ColumnSizes GetColumnSizes()
		{
			// Hidden columns report null, so passing the result back to SetColumnSizes leaves
			// their width unchanged.
			Func<DataGridViewColumn, int?> getWidth = col => col.Visible ? (int?)col.Width : null;

			return new ColumnSizes
			{
				Reboot = getWidth(colRebootString),
				CheckProperty = getWidth(colCheckProperty),
				GroupName = getWidth(colGroupName),
				ID = getWidth(colID),
				ParamClass = getWidth(colParameterLevelName),
				Address = getWidth(colAddress),
				Symbol = getWidth(colSymbol),
				Name = getWidth(colName),
				Unit = getWidth(colUnit),
				PresentValue = getWidth(colNowValue),
				InputValue = getWidth(colInputValue),
				StandardValue = getWidth(colStandardValue),
				MinimumValue = getWidth(colLimitLower),
				MaximumValue = getWidth(colLimitUpper),
				SafetyTimestamp = getWidth(colTimeStamp),
				SafetyVersion = getWidth(colSetupVersion)
			};
		}

		#region DataGridView : Event Handling
		private void dgvParameter_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			if (e.RowIndex < 0) return;
			DataGridViewRow viewrow = dgvParameter.Rows[e.RowIndex];

			// Read-only rows, whose flag holds the string "1", get a LemonChiffon background. Each
			// style is written only when it differs, so repeated paints do not reassign it.
			if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
			{
				DataRow r = ((DataRowView)viewrow.DataBoundItem).Row;
				if (((string)r[dsparam.TBL_ParameterInfo.ReadOnlyFlgColumn]).Equals("1"))
				{
					if (viewrow.DefaultCellStyle.BackColor != Color.LemonChiffon)
						viewrow.DefaultCellStyle.BackColor = Color.LemonChiffon;
				}
				else
				{
					if (viewrow.DefaultCellStyle.BackColor != Color.Empty)
						viewrow.DefaultCellStyle.BackColor = Color.Empty;
				}
			}
			if ((e.PaintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground && viewrow.DataBoundItem != null)
			{
				DataRow r = ((DataRowView)viewrow.DataBoundItem).Row;
				// Only rows that have an input value are checked. If the input text differs from
				// the present value text, for example present "10" and input "12", the input cell
				// turns red, even when selected; equal texts clear the colour.
				if (r[dsparam.TBL_ParameterInfo.InputValueDisplayStringColumn] != DBNull.Value)
				{
					DataGridViewCell cell = dgvParameter[colInputValue.Index, e.RowIndex];
					if (!r[dsparam.TBL_ParameterInfo.NowValueDisplayStringColumn].ToString().Equals(r[dsparam.TBL_ParameterInfo.InputValueDisplayStringColumn].ToString()))
					{
						if (cell.Style.ForeColor != Color.Red)
						{
							cell.Style.ForeColor = Color.Red;
							cell.Style.SelectionForeColor = Color.Red;
						}
					}
					else
					{
						if (cell.Style.ForeColor != Color.Empty)
						{
							cell.Style.ForeColor = Color.Empty;
							cell.Style.SelectionForeColor = Color.Empty;
						}
					}
				}
			}
			// Alignment is set before painting so that the cells drawn below use it.
			SetValueAlign(viewrow);	// value cell align
			// The handler paints the cells itself and then sets Handled, so the grid does not
			// paint this row again.
			e.PaintCells(e.ClipBounds, e.PaintParts);
			e.Handled = true;
		}
		#endregion DataGridView : Event Handling

		#region Private Method
		/// <summary>
		/// Aligns the five value cells of a row to the alignment of its data type, or to the right
		/// when the code is not in the table. Rows with a null data type code keep their current
		/// alignment.
		/// </summary>
		private void SetValueAlign(DataGridViewRow viewrow)
		{
			if (hashDataType == null)
				hashDataType = DataTypeManager.CreateDataTypeCollection();

			DSParameter.TBL_ParameterInfoRow r = (DSParameter.TBL_ParameterInfoRow)((DataRowView)viewrow.DataBoundItem).Row;
			DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleRight;
			// The null check reads the raw column because the typed DataTypeCode property cannot
			// return a null field.
			if (r[((DSParameter.TBL_ParameterInfoDataTable)r.Table).DataTypeCodeColumn.ColumnName] == DBNull.Value)
				return;
			DataTypeBase dataType = hashDataType[r.DataTypeCode] as DataTypeBase;
			if (dataType != null)
				align = dataType.DataGridValueAlign;
			SetCellStyle(viewrow.Cells[colInputValue.Index], align);
			SetCellStyle(viewrow.Cells[colNowValue.Index], align);
			SetCellStyle(viewrow.Cells[colStandardValue.Index], align);
			SetCellStyle(viewrow.Cells[colLimitLower.Index], align);
			SetCellStyle(viewrow.Cells[colLimitUpper.Index], align);
		}
		/// <summary>
		/// Applies the alignment to one cell, except that the text "(Unknown)" is always aligned
		/// left.
		/// </summary>
		private void SetCellStyle(DataGridViewCell cell, DataGridViewContentAlignment align)
		{
			// Unknownの場合は左寄せ
			if (cell.Value.Equals("(Unknown)"))
				align = DataGridViewContentAlignment.MiddleLeft;
			if (cell.Style.Alignment != align)
				cell.Style.Alignment = align;
		}
		#endregion

		#region ColumnSizes

		/// <summary>
		/// Holds one width per grid column. Null means hidden when read back, and keep the current
		/// width when applied.
		/// </summary>
		public class ColumnSizes
		{
			public int? Reboot { get; set; }
			public int? CheckProperty { get; set; }
			public int? GroupName { get; set; }
			public int? ID { get; set; }
			public int? ParamClass { get; set; }
			public int? Address { get; set; }
			public int? Symbol { get; set; }
			public int? Name { get; set; }
			public int? Unit { get; set; }
			public int? PresentValue { get; set; }
			public int? InputValue { get; set; }
			public int? StandardValue { get; set; }
			public int? MinimumValue { get; set; }
			public int? MaximumValue { get; set; }
			public int? SafetyTimestamp { get; set; }
			public int? SafetyVersion { get; set; }
		}

		#endregion
	}
}
