/*
 * Event data that carries the Channel whose setting changed.
 */
using CalvaVik.SetupSystem.SS06000;
using System;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {
    public class ChSettingChangedEventArgs : EventArgs {
        public Channel Channel { get; set; }
    }
}
