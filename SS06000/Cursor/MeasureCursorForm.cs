/*
 * Keeps one MeasurementInfo per CursorType, each with its own cursor attributes and its own
 * per-channel analog and digital value lists. The panel shows the record chosen in the combo box.
 * Switching type does not copy any values; showCurrent rebinds the panel to the other record's
 * objects. The constructor builds the records first, then the controls, then forwards every panel
 * event as the matching form event with this form as sender. It selects index 0 last, so the panel
 * is already bound when the form is first shown. Value objects raise PropertyChanged through
 * Notifying only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06000.Cursor
{
    /// <summary>
    /// 測定カーソルの画面（波形画面の子ウィンドウ）。
    /// カーソルの種類ごとに、T/V カーソルの位置・色・有効と、チャネルごとのカーソル値を持ち、
    /// 選んだ種類の内容を CursorPanel に表示する。パネルの操作はそのままイベントで波形画面へ伝える。
    /// </summary>
    public class MeasureCursorForm : Form
    {
        /// <summary>
        /// カーソルの種類（値は ApplicationSettingsManager.AnyTCursorColors/AnyVCursorColors の添字）
        /// </summary>
        public enum CursorType
        {
            /// <summary>
            /// Values start at 0 and run consecutively. The combo box index, the position in
            /// cursors and this value agree only because the records are added in Enum.GetValues
            /// order, one per value.
            /// </summary>
            Origin = 0,
            Measure1,
        }

        /// <summary>チャネルで引けるカーソル値の集まり</summary>
        public interface IChCursorValueCollection<T> : IEnumerable<T>
        {
            /// <summary>
            /// Looks up by Channel rather than by position, because analog and digital channels are
            /// kept in separate lists.
            /// </summary>
            T this[Channel channel] { get; }
        }

        /// <summary>カーソル1種類分の測定情報</summary>
        public interface IMeasurementInfo
        {
            CursorType CursorType { get; }
            CursorPanel.ICursorAttributes CursorAttributes { get; }
            IChCursorValueCollection<CursorPanel.IAnalogChCursorValue> AnalogChValues { get; }
            IChCursorValueCollection<CursorPanel.IDigitalChCursorValue> DigitalChValues { get; }
        }

        /// <summary>
        /// Its items are the CursorType values themselves, so each one is displayed by its enum
        /// name.
        /// </summary>
        private readonly ComboBox dCursorTypeSelector = new ComboBox();
        private readonly CursorPanel dCursorPanel = new CursorPanel();
        /// <summary>
        /// Holds one record per CursorType, in the same order as the selector items.
        /// CurrentMeasurementInfo depends on this order.
        /// </summary>
        private readonly List<MeasurementInfo> cursors = new List<MeasurementInfo>();

        public event EventHandler CursorTypeChanged;
        public event EventHandler TCursorEnabledChanged;
        public event EventHandler T1CursorMoved;
        public event EventHandler T2CursorMoved;
        public event EventHandler T1CursorColorChanged;
        public event EventHandler T2CursorColorChanged;
        public event EventHandler VCursorEnabledChanged;
        public event EventHandler V1CursorMoved;
        public event EventHandler V2CursorMoved;
        public event EventHandler V1CursorColorChanged;
        public event EventHandler V2CursorColorChanged;

        /// <param name="channels">カーソル値を出すチャネル（アナログとデジタル）</param>
        public MeasureCursorForm(IEnumerable<Channel> channels)
        {
            // Enum.GetValues returns the values sorted by value, so cursors[i] holds the record
            // for CursorType value i.
            foreach (CursorType type in Enum.GetValues(typeof(CursorType)))
            {
                // Every record gets its own ChCursorValue objects. The channels sequence is read
                // again for each record, once for analog and once for digital.
                this.cursors.Add(new MeasurementInfo(type, channels));
            }

            this.SuspendLayout();
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(900, 260);
            this.dCursorTypeSelector.Dock = DockStyle.Top;
            this.dCursorTypeSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dCursorTypeSelector.Items.AddRange(this.cursors.Select(c => (object)c.CursorType).ToArray());
            this.dCursorPanel.Dock = DockStyle.Fill;
            // The Fill panel is added before the Top combo box. Docking handles the later-added
            // combo box first, so the panel fills only the space below it.
            this.Controls.Add(this.dCursorPanel);
            this.Controls.Add(this.dCursorTypeSelector);
            this.ResumeLayout(false);

            // Each panel event is re-raised with this form as sender, and the panel's EventArgs
            // are passed through unchanged.
            this.dCursorPanel.TCursorEnabledChanged += (s, e) => raise(this.TCursorEnabledChanged, e);
            this.dCursorPanel.T1CursorMoved += (s, e) => raise(this.T1CursorMoved, e);
            this.dCursorPanel.T2CursorMoved += (s, e) => raise(this.T2CursorMoved, e);
            this.dCursorPanel.T1CursorColorChanged += (s, e) => raise(this.T1CursorColorChanged, e);
            this.dCursorPanel.T2CursorColorChanged += (s, e) => raise(this.T2CursorColorChanged, e);
            this.dCursorPanel.VCursorEnabledChanged += (s, e) => raise(this.VCursorEnabledChanged, e);
            this.dCursorPanel.V1CursorMoved += (s, e) => raise(this.V1CursorMoved, e);
            this.dCursorPanel.V2CursorMoved += (s, e) => raise(this.V2CursorMoved, e);
            this.dCursorPanel.V1CursorColorChanged += (s, e) => raise(this.V1CursorColorChanged, e);
            this.dCursorPanel.V2CursorColorChanged += (s, e) => raise(this.V2CursorColorChanged, e);
            // The panel is rebound before CursorTypeChanged is raised, so a listener that reads
            // CurrentMeasurementInfo finds the panel already showing it.
            this.dCursorTypeSelector.SelectedIndexChanged += (s, e) =>
            {
                this.showCurrent();
                raise(this.CursorTypeChanged, e);
            };
            // Set after all the wiring, so the change from -1 to 0 runs the handler and binds the
            // panel. No outside handler is attached yet, so CursorTypeChanged reaches nobody at
            // this point.
            this.dCursorTypeSelector.SelectedIndex = 0;
        }

        private void raise(EventHandler handler, EventArgs e)
        {
            // With no subscriber the handler is null, and nothing is raised.
            if (handler != null) { handler(this, e); }
        }

        /// <summary>カーソルの種類ごとの測定情報</summary>
        public IEnumerable<IMeasurementInfo> Cursors
        {
            get { return this.cursors.Cast<IMeasurementInfo>(); }
        }

        /// <summary>選んでいる種類の測定情報</summary>
        public IMeasurementInfo CurrentMeasurementInfo
        {
            // With no selection SelectedIndex is -1, and Math.Max falls back to the first record
            // instead of indexing out of range.
            get { return this.cursors[Math.Max(0, this.dCursorTypeSelector.SelectedIndex)]; }
        }

        private void showCurrent()
        {
            // The cast holds because cursors contains only MeasurementInfo objects.
            var info = (MeasurementInfo)this.CurrentMeasurementInfo;
            this.dCursorPanel.CursorAttributes = info.Attributes;
            // The panel gets the BindingList itself rather than a copy, so it shows the same
            // objects the record keeps.
            this.dCursorPanel.AnalogChValues = info.Analog.List;
            this.dCursorPanel.DigitalChValues = info.Digital.List;
        }

        #region 測定情報の実装

        private class MeasurementInfo : IMeasurementInfo
        {
            public MeasurementInfo(CursorType type, IEnumerable<Channel> channels)
            {
                this.CursorType = type;
                this.Attributes = new CursorAttributeValues();
                // Channels are split by IsAnalogChannel and IsDigitalChannel. A channel for which
                // both are true appears in both lists with two separate objects, and one for which
                // neither is true appears in neither.
                this.Analog = new ChValues<CursorPanel.IAnalogChCursorValue>(
                    channels.Where(ch => ch.IsAnalogChannel()).Select(ch => (CursorPanel.IAnalogChCursorValue)new ChCursorValue(ch)));
                this.Digital = new ChValues<CursorPanel.IDigitalChCursorValue>(
                    channels.Where(ch => ch.IsDigitalChannel()).Select(ch => (CursorPanel.IDigitalChCursorValue)new ChCursorValue(ch)));
            }

            public CursorType CursorType { get; private set; }
            public CursorAttributeValues Attributes { get; private set; }
            public ChValues<CursorPanel.IAnalogChCursorValue> Analog { get; private set; }
            public ChValues<CursorPanel.IDigitalChCursorValue> Digital { get; private set; }

            /// <summary>
            /// These map the concrete members onto the interface's types, so outside code sees only
            /// the interfaces while showCurrent uses the concrete BindingLists.
            /// </summary>
            public CursorPanel.ICursorAttributes CursorAttributes { get { return this.Attributes; } }
            public IChCursorValueCollection<CursorPanel.IAnalogChCursorValue> AnalogChValues { get { return this.Analog; } }
            public IChCursorValueCollection<CursorPanel.IDigitalChCursorValue> DigitalChValues { get { return this.Digital; } }
        }

        private class ChValues<T> : IChCursorValueCollection<T> where T : CursorPanel.IChCursorValue
        {
            public ChValues(IEnumerable<T> values)
            {
                // ToList creates the value objects once. Without it, every enumeration of the lazy
                // Select would build new ChCursorValue instances.
                this.List = new BindingList<T>(values.ToList());
            }

            public BindingList<T> List { get; private set; }

            public T this[Channel channel]
            {
                // Returns the first entry whose Channel compares equal with ==. First throws
                // InvalidOperationException when the channel is not in this list.
                get { return this.List.First(v => v.Channel == channel); }
            }

            public IEnumerator<T> GetEnumerator() { return this.List.GetEnumerator(); }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
        }

        /// <summary>値を変えたときに PropertyChanged を出す</summary>
        private abstract class Notifying : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// CallerMemberName fills in the calling property's name, so setting T1Index raises
            /// PropertyChanged for "T1Index".
            /// </summary>
            protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
            {
                // An equal value leaves the field alone and raises nothing, so assigning the same
                // value again is silent.
                if (EqualityComparer<T>.Default.Equals(field, value)) { return; }
                field = value;
                if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(name)); }
            }
        }

        private class CursorAttributeValues : Notifying, CursorPanel.ICursorAttributes
        {
            /// <summary>
            /// Every attribute starts at its default (false, 0, Color.Empty or null) until the
            /// owner assigns it.
            /// </summary>
            private bool tEnabled, vEnabled;
            private int tMaximum, tMinimum, t1Index, t2Index, vMaximum, vMinimum, v1Index, v2Index;
            private Color t1Color, t2Color, v1Color, v2Color;
            private string tPeriod, tFrequency;

            public bool TEnabled { get { return tEnabled; } set { Set(ref tEnabled, value); } }
            public int TMaximum { get { return tMaximum; } set { Set(ref tMaximum, value); } }
            public int TMinimum { get { return tMinimum; } set { Set(ref tMinimum, value); } }
            public int T1Index { get { return t1Index; } set { Set(ref t1Index, value); } }
            public Color T1Color { get { return t1Color; } set { Set(ref t1Color, value); } }
            public int T2Index { get { return t2Index; } set { Set(ref t2Index, value); } }
            public Color T2Color { get { return t2Color; } set { Set(ref t2Color, value); } }
            public bool VEnabled { get { return vEnabled; } set { Set(ref vEnabled, value); } }
            public int VMaximum { get { return vMaximum; } set { Set(ref vMaximum, value); } }
            public int VMinimum { get { return vMinimum; } set { Set(ref vMinimum, value); } }
            public int V1Index { get { return v1Index; } set { Set(ref v1Index, value); } }
            public Color V1Color { get { return v1Color; } set { Set(ref v1Color, value); } }
            public int V2Index { get { return v2Index; } set { Set(ref v2Index, value); } }
            public Color V2Color { get { return v2Color; } set { Set(ref v2Color, value); } }
            public string TPeriod { get { return tPeriod; } set { Set(ref tPeriod, value); } }
            public string TFrequency { get { return tFrequency; } set { Set(ref tFrequency, value); } }
        }

        private class ChCursorValue : Notifying, CursorPanel.IAnalogChCursorValue, CursorPanel.IDigitalChCursorValue
        {
            /// <summary>
            /// Enabled and Visible start true, so a new channel row begins enabled and shown. The
            /// value strings start null.
            /// </summary>
            private bool enabled = true, visible = true;
            private string name, t1, t2, max, min, average, effective, v1, v2, vDiff, unit;
            private Color color;

            public ChCursorValue(Channel channel)
            {
                this.Channel = channel;
                // The name is written to the field directly, so construction raises no
                // PropertyChanged.
                this.name = channel.ToString();
            }

            public Channel Channel { get; private set; }
            public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
            public bool Visible { get { return visible; } set { Set(ref visible, value); } }
            public string Name { get { return name; } set { Set(ref name, value); } }
            public Color Color { get { return color; } set { Set(ref color, value); } }
            public string T1Value { get { return t1; } set { Set(ref t1, value); } }
            public string T2Value { get { return t2; } set { Set(ref t2, value); } }
            public string MaximumValue { get { return max; } set { Set(ref max, value); } }
            public string MinimumValue { get { return min; } set { Set(ref min, value); } }
            public string AverageValue { get { return average; } set { Set(ref average, value); } }
            public string EffectiveValue { get { return effective; } set { Set(ref effective, value); } }
            public string V1Value { get { return v1; } set { Set(ref v1, value); } }
            public string V2Value { get { return v2; } set { Set(ref v2, value); } }
            public string VDiffValue { get { return vDiff; } set { Set(ref vDiff, value); } }
            public string Unit { get { return unit; } set { Set(ref unit, value); } }
        }

        #endregion
    }
}
