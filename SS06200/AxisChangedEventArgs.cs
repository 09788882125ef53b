/*
 * Event payload that carries a channel with its previous and new axis strings; all three values
 * are set once in the constructor and are only read afterwards through get-only properties.
 */
using System;

using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06200 {

    public class AxisChangedEventArgs : EventArgs {
        private string strOldAxis;
        private string strNewAxis;
        private Channel channel;

        public AxisChangedEventArgs(string oldAxis, string newAxis, Channel ch) {
            this.strOldAxis = oldAxis;
            this.strNewAxis = newAxis;
            this.channel = ch;
        }
        public string OldAxis {
            get { return this.strOldAxis; }
        }
        public string NewAxis {
            get { return this.strNewAxis; }
        }
        public Channel Channel {
            get { return this.channel; }
        }
    }
}
