/*
 * Defines the data-file panel whose data type and file class are both SystemAnalysis, and reads
 * the target axis from one of its files. GetAxisNoFromFile has FileManager read the file's header
 * information and returns that manager's AxisNo, with a wait cursor shown while it reads.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS06300;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 特性測定ファイルの対象軸をファイルの内で指定するパネル.
    /// </summary>
    [ToolboxItem( false )]
    public partial class SystemAnalysisDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SystemAnalysisDataFilePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データファイル種別を返す.
        /// </summary>
        public override FunctionManager.DataFileType DataFileType
        {
            get { return FunctionManager.DataFileType.SystemAnalysis; }
        }

        /// <summary>
        /// ファイル区分を返す.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.SystemAnalysis; }
        }

        #region オーバーライドメソッド

        /// <summary>
        /// ファイルから対象軸を取得.
        /// </summary>
        /// <param name="sFilePath">ファイル名を含む完全パス名.</param>
        /// <returns></returns>
        protected override string GetAxisNoFromFile( string sFilePath )
        {
            string sAxisNo = null;

            // If reading throws, the finally block still puts back the default cursor, and the
            // exception passes on to the caller.
            try
            {
                // マウスカーソルをwaitにする
                this.Cursor = Cursors.WaitCursor;

                // ファイルを読み込んで対象軸情報表示
                FileManager manager = new FileManager();
                // ReadFileInfo has to run first, because AxisNo is read from the same instance
                // straight after it.
                manager.ReadFileInfo( sFilePath );
                sAxisNo = manager.AxisNo;
            }
            finally
            {
                // マウスカーソルを通常に戻す
                this.Cursor = Cursors.Default;
            }

            return sAxisNo;
        }

        #endregion
    }
}
