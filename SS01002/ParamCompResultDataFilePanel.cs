using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00500;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002 {
	/// <summary>
	/// パラメーター比較結果データファイルパネルのコントロールです。
	/// </summary>
	public partial class ParamCompResultDataFilePanel : DataFilePanelBase {

		/// <summary>
		/// 新しいパラメーター比較結果データファイルパネルのインスタンスを初期化します。
		/// </summary>
		[ToolboxItem(false)]
		public ParamCompResultDataFilePanel() : base() {
			InitializeComponent();
			// The button is created in InitializeComponent, so its handler can only be attached
			// after that call.
			this.dParameterCompareButton.ButtonClick += new EventHandler(this.dParameterCompareButton_Click);
		}

		/// <summary>
		/// データファイル種類を示す値を取得します。
		/// </summary>
		public override FunctionManager.DataFileType DataFileType {
			get { return FunctionManager.DataFileType.ParameterCompareResult; }
		}

		/// <summary>
		/// フォルダー区分コードを取得します。
		/// </summary>
		public override SystemConstant.FILE_KBN FileKBN {
			get { return SystemConstant.FILE_KBN.ParameterCompareResult; }
		}

		/// <summary>
		/// 指定されたファイルから軸番号を取得します。
		/// </summary>
		/// <param name="sFilePath">
		/// パラメーター比較結果データファイルのパス。
		/// </param>
		/// <returns>
		/// 取得した軸番号。
		/// </returns>
		protected override string GetAxisNoFromFile(string sFilePath) {

			try {
				// The finally block restores the default cursor even if opening or reading the
				// file throws.
				this.Cursor = Cursors.WaitCursor;
				using (ParameterCompareLogFileManager fileManager = new ParameterCompareLogFileManager()) {

					// ファイルを開く。
					fileManager.Open(sFilePath, true);

					// ファイル情報を取得する。
					fileManager.loadFileKbn();

					// ファイルを閉じる。
					fileManager.Close();
				}
			}
			finally {
				this.Cursor = Cursors.Default;
			}

			// An empty axis number is returned whatever the file holds; this panel hides the axis
			// column in OnLoad.
			return string.Empty;
		}

		/// <summary>
		/// Load イベントを発生させます。
		/// </summary>
		/// <param name="e">
		/// イベントデータを格納している System.EventArgs。
		/// </param>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// 管理ファイル一覧の「軸番号」列を非表示にする。
			dManagedFileList.Columns["dManagedFile_AxisColumn"].Visible = false;
		}

		/// <summary>
		/// パラメーター比較ボタンがクリックされたときに発生するイベント。
		/// </summary>
		/// <param name="sender">
		/// イベントの発生源。
		/// </param>
		/// <param name="e">
		/// イベントデータを格納している System.EventArgs。
		/// </param>
		private void dParameterCompareButton_Click(object sender, EventArgs e) {

			FunctionManager.Exec_ParameterComparer(null);
		}
	}
}
