/*
 * Panel for point data files. It reports the point-data file type and folder code to the base
 * panel, and it turns itself on only when the application settings support point data. It reads a
 * file's axis number by opening that file through a point data file manager.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS10000;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002 {
	/// <summary>
	/// ポイントデータファイルパネルのコントロールです。
	/// </summary>
	[ToolboxItem(false)]
	public partial class PointDataFilePanel : DataFilePanelBase {

		/// <summary>
		/// 新しいポイントデータファイルパネルのインスタンスを初期化します。
		/// </summary>
		public PointDataFilePanel() : base() {
			InitializeComponent();
		}

		/// <summary>
		/// 表示情報を更新します。
		/// </summary>
		/// <returns>
		/// 更新に成功した場合は true 。
		/// </returns>
		public override bool RefreshItems() {

			// No list is reloaded here; the result depends only on the shared settings flag.
			ApplicationSettingsManager tASettings = ApplicationSettingsManager.Instance;

			// ポイントデータのサポートが無い場合は機能を無効化。
			return tASettings.SupportPointDataSettings;
		}

		/// <summary>
		/// データファイル種類を示す値を取得します。
		/// </summary>
		public override FunctionManager.DataFileType DataFileType {
			get { return FunctionManager.DataFileType.PointData; }
		}

		/// <summary>
		/// フォルダー区分コードを取得します。
		/// </summary>
		public override SystemConstant.FILE_KBN FileKBN { get { return SystemConstant.FILE_KBN.PointData; } }

		/// <summary>
		/// 指定されたファイルから軸番号を取得します。
		/// </summary>
		/// <param name="filePath">
		/// ポイントデータファイルのパス。
		/// </param>
		/// <returns>
		/// 取得した軸番号。
		/// </returns>
		protected override string GetAxisNoFromFile(string filePath) {

			string axisNo = null;

			try {
				this.Cursor = Cursors.WaitCursor;
				using (PointDataFileManager fileManager = new PointDataFileManager()) {

					// ポイントデータファイルを開く。
					fileManager.OpenPointDataFile(filePath, true);

					// ファイル情報を読込む。
					fileManager.LoadFileInfo();

					// ポイントデータファイルを閉じる。
					((PointDataFileManagerBase)fileManager).Close();

					// AxisNo is read after Close, so the manager must still hold the value that
					// LoadFileInfo loaded.
					axisNo = fileManager.AxisNo;
				}
			}
			finally {
				// Restores the cursor even when opening or reading the file throws.
				this.Cursor = Cursors.Default;
			}

			return axisNo;
		}
	}
}
