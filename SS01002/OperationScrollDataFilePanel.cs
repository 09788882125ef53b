/*
 * Defines the data-file panel for the MeasurementScroll data type and the OperationScroll file
 * class, and reports through IsBelongAxis that these files have no target axis. GetAxisNoFromFile
 * still opens the chosen file with TraceFileManager using the application encoding. It reads the
 * header into a trace-info object and new axis and channel tables, but returns null whatever the
 * file contains.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Util;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 波形グラフ情報データファイルファイルの対象軸をファイルの内で指定するパネル.
    /// </summary>
    [ToolboxItem( false )]
    public partial class OperationScrollDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public OperationScrollDataFilePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データファイル種別を返す.
        /// </summary>
        public override FunctionManager.DataFileType DataFileType
        {
            get { return FunctionManager.DataFileType.MeasurementScroll; }
        }

        /// <summary>
        /// ファイル区分を返す.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.OperationScroll; }
        }

        /// <summary>
        /// 対象軸データかを返す.
        /// </summary>
        /// <remarks>
        /// false : 対象軸指定ファイルではない.
        /// </remarks>
        public override bool IsBelongAxis
        {
            // Always false, which matches GetAxisNoFromFile giving no axis number for these files.
            get { return false; }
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

            // The finally block puts back the default cursor even when opening or reading the file
            // throws. The exception itself still leaves this method.
            try
            {
                // マウスカーソルをwaitにする
                this.Cursor = Cursors.WaitCursor;

                ClsTraceInfo traceInfo = new ClsTraceInfo();
                DSTraceInfo.AxisInfoDataTable axisInfo = new DSTraceInfo.AxisInfoDataTable();
                DSTraceInfo.ChannelSelectDataTable channelSelect = new DSTraceInfo.ChannelSelectDataTable();
                using ( TraceFileManager manager = new TraceFileManager() )
                {
                    axisInfo.Clear();
                    manager.Open( sFilePath, ApplicationSettingsManager.Instance.ApplicationEncoding, true );
                    // The last argument is false here, while the trace panel passes true to this
                    // same call.
                    manager.ReadFileInfo( traceInfo, axisInfo, channelSelect, false );
                }

                // A file that reads without error gives a null result. A file that cannot be
                // opened or read throws instead of returning.
                sAxisNo = null;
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
