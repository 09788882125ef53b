/*
 * Builds a fixed 1100 by 760 white control that lays out a drive recorder waveform printout. The
 * top band is a header grid of caption and value labels. The middle band is a picture box for the
 * graph with a column of channel entries to its right. The bottom band is a cursor readout panel
 * beside an alarm label. The constructor creates every area; callers then fill the exposed header
 * labels and graph image, call AddChannel once per channel in display order, and set cursor and
 * alarm text through SetCursorInfo and SetAlarmDisplay.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06400.Print
{
    /// <summary>
    /// ドライブレコーダ波形の印刷用レイアウト。画面には出さず DrawToBitmap で画像にする。
    /// 上段: ヘッダー情報、中段: グラフ画像とCH情報、下段: カーソル情報とアラーム。
    /// </summary>
    public class PrintLayout : UserControl
    {
        /// <summary>1CH分の印刷情報</summary>
        public class ChPrintInfo
        {
            /// <summary>
            /// Copied to the channel entry's Enabled property, so false disables the whole entry.
            /// </summary>
            public bool Enabled { get; set; }
            /// <summary>
            /// Drives both the entry's check box and whether its information panel is shown.
            /// </summary>
            public bool Visible { get; set; }
            public Color Color { get; set; }
            public string ParameterName { get; set; }
            public string ParameterUnit { get; set; }
            /// <summary>
            /// Range and Offset are read only for analog channels; digital entries also ignore
            /// ParameterUnit.
            /// </summary>
            public string Range { get; set; }
            public string Offset { get; set; }
        }

        private readonly Panel dHeaderPanel = new Panel();
        private readonly Panel dChPanel = new Panel();
        private readonly Label dAlarm = new Label();
        private readonly CursorPanel dCursorPanel = new CursorPanel();
        /// <summary>
        /// Counts the headers added so far, and addHeader uses it to pick each header's grid cell,
        /// so the order of calls in the constructor fixes where each label appears.
        /// </summary>
        private int headerCount;

        public Label AmpModel { get; private set; }
        public Label MotorModel { get; private set; }
        public Label RecordTime { get; private set; }
        public Label SamplingCycle { get; private set; }
        public Label SamplingBasePeriod { get; private set; }
        public Label SamplingAllPeriod { get; private set; }
        public Label TriggerCh { get; private set; }
        public Label ScaleCh { get; private set; }
        public Label TimeRange { get; private set; }
        public Label Comment { get; private set; }
        public PictureBox GraphArea { get; private set; }
        public Panel CursorInformationPanel { get; private set; }

        public PrintLayout()
        {
            BackColor = Color.White;
            Size = new Size(1100, 760);

            dHeaderPanel.SetBounds(0, 0, 1100, 80);
            AmpModel = addHeader("Amplifier");
            MotorModel = addHeader("Motor");
            RecordTime = addHeader("Record time");
            SamplingCycle = addHeader("Sampling cycle");
            SamplingBasePeriod = addHeader("Base period [ms]");
            SamplingAllPeriod = addHeader("Sampling period [ms]");
            TriggerCh = addHeader("Trigger CH");
            ScaleCh = addHeader("Scale CH");
            TimeRange = addHeader("Time/div");
            Comment = addHeader("Comment");

            // Zoom keeps the graph image's aspect ratio while fitting it into the 740 by 520 area.
            GraphArea = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
            GraphArea.SetBounds(0, 84, 740, 520);
            dChPanel.SetBounds(744, 84, 356, 520);
            // With scrolling off, channel entries that stack past the panel's 520-pixel height are
            // clipped instead of scrolled.
            dChPanel.AutoScroll = false;

            CursorInformationPanel = new Panel();
            CursorInformationPanel.SetBounds(0, 608, 740, 150);
            dCursorPanel.Dock = DockStyle.Fill;
            CursorInformationPanel.Controls.Add(dCursorPanel);
            dAlarm.SetBounds(744, 608, 356, 40);

            Controls.AddRange(new Control[] { dHeaderPanel, GraphArea, dChPanel, CursorInformationPanel, dAlarm });
        }

        private Label addHeader(string caption)
        {
            // Headers fill five per row in cells 220 pixels wide and 40 tall; the seventh call
            // (count 6) gets column 1, row 1, placing its caption at (220, 40) and its value at
            // (320, 40). Ten headers use two rows, which fits the 80-pixel header panel.
            int col = headerCount % 5, row = headerCount / 5;
            headerCount++;
            var title = new Label { Text = caption, AutoSize = false };
            title.SetBounds(col * 220, row * 40, 100, 18);
            // Only the bordered value label is returned, so callers can set header values without
            // touching the captions.
            var value = new Label { AutoSize = false, BorderStyle = BorderStyle.FixedSingle };
            value.SetBounds(col * 220 + 100, row * 40, 116, 18);
            dHeaderPanel.Controls.Add(title);
            dHeaderPanel.Controls.Add(value);
            return value;
        }

        /// <summary>CHの情報欄を上から順に追加する。</summary>
        public void AddChannel(Channel ch, ChPrintInfo info)
        {
            UserControl item;
            // Analog channels are captioned CHn and show range, offset and unit; all others are
            // captioned Dn and show only the parameter name.
            if (ch.IsAnalogChannel())
            {
                var analog = new PrintAnalogCh();
                analog.Caption.Text = string.Format("CH{0}", ch.GetNo());
                analog.ChannelVisible.Checked = info.Visible;
                analog.Color.BackColor = info.Color;
                analog.ParameterName.Text = info.ParameterName;
                analog.ParameterUnit.Text = info.ParameterUnit;
                analog.Range.Text = info.Range;
                analog.Offset.Text = info.Offset;
                analog.InformationPanel.Visible = info.Visible;
                item = analog;
            }
            else
            {
                var digital = new PrintDigitalCh();
                digital.Caption.Text = string.Format("D{0}", ch.GetNo());
                digital.ChannelVisible.Checked = info.Visible;
                digital.Color.BackColor = info.Color;
                digital.ParameterName.Text = info.ParameterName;
                digital.InformationPanel.Visible = info.Visible;
                item = digital;
            }
            item.Enabled = info.Enabled;
            // Places the entry just below the lowest bottom edge among entries already in the
            // panel, or at 0 for the first one, so entries stack in call order.
            item.Top = dChPanel.Controls.Cast<Control>().Select(c => c.Bottom).DefaultIfEmpty(0).Max();
            // Width is matched to the panel; the height is left as the entry control's own.
            item.Width = dChPanel.Width;
            dChPanel.Controls.Add(item);
        }

        /// <summary>カーソルの測定値を表示する。</summary>
        public void SetCursorInfo(MeasureCursorForm.IMeasurementInfo info)
        {
            dCursorPanel.CursorAttributes = info.CursorAttributes;
            // ToList copies the measurement sequences into new lists, so the cursor panel receives
            // binding lists it can bind to.
            dCursorPanel.AnalogChValues = new System.ComponentModel.BindingList<CursorPanel.IAnalogChCursorValue>(info.AnalogChValues.ToList());
            dCursorPanel.DigitalChValues = new System.ComponentModel.BindingList<CursorPanel.IDigitalChCursorValue>(info.DigitalChValues.ToList());
        }

        /// <summary>記録のアラーム（あれば）を表示する。</summary>
        public void SetAlarmDisplay(DriveRecord record)
        {
            var alarm = record.AlarmData;
            // A missing alarm, or one without an alarm code, sets the text to empty, so reusing
            // the layout for another record leaves no stale alarm.
            dAlarm.Text = (alarm != null && alarm.HasAlarmCode)
                ? string.Format("Alarm: {0} {1}", alarm.AlarmCodeDisp, alarm.AlarmSubCodeDisp)
                : string.Empty;
        }
    }
}
