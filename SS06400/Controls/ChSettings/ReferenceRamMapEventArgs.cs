using System;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {
    /// <summary>
    /// Definition of event args for reference ram-map
    /// </summary>
    public class ReferenceRamMapEventArgs : EventArgs {
        /// <summary>
        /// Indicating selection is new created or not.
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Full signal address string
        /// ex: Ref_RAM[0][0][0]
        /// </summary>
        public string SelectAddress { get; set; }
        /// <summary>
        /// Signal's data length in bytes order.
        /// </summary>
        public int DataLength { get; set; }
    }
}
