/*
 * Fills the finishing result page: both read-only grids get string tables whose columns bind by
 * name to the designer's columns, and the trace graph loads a CSV from the temporary folder.
 * DispGrpAdjustRes pairs each adjusted value with a TuningInfo.ValidAdjustParam row by index.
 */
using System.Data;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS01062.File;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	/// <summary>
	/// 推奨値導出チューニングが完了したときの結果ページです。
	/// 最終試行の測定値、調整後パラメータ、トレース波形を表示します。
	/// </summary>
	public partial class ResultPageFinish : BaseResultPage
	{
		/// <summary>
		/// These names must equal the DataPropertyName of each grid column, because binding goes by
		/// name.
		/// </summary>
		private const string strColName_Parameter = "Name";
		private const string strColName_Value = "Valstring";
		private const string strColName_Unit = "Unit";

		public ResultPageFinish()
		{
			InitializeComponent();
		}

		private static DataTable newTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add(strColName_Parameter, typeof(string));
			table.Columns.Add(strColName_Value, typeof(string));
			table.Columns.Add(strColName_Unit, typeof(string));
			return table;
		}

		protected override bool LoadGraphData()
		{
			ctrlGraphTrace.CreateGraphTables();
			// The file name is Name_File_Input3 formatted with NumberOfMeasurements.
			string path = System.IO.Path.Combine(FileManagerPTuning.GetTemporaryFolderPath(),
				string.Format(Properties.Resources.Name_File_Input3, NumberOfMeasurements));
			ctrlGraphTrace.VisibleWaveSelect = false;
			ctrlGraphTrace.LoadingDataFile_csv(path);
			return true;
		}

		protected override bool DispGrpMeasVal()
		{
			DataTable table = newTable();
			foreach (var info in dataAdjustRes.MeasureData)
			{
				table.Rows.Add(info.ParameterName, info.ValueString, info.UnitName);
			}
			// Turned off before DataSource is set, so the grid shows only its three designer
			// columns and adds none.
			dgvMeasureVal.AutoGenerateColumns = false;
			dgvMeasureVal.DataSource = table;
			return true;
		}

		protected override bool DispGrpAdjustRes()
		{
			// 調整パラメータは TuningInfo.ValidAdjustParam の順に出力されている
			DataTable table = newTable();
			// The smaller count bounds the loop. Example: 5 valid parameters and 4 values give 4
			// rows.
			int n = System.Math.Min(TuningInfo.ValidAdjustParam.Count, dataAdjustRes.AdjustParameter.Count);
			for (int i = 0; i < n; i++)
			{
				DSAmpInfo.TBL_500_SetupApplicationAddressRow row = TuningInfo.ValidAdjustParam[i];
				// A null name or unit is shown as an empty cell.
				table.Rows.Add(row.IsParameterNameNull() ? string.Empty : row.ParameterName,
					FromDecimalToDisplayText(dataAdjustRes.AdjustParameter[i], row, Axis),
					row.IsUnitNull() ? string.Empty : row.Unit);
			}
			dgvAdjustRes.AutoGenerateColumns = false;
			dgvAdjustRes.DataSource = table;
			return true;
		}

		protected override void GraphDispCompleted()
		{
			enableUpdateGraphAnalogChs();
			btnOperation1.Enabled = true;
			btnOperation2.Enabled = true;
			btnOperation3.Enabled = true;
			btnOperation4.Enabled = true;
		}
	}
}
