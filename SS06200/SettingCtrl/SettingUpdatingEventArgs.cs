using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS06200.SettingCtrl
{
    /// <summary>
    /// Argument for event SettingUpdating.
    /// </summary>
    public class SettingUpdatingEventArgs : EventArgs
    {
        /// <summary>
        /// Get or set the scroll info displaied on the setting panel.
        /// </summary>
        public CalvaVik.SetupSystem.SS06000.Util.ClsTraceInfo ScrollInfo { get; set; }

        /// <summary>
        /// Get or set the DataTable containing channel information related to trace select.
        /// </summary>
        public SetupSystem.SS06000.Data.DSTraceInfo.ChannelSelectDataTable ChannelSelectTable { get; set; }

        /// <summary>
        /// Get or set the DataTable containing channel information.
        /// </summary>
        public SetupSystem.SS06000.Data.DSTraceInfo.ChannelInfoDataTable ChannelInfoTable { get; set; }

        /// <summary>
        /// Get or set the channel color information.
        /// </summary>
        public Dictionary<SetupSystem.SS06000.Channel, System.Drawing.Color> ChannelColors { get; set; }

        /// <summary>
        /// Get or set the DataTable containing reduction ratio information.
        /// </summary>
        public CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo.AxisInfoDataTable AxisInfoTable { get; set; }

        /// <summary>
        /// Get or set the axis reference tables.
        /// </summary>
        public ClsReferenceTables AxisReferTables { get; set; }

        /// <summary>
        /// Get or set the cancel status.
        /// </summary>
        public bool UpdateCanceled { get; set; }
    }
}
