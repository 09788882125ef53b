/*
 * Builds a fixed-size dialog in code whose only control is a scrolling, top-down panel of caption
 * and value rows. SetAxisInfo shows fields of a connected axis, and SetFileInfo shows fields of a
 * parameter file and its amplifier row. Both first clear the panel and then add rows through
 * addItem, so calling either again replaces what was shown.
 */
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01012
{
    /// <summary>
    /// 軸（サーボアンプ）のプロパティ画面。接続中の軸、またはパラメータファイルのアンプ情報を項目ごとに表示する。
    /// </summary>
    public class FrmAxisProperty : Form
    {
        private readonly FlowLayoutPanel dItems = new FlowLayoutPanel();

        public FrmAxisProperty()
        {
            Text = "Servo amplifier information";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The 420-pixel client width leaves room around the 400-pixel rows that addItem
            // creates.
            ClientSize = new Size(420, 260);
            dItems.Dock = DockStyle.Fill;
            dItems.FlowDirection = FlowDirection.TopDown;
            dItems.AutoScroll = true;
            Controls.Add(dItems);
        }

        /// <summary>表示のみ（編集不可）とするか。</summary>
        public bool ReadOnly { get; set; }

        /// <summary>軸の情報を表示する。</summary>
        public void SetAxisInfo(AxisManager axis)
        {
            // Clearing first lets the same dialog instance be filled again for another axis or
            // file.
            dItems.Controls.Clear();
            addItem("Axis", axis.AxisNo);
            addItem("Axis name", axis.AxisName);
            addItem("Amplifier model", axis.AmpModel);
            addItem("Motor model", axis.MotorModel);
            addItem("Module version", axis.ModuleVersion);
        }

        /// <summary>パラメータファイルのアンプ情報を表示する。</summary>
        public void SetFileInfo(ParameterFileManager file, DSAmpInfo.TBL_010_AmpRow amp, ParameterTable parameterTable,
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable addressTable)
        {
            dItems.Controls.Clear();
            addItem("Amplifier model", file.AmpType);
            addItem("Motor model", file.MotorType);
            // The ID joins the main and sub IDs with a hyphen, so 12 and 3 give "12-3".
            addItem("Amplifier ID", amp.AmpMainID + "-" + amp.AmpSubID);
            addItem("Date", file.Date.ToString());
        }

        private void addItem(string caption, string value)
        {
            // A null value shows as an empty row instead of being skipped, so every caption always
            // appears.
            dItems.Controls.Add(new PropertyItem { Caption = caption, Value = value ?? string.Empty, Width = 400 });
        }
    }
}
