/*
 * Event data that carries one display setting, either a line color, a visibility flag, a byte
 * range or a gain/offset value. Each constructor sets only its own value, so the other properties
 * keep their defaults. All four can still be changed through their setters afterwards.
 */
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS06300
{
    public class DisplayedArgs : EventArgs
    {
        public DisplayedArgs(Color clr)
        {
            clrLine = clr;
        }

        public DisplayedArgs(bool visibled)
        {
            isVisibled = visibled;
        }

        public DisplayedArgs(byte val)
        {
            bRange = val;
        }

        public DisplayedArgs(SysAna.GainOffset gain_offset)
        {
            offset = gain_offset;
        }

        public Color LineColor
        {
            get { return clrLine; }
            set { clrLine = value; }
        }

        public bool IsVisibled
        {
            get { return isVisibled; }
            set { isVisibled = value; }
        } 

        public byte Range
        {
            get { return bRange; }
            set { bRange = value; }
        }

        public SysAna.GainOffset Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        #region private members
        /// <summary>
        /// White is the color seen when the args are built by any constructor other than the Color
        /// one.
        /// </summary>
        private Color clrLine = Color.White;
        private bool isVisibled;
        private byte bRange;
        private SysAna.GainOffset offset;
        #endregion
    }
}
