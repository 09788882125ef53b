// ----------------------------------------------------------------------------
//  ファイル名  ：FrmConfirmTransmission.cs
//  概要        ：内容確認のダイアログ。比較結果を表示する。
// ----------------------------------------------------------------------------

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS10000
{
	/// <summary>
	/// 内容確認のダイアログ
	/// </summary>
	public partial class FrmConfirmTransmission : Form
	{
		// フォント色：差分あり
		private readonly Color FontColorHasDiff = Color.FromArgb(255, 40, 0);
		// テーブルアイテム管理インスタンス
		private DSTableItemManager TblItemMngr;

		///<summary>
		///コンストラクタ
		///</summary>
		public FrmConfirmTransmission()
		{
			// InitializeComponent must run first, because initForm reads pbAlertIcon's size and
			// attaches handlers to controls that the designer code creates.
			InitializeComponent();
			initForm();
		}

		/// <summary>
		/// 比較したいデータをもらい、比較結果データセットを生成する
		/// </summary>
		/// <param name="ampData">アンプ読取データ</param>
		/// <param name="fileData">ファイルから読み込んだデータ</param>
		public void SetTargetParameter(PointDataManager ampData, PointDataManager fileData)
		{
			// This is kept in a field so that createTableText can look up table entries while the
			// rows below are built.
			TblItemMngr = ampData.tblItemMngr;

			// Loading is suspended for the bulk insert, and the finally block restores it even if
			// a lookup or parse throws partway through.
			tblDiffList.BeginLoadData();
			try
			{
				// Clearing first means that calling this method again replaces the rows instead of
				// appending to them.
				tblDiffList.Clear();

				var appAddrInfoLst = ampData.ParameterSettingInfo;
				foreach (var item in appAddrInfoLst)
				{
					DataRow row = tblDiffList.NewRow();
					row[ItemName.ColumnName] = item.Value.ParameterName;

					string ampValue = ampData.ParameterSettingValue[item.Key];
					string fileValue = fileData.ParameterSettingValue[item.Key];
					// Only the file value is padded to the item's DataLen. The comparison below
					// uses this padded string against the raw amplifier string.
					string paddingedFileValue = PointDataUtil.AddZeroPadding(fileValue, item.Value.DataLen);

					row[AmpValue.ColumnName] = convertHexToDispData(ampValue, item.Value);
					row[FileValue.ColumnName] = convertHexToDispData(paddingedFileValue, item.Value);
					// The difference flag compares the hex strings ordinally, not the converted
					// display texts. Two hex strings that differ only in letter case would
					// therefore count as a difference.
					row[IsDiff.ColumnName] = ampValue != paddingedFileValue;
					tblDiffList.Rows.Add(row);
				}
			}
			finally
			{
				tblDiffList.EndLoadData();
			}

			// The table is bound only after it is filled. Since AutoGenerateColumns is off, just
			// the four designer columns appear, each matched to a table column through its
			// DataPropertyName.
			dgvCompareResult.DataSource = tblDiffList;
		}

		/// <summary>
		/// フォームの初期化
		/// </summary>
		private void initForm()
		{
			// 警告アイコン設定
			loadAlertIcon();
			dgvCompareResult.AutoGenerateColumns = false;

			//--- ｲﾍﾞﾝﾄ登録 ---
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			dgvCompareResult.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvCompareResult_CellFormatting);
		}

		/// <summary>
		/// 警告アイコンを設定する
		/// </summary>
		private void loadAlertIcon()
		{
			Bitmap bmp = new Bitmap(pbAlertIcon.Width, pbAlertIcon.Height);

			using (Graphics g = Graphics.FromImage(bmp))
			{
				Icon icon = SystemIcons.Warning;
				// The icon is centred in a bitmap the size of the picture box. For example, a
				// 48x48 box with a 32x32 icon is drawn at offset (8, 8).
				g.DrawIcon(SystemIcons.Warning, (bmp.Width - icon.Width) / 2, (bmp.Height - icon.Height) / 2);
			}

			pbAlertIcon.Image = bmp;
		}

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

		/// <summary>
		/// 差分がある場合は、属性に差分ありの色を付ける
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvCompareResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only the two value columns are recoloured. The colour comes from the same row's
			// IsDiff cell, and that column disallows DBNull, which the bool cast relies on.
			if (e.ColumnIndex == dgvCompareResult.Columns[colAmpVal.Name].Index
				|| e.ColumnIndex == dgvCompareResult.Columns[colFileVal.Name].Index)
			{
				var targetRow = ((DataGridView)sender).Rows[e.RowIndex];
				Color fontColor = Color.Black;
				if ((bool)targetRow.Cells[colIsDiff.Name].Value)
				{
					fontColor = FontColorHasDiff;
				}
				e.CellStyle.ForeColor = fontColor;
			}
		}

		/// <summary>
		/// HEXから表示用データに戻す
		/// </summary>
		/// <param name="hex"></param>
		/// <param name="rowInfo"></param>
		/// <returns></returns>
		private string convertHexToDispData(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
		{
			string ret = string.Empty;

			// DataType "10" and "20" are resolved through a table lookup, and "03", "04" and "08"
			// are shown as raw hex. Any other code is parsed to a decimal by AxisUtils.
			switch (rowInfo.DataType)
			{
				case "10":
				case "20":
					ret = createTableText(hex, rowInfo);
					break;
				case "03":
				case "04":
				case "08":
					ret = hex;
					break;
				default:
					decimal t = AxisUtils.ParseParameterHexValue(hex, rowInfo);
					ret = t.ToString();
					break;
			}
			return ret;
		}

		/// <summary>
		/// (選択テーブルと定数テーブル)用の表示文字列を作る
		/// </summary>
		/// <param name="hex"></param>
		/// <param name="rowInfo"></param>
		/// <returns></returns>
		private string createTableText(string hex, ApplicationAddressInfoManager.AppAddrInfo rowInfo)
		{
			string ret = string.Empty;
			// short.Parse throws if MasterCode is not a valid integer, and that exception is not
			// caught here.
			var masterCode = short.Parse(rowInfo.Row.MasterCode);
			var dt = TblItemMngr.GetContextTableItems(masterCode, null);
			try
			{
				// First throws when no entry's Value equals the hex string. The empty catch then
				// leaves the result as an empty string, as it does for any other exception in this
				// lookup.
				ret = dt.Where(i => i.Value == hex).Select(i => i.Name).First();
			}
			catch
			{
			}
			return ret;
		}
	}
}
