/*
 * Defines an event-argument class that bundles trace info, channel tables, per-channel colors,
 * trigger format settings and a cancel flag as settable properties, none of them set by a
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl {
    public class SettingUpdatingEventArgs : EventArgs {
        public ClsTraceInfo TraceInfo { get; set; }
        public DSTraceInfo.ChannelSelectDataTable ChannelSelectTable { get; set; }
        public DSTraceInfo.ChannelInfoDataTable ChannelInfoTable { get; set; }
        public Dictionary<Channel, Color> ChannelColors { get; set; }
        public BytesLength TriggerDataType { get; set; }
        public int TriggerDecimalPlace { get; set; }
        /// <summary>
        /// Starts false until a holder of the arguments sets it.
        /// </summary>
        public bool UpdateCanceled { get; set; }
    }
}
