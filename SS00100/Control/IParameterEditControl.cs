/*
 * Contract for a parameter row laid out as name, value, unit and range fields, each with its own
 * width, plus link and info click events and switches for link, edit and read-only states.
 */
namespace CalvaVik.SetupSystem.SS00100.Control
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public interface IParameterEditControl
    {
        event LinkLabelLinkClickedEventHandler LinkClicked;
        event EventHandler InfoClicked;

        bool LinkEnabled { get; set; }
        bool EditEnabled { get; set; }
        bool ReadOnly { get; set; }

        string NameText { get; set; }
        string NameTip { get; set; }
        LinkBehavior NameLinkBehavior { get; set; }
        Color NameLinkColor { get; set; }
        Color NameLinkActiveColor { get; set; }
        int NameWidth { get; }

        int ValueWidth { get; set; }
        /// <summary>
        /// Read-only here, so only the implementing control decides when the value is in error.
        /// </summary>
        bool ValueError { get; }

        bool UnitVisible { get; set; }
        string UnitText { get; set; }
        int UnitWidth { get; set; }

        bool RangeVisible { get; set; }
        string RangeText { get; set; }
        int RangeWidth { get; set; }
    }
}
