/*
 * Declares the fields shared by the partial parts of the operation trace form: the trace worker
 * and its stop flag, the captured point tables, the form's controls, the trace data tables, and
 * the file manager that keeps the saved baseline.
 */
using System.Collections;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS01030;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;
using System.Drawing.Drawing2D;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// オペレーショントレース画面クラスクラス。
    /// </summary>
    public partial class FrmOperationTrace : SS00100.FrmSS00101
    {
        const int WindowWidth = 900;
        const int WindowHeight = 600;

        /// <summary>
        /// Non-null from startTrace onward; other methods treat it as meaning a trace is running.
        /// </summary>
        private BackgroundWorker traceThread;
        private bool traceStopRequired;
        /// <summary>
        /// Keyed by zero-based channel index; each value maps a history index to its data array.
        /// clearMeasureInfo sets both tables to null.
        /// </summary>
        private Hashtable analogMeasurePoints;
        private Hashtable digitalMeasurePoints;

        #region Private Control Component
        private SS06000.Cursor.MeasureCursorForm cursorForm;
        private SS06000.Graph.GraphTrace dGraph;
        private ComboBox dGraphScaleSelector;
        private ExtTextAlignDropDownList dGraphTimeRangeSelector;
        private GroupBox dInfoDigitalChGroup;
        private GroupBox dInfoAnalogChGroup;
        private CheckBox dMeasureGraphOverlap;
        private ExcelLikeDataGridView dMeasureDataList;
        private ComboBox dMeasureGraphFrontSelector;
        #endregion
        #region Private DataObject
        private SS06000.Util.ClsTraceInfo traceInfo;
        private SS06000.Data.DSTraceInfo.ChannelSelectDataTable channelSelectTable;
        private SS06000.Data.DSTraceInfo.ChannelInfoDataTable channelInfoTable;
        private SS06000.Data.DSTraceInfo.MeasureCommentDataTable measureInfoTable;
        private SS06000.Data.DSTraceInfo.AxisInfoDataTable axisInfoTable;
        /// <summary>
        /// Holds the last saved values that isDataFileChanged compares against, and is opened and
        /// closed around each write.
        /// </summary>
        private SS06000.FileManager.TraceFileManager traceFileManager;
        #endregion
    }
}
