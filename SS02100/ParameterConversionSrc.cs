/*
 * Lets the user pick a source parameter file, by file selector or drag-and-drop, and shows the
 * amplifier model read from it. When the selector raises FilePathChanged, SrcPath_FilePathChanged
 * passes the new path to setCalvaVikModel, which reads the file with CallParamFileMng and stores
 * AmpID and the label text that AmpType returns. A path assigned through FilePath before load is
 * kept in srcFilePath and pushed into the selector in OnLoad. OnDragEnter screens drops and
 * OnDragDrop applies them by setting the selector's path.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00000;
using System.ComponentModel;
using System.IO;

namespace CalvaVik.SetupSystem.SS02100
{
	public partial class ParameterConversionSrc : UserControl
	{
        /// <summary>
        /// Holds the path given to FilePath so OnLoad can pass it to the selector later.
        /// </summary>
        private string srcFilePath = string.Empty;

		public ParameterConversionSrc()
		{
            InitializeComponent();
			if (DesignMode)
			{
				return;
			}

			AllowDrop = true;
			// All selector path changes, including ones from drops, reach setCalvaVikModel through
			// this handler.
			this.dSrcFileSelector.FilePathChanged += new EventHandler<FileSelector.FilePathChangedArgs>(SrcPath_FilePathChanged);
		}

        /// <summary>
        /// 選択中のファイルパスを取得または設定する
        /// </summary>
        [Category("ParameterConversion")]
        [Description("選択中のファイルパスを取得または設定する")]
        [DefaultValue(null)]
        public string FilePath
        {
            get
            {
                // Falls back to the cached value while the selector does not exist yet.
                if (this.dSrcFileSelector == null)
                {
                    return this.srcFilePath;
                }

				return this.dSrcFileSelector.FilePath;
            }

            set
            {
                // The cache is updated even when the selector is present, so a value set before
                // OnLoad is not lost.
                this.srcFilePath = value;

                if (this.dSrcFileSelector != null)
                {
                    this.dSrcFileSelector.FilePath= this.srcFilePath;
                }
            }
        }

        /// <summary>
        /// AMP固有のIDを取得する
        /// </summary>
        public String AmpID
        {
            get;
            set;
        }

        /// <summary>
        /// This value is read from the label, so it changes only when setCalvaVikModel runs.
        /// </summary>
        public String AmpType
        {
            get
            {
                return this.dSrcAmpTypeLbl.Text;
            }

            private set { }
        }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// ※↓なんか効かないです。PropertyGridの値が変更できなくなります。
			// ※だからコンストラクタではなく、OnLoad拡張で書くしかないです。
			this.dSrcFileSelector.Anchor = (AnchorStyles.Left | AnchorStyles.Right);  // 左右もTableLayoutPanelをアンカーにする
			
			// 初期化完了前に値をセットしてしまうとイベント発火しなくなるのでLoadで処理を実施

			this.dSrcFileSelector.FilePath = this.srcFilePath;

			// Three filter entries: both extensions together, then each one alone.
			this.dSrcFileSelector.Filters.Add("*.ap1;*.ap0", SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Parameter]);
			this.dSrcFileSelector.Filters.Add("*.ap1", SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Parameter]);
			this.dSrcFileSelector.Filters.Add("*.ap0", SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.RS1Parameter]);
		}

		protected override void OnDragEnter(DragEventArgs drgevent)
		{
        	string extAp1 = "." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter];
        	string extAp0 = "." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.RS1Parameter];
        	
			// ドラッグデータが渡されているか確認
			if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// ファイルパスを表わす文字列配列取得
				string[] filePathArray = drgevent.Data.GetData(DataFormats.FileDrop) as string[];

				// ファイル以外の場合はドロップ禁止
				if ((filePathArray == null) || (filePathArray.Length > 1))
				{
					// Two or more files are refused: with two dropped files Length is 2, which is
					// greater than 1, so the effect is None.
					drgevent.Effect = DragDropEffects.None;
					return;
				}

				// 拡張子確認
				string localExt = Path.GetExtension(filePathArray[0]);

				// The check is an exact string comparison, so letter case must match the FILE_EXT
				// entries.
				if ((localExt != extAp1) && (localExt != extAp0))
				{
					drgevent.Effect = DragDropEffects.None;
					return;
				}

				// ドロップ可能
				drgevent.Effect = DragDropEffects.Copy;
			}

			base.OnDragEnter(drgevent);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			string[] filePathArray = drgevent.Data.GetData(DataFormats.FileDrop) as string[];

			if ((filePathArray != null) && (0 < filePathArray.Length))
			{
				// Only the first path is used; setting it goes through the selector's path-changed
				// handling.
				this.dSrcFileSelector.FilePath = filePathArray[0];
			}

			base.OnDragDrop(drgevent);
		}

        /// <summary>
        /// 変換元ファイルパス変更イベント処理.
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">引数</param>
		private void SrcPath_FilePathChanged(Object sender, FileSelector.FilePathChangedArgs e)
		{
            // サーボアンプモデル情報を設定
            this.setCalvaVikModel(e.NewPath);
        }

        /// <summary>
        /// サーボアンプモデル情報を設定する.
        /// </summary>
        /// <param name="path">パラメータファイルパス情報</param>
        private void setCalvaVikModel(String path)
        {
            CallParamFileMng pfmng = new CallParamFileMng();
            try
            {
                // ファイルオープン
                pfmng.Open(path, true);
            }
            catch
            {
                // 不正なパス以外がきたら握りつぶす
                AmpID = String.Empty;
                // Open failed, so nothing was opened and Close is skipped; the old model
                // information is cleared.
                this.dSrcAmpTypeLbl.Text = String.Empty;
                return;
            }

            try
            {
                // This inner try sits inside the try whose finally closes the file, so the return
                // on a load failure still runs Close.
                try
                {
                    // ファイル情報読み込み
                    pfmng.LoadFileInfo();
                }
                catch
                {
                    // 不正なパス以外がきたら握りつぶす
                    AmpID = String.Empty;
                    this.dSrcAmpTypeLbl.Text = String.Empty;
                    return;
                }

                // Both values come only from a file that opened and loaded without an exception.
                this.AmpID = pfmng.AmpID;
                this.dSrcAmpTypeLbl.Text = pfmng.AmpType;
            }
            finally
            {
                // クローズ
                pfmng.Close();
            }
        }
	}
}
