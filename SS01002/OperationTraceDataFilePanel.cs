/*
 * Defines the data-file panel for the MeasurementTrace data type and the OperationTrace file
 * class, and reads a trace file's target axis. GetAxisNoFromFile opens the file with
 * TraceFileManager using the application encoding and reads its header into a trace-info object
 * and axis and channel tables. It then takes the axis row picked by SelectAxisInfoRowToTrace and
 * returns that row's AxisNo.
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
    public partial class OperationTraceDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public OperationTraceDataFilePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データファイル種別を返す.
        /// </summary>
        public override FunctionManager.DataFileType DataFileType
        {
            get { return FunctionManager.DataFileType.MeasurementTrace; }
        }

        /// <summary>
        /// ファイル区分を返す.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.OperationTrace; }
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

            try
            {
                // マウスカーソルをwaitにする
                this.Cursor = Cursors.WaitCursor;

                ClsTraceInfo traceInfo = new ClsTraceInfo();
                DSTraceInfo.AxisInfoDataTable axisInfo = new DSTraceInfo.AxisInfoDataTable();
                DSTraceInfo.ChannelSelectDataTable channelSelect = new DSTraceInfo.ChannelSelectDataTable();
                // The tables are created outside the using block, so they are still in scope after
                // the manager is disposed, and they are queried below.
                using ( TraceFileManager manager = new TraceFileManager() )
                {
                    axisInfo.Clear();
                    manager.Open( sFilePath, ApplicationSettingsManager.Instance.ApplicationEncoding, true );
                    // Passes true as the last argument, while the scroll panel passes false.
                    manager.ReadFileInfo( traceInfo, axisInfo, channelSelect, true );
                }

                // The returned axis number comes only from the row that SelectAxisInfoRowToTrace
                // picks, even when the axis table holds more than one row.
                DSTraceInfo.AxisInfoRow axisInfoRec = axisInfo.SelectAxisInfoRowToTrace();
                sAxisNo = axisInfoRec.AxisNo;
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
