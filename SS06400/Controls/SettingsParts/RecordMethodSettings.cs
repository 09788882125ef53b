/*
 * Shows a trace mode, a sampling division and a base sampling time, and derives two read-only
 * results from them: sampling time (base time × division) and traceable time (sampling time × the
 * trace mode's buffering points). Each input is stored as a nullable value plus an "unknown" flag.
 * Setters act only on a real change: they push the state to the controls, recompute the derived
 * times and raise the matching change event. User edits in the drop-down and the number box come
 * back through those same setters. OnLoad builds a label twin for four controls and shows either
 * the twins or the editable controls according to EditMode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS06000;
 using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts
{
    /// <summary>
    /// サンプリング設定パートのユーザコントロールです。
    /// </summary>
    public partial class RecordMethodSettings : UserControl
    {
        /// <summary>
        /// <see cref="EditMode"/>プロパティ値が変更したときに発生するイベントです。
        /// </summary>
        public event EventHandler EditModeChanged;

        /// <summary>
        /// <see cref="TraceMode"/>プロパティ値が変更したときに発生するイベントです。
        /// </summary>
        public event EventHandler TraceModeChanged;

        /// <summary>
        /// <see cref="SamplingDivision"/>プロパティ値が変更したときに発生するイベントです。
        /// </summary>
        public event EventHandler SamplingDivisionChanged;

        /// <summary>
        /// 読み取り専用の<see cref="Control"/>だった場合、その<see cref="Control"/>を編集用の<see cref="Control"/>と関連付けて保存するコレクションです。
        /// </summary>
        private Dictionary<Control, Label> readOnlyControls;

        /// <summary>
        /// 値の編集を行えるか否か<see cref="EditMode"/>プロパティの値を保持する<see cref="Boolean"/>オブジェクトです。
        /// </summary>
        private bool propEditMode;

        /// <summary>
        /// トレースモード選択肢コレクションを表す<see cref="TraceModeItem"/>配列オブジェクトです。
        /// </summary>
        private TraceModeItem[] propTraceModeItems;

        /// <summary>
        /// 記録条件のトレースモードが無効かを表す<see cref="Boolean"/>オブジェクトです。
        /// </summary>
        private bool propTraceModeUnknown;

        /// <summary>
        /// トレースモードの設定値を表す<see cref="TraceMode"/>オブジェクトです。
        /// </summary>
        private TraceMode? propTraceMode;

        /// <summary>
        /// 記録条件のサンプリング分周(基本サンプリングタイムの倍数)が無効かを表す<see cref="Boolean"/>オブジェクトです。
        /// </summary>
        private bool propSamplingDivisionUnknown;

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)の設定値を表す<see cref="UInt16"/>オブジェクトです。
        /// </summary>
        private UInt16? propSamplingDivision;

        /// <summary>
        /// 記録条件の基本サンプリングタイムが無効かを表す<see cref="Boolean"/>オブジェクトです。
        /// </summary>
        private bool propSamplingBaseTimeUnknown;

        /// <summary>
        /// 基本サンプリングタイムの設定値を表す<see cref="Double"/>オブジェクトです。
        /// </summary>
        private Double? propSamplingBaseTime;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RecordMethodSettings()
        {
            // Only the designer controls exist after this call; the read-only labels, data
            // bindings and change handlers are added later in OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// コントロール上での値の編集を行えるか否かを取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        [DefaultValue(false)]
        public bool EditMode
        {
            get { return this.propEditMode; }
            set
            {
                // The old and new values are compared before storing, so assigning the current
                // value again neither toggles visibility nor raises EditModeChanged.
                bool changed = (this.propEditMode != value);
                this.propEditMode = value;

                if (changed)
                {
                    // readOnlyControls stays null until OnLoad. Before that, only the flag is
                    // stored, and OnLoad applies it through showControlsByEditMode.
                    if (this.readOnlyControls != null)
                    {
                        this.showControlsByEditMode();
                    }

                    this.raiseEditModeChanged();
                }
            }
        }

        /// <summary>
        /// トレースモード選択肢を表すコレクションを取得します。
        /// </summary>
        [Browsable(false)]
        [Category("RecordMethodSettings")]
        [Description("トレースモード選択肢を表すコレクションを取得する")]
        [DefaultValue(null)]
        public TraceModeItem[] TraceModeItems
        {
            get { return this.propTraceModeItems; }
            set
            {
                this.propTraceModeItems = value;
                // Before the handle exists, the array is only kept. OnLoad binds it as DataSource
                // once DisplayMember and ValueMember are set.
                if (this.IsHandleCreated) { this.dTraceModeSelect.DataSource = this.propTraceModeItems; }
            }
        }

        /// <summary>
        /// トレースモードの設定値が無効であるかを取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("トレースモードの設定値が無効であるかを取得・設定する")]
        [DefaultValue(false)]
        public bool IsTraceModeUnknown
        {
            get { return this.propTraceModeUnknown; }
            set
            {
                // Changing only the unknown flag also goes through updateTraceMode, so
                // TraceModeChanged fires even when TraceMode itself keeps its value.
                bool changed = (this.propTraceModeUnknown != value);
                if (changed)
                {
                    this.propTraceModeUnknown = value;
                    this.updateTraceMode();
                }
            }
        }

        /// <summary>
        /// トレースモードを設定または取得します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("トレースモードを設定または取得する")]
        [DefaultValue(null)]
        public TraceMode? TraceMode
        {
            get { return this.propTraceMode; }
            set
            {
                // Nullable comparison treats null to a value, or a value to null, as a change.
                // When the new value is null and the flag is clear, updateTraceModeControl leaves
                // the drop-down's current selection as it is.
                bool changed = (this.propTraceMode != value);
                if (changed)
                {
                    this.propTraceMode = value;
                    this.updateTraceMode();
                }
            }
        }

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)が無効であるかを取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("サンプリング分周(基本サンプリングタイムの倍数)が無効であるかを取得・設定する")]
        [DefaultValue(false)]
        public bool IsSamplingDivisionUnknown
        {
            get { return this.propSamplingDivisionUnknown; }
            set
            {
                bool changed = (this.propSamplingDivisionUnknown != value);
                if (changed)
                {
                    // A flag change raises SamplingDivisionChanged through updateSamplingDivision,
                    // just as a value change does.
                    this.propSamplingDivisionUnknown = value;
                    this.updateSamplingDivision();
                }
            }
        }

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)を取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("サンプリング分周(基本サンプリングタイムの倍数)を取得・設定する")]
        [DefaultValue(null)]
        public UInt16? SamplingDivision
        {
            get { return this.propSamplingDivision; }
            set
            {
                // Setting null clears the number box and hides the "× base time =" labels through
                // updateSamplingDivisionControl.
                bool changed = (this.propSamplingDivision != value);
                if (changed)
                {
                    this.propSamplingDivision = value;
                    this.updateSamplingDivision();
                }
            }
        }

        /// <summary>
        /// 基本サンプリングタイムが無効であるかを取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("基本サンプリングタイムが無効であるかを取得・設定する")]
        [DefaultValue(false)]
        public bool IsSamplingBaseTimeUnknown
        {
            get { return this.propSamplingBaseTimeUnknown; }
            set
            {
                bool changed = (this.propSamplingBaseTimeUnknown != value);
                if (changed)
                {
                    // The base time has no change event of its own. Only its label and the two
                    // derived times are refreshed here.
                    this.propSamplingBaseTimeUnknown = value;
                    this.updateSamplingBaseTimeControl();

                    // トレース可能時間を更新する
                    this.refreshTraceableTime();
                }
            }
        }

        /// <summary>
        /// 基本サンプリングタイムを取得・設定します。
        /// </summary>
        [Category("RecordMethodSettings")]
        [Description("基本サンプリングタイムを取得・設定する")]
        [DefaultValue(null)]
        public Double? SamplingBaseTime
        {
            get { return this.propSamplingBaseTime; }
            set
            { 
                bool changed = (this.propSamplingBaseTime != value);
                if (changed)
                {
                    // A new base time changes both derived results, so they are recomputed right
                    // after the label text.
                    this.propSamplingBaseTime = value;
                    this.updateSamplingBaseTimeControl();

                    // トレース可能時間を更新する
                    this.refreshTraceableTime();
                }
            }
        }

        /// <summary>
        /// <see cref="UserControl.OnLoad"/>イベントを発生させます。
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/>オブジェクト</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The twins must exist before the next three lines index the dictionary, or the
            // lookups would fail.
            this.createReadOnlyControls();
            // Binding each twin's Text to its source control's Text keeps the read-only view in
            // step with every later recomputation. The trace-mode twin is not bound;
            // updateTraceModeControl copies its text instead.
            this.readOnlyControls[this.dSamplingTime].DataBindings.Add("Text", this.dSamplingTime, "Text");
            this.readOnlyControls[this.dTraceableTime].DataBindings.Add("Text", this.dTraceableTime, "Text");
            this.readOnlyControls[this.dSamplingDivision].DataBindings.Add("Text", this.dSamplingDivision, "Text");
            // The handlers are attached before DataSource is assigned below, so any selection
            // change caused by that assignment also passes through the property setters.
            this.handleControlChanged();

            this.dTraceModeSelect.FormattingEnabled = true;
            this.dTraceModeSelect.DisplayMember = CommonUtil.GetPropertyName<TraceModeItem>(item => item.Display);
            this.dTraceModeSelect.ValueMember   = CommonUtil.GetPropertyName<TraceModeItem>(item => item.Value);
            this.dTraceModeSelect.DataSource    = this.propTraceModeItems;

            // Setters called before load could reach neither the twins nor the data source. These
            // calls therefore replay all stored state onto the controls in one pass.
            this.showControlsByEditMode();
            this.updateTraceModeControl();
            this.updateSamplingDivisionControl();
            this.updateSamplingBaseTimeControl();

            // トレース可能時間を更新する
            this.refreshTraceableTime();
        }

        #region ControlChanged
        /// <summary>
        /// 各コントロールの変更イベントを処理します。
        /// </summary>
        private void handleControlChanged()
        {
            this.dTraceModeSelect.SelectedIndexChanged += (s, arg) =>
            {
                // The unknown flag is written first. The value is written only when the drop-down
                // reports no error, so an error keeps the last valid TraceMode stored.
                this.IsTraceModeUnknown = this.dTraceModeSelect.IsError;
                // SelectedValue holds a TraceMode because ValueMember names TraceModeItem.Value.
                if (!this.dTraceModeSelect.IsError) { this.TraceMode = (TraceMode?)this.dTraceModeSelect.SelectedValue; }
            };
            this.dSamplingDivision.TextChanged += (s, arg) =>
            {
                // TextChanged fires on each edit, so every keystroke that leaves a valid number
                // updates SamplingDivision at once.
                this.IsSamplingDivisionUnknown = this.dSamplingDivision.IsError;
                // The designer limits the box to 1..65535, so a value without error fits the
                // ushort cast.
                if (!this.dSamplingDivision.IsError) { this.SamplingDivision = (ushort?)this.dSamplingDivision.Value; }
            };
        }
        #endregion

        #region updateControls
        /// <summary>
        /// 読み取り専用の<see cref="Control"/>を作成します。
        /// </summary>
        private void createReadOnlyControls()
        {
            // Only these four controls get a twin. The base time and the unit and symbol labels
            // are never toggled and stay visible in both modes.
            this.readOnlyControls = new Dictionary<Control, Label>();
            this.readOnlyControls.Add(this.dTraceModeSelect, new Label());
            this.readOnlyControls.Add(this.dSamplingDivision, new Label());
            this.readOnlyControls.Add(this.dSamplingTime, new Label());
            this.readOnlyControls.Add(this.dTraceableTime, new Label());

            foreach (var item in this.readOnlyControls)
            {
                var control = item.Key;
                var readOnlyControl = item.Value;

                readOnlyControl.Visible   = false;
                readOnlyControl.AutoSize  = false;
                // Location, size and anchor are copied once so the label covers exactly the
                // control it replaces. Later moves or resizes of the control are not followed.
                readOnlyControl.Location  = control.Location;
                readOnlyControl.Size      = control.Size;
                readOnlyControl.Anchor    = control.Anchor;
                readOnlyControl.TextAlign = ContentAlignment.MiddleLeft;

                this.Controls.Add(readOnlyControl);
            }
        }
        /// <summary>
        /// コントロール上での値の編集を行えるか否かに応じて、<see cref="Control"/>の表示を切り替えます。
        /// </summary>
        private void showControlsByEditMode()
        {
            foreach (var item in this.readOnlyControls)
            {
                var control = item.Key;
                var readOnlyControl = item.Value;

                // Exactly one control of each pair is visible at a time: the editable one when
                // EditMode is true, the label otherwise.
                control.Visible = this.propEditMode;
                readOnlyControl.Visible = !this.propEditMode;
            }
        }

        /// <summary>
        /// トレースモードの<see cref="Control"/>を更新します。
        /// </summary>
        private void updateTraceModeControl()
        {
            // The unknown flag takes priority: the drop-down is marked as an error and any stored
            // TraceMode is not applied.
            if (this.propTraceModeUnknown)
            {
                this.dTraceModeSelect.IsError = true;
            }
            else if (this.propTraceMode != null)
            {
                this.dTraceModeSelect.SelectedValue = this.propTraceMode.Value;
            }

            // Guarded because this runs from the TraceMode setters before OnLoad has created the
            // twins.
            if (this.readOnlyControls != null) { this.readOnlyControls[this.dTraceModeSelect].Text = this.dTraceModeSelect.Text; }
        }
        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)の<see cref="Control"/>を更新します。
        /// </summary>
        private void updateSamplingDivisionControl()
        {
            // The "× base time =" labels are hidden only when the division is null. When it is
            // marked unknown, they stay visible with the error shown in the box.
            bool controlVisibled = true;
            if (this.propSamplingDivisionUnknown)
            {
                this.dSamplingDivision.IsError = true;
            }
            else if (this.propSamplingDivision != null)
            {
                this.dSamplingDivision.ValueOrUnknown = this.propSamplingDivision.Value;
                // If the box text is still empty after ValueOrUnknown is assigned, the number is
                // written into Text directly so both the box and its bound twin show it.
                if (this.dSamplingDivision.Text == string.Empty) { this.dSamplingDivision.Text = this.propSamplingDivision.Value.ToString(); }
            }
            else
            {
                this.dSamplingDivision.Text = string.Empty;
                controlVisibled = false;
            }

            this.dSamplingTimeMultiplySymbol.Visible = controlVisibled;
            this.dSamplingBaseTime.Visible           = controlVisibled;
            this.dSamplingTimeEqualSymbol.Visible    = controlVisibled;
        }
        /// <summary>
        /// 基本サンプリングタイムの<see cref="Control"/>を更新します。
        /// </summary>
        private void updateSamplingBaseTimeControl()
        {
            if (this.propSamplingBaseTimeUnknown)
            {
                // Unknown shows a blank base time, while null shows "0". A value such as 0.5 is
                // shown through Double.ToString in the current culture.
                this.dSamplingBaseTime.Text = string.Empty;
            }
            else if (this.propSamplingBaseTime != null)
            {
                this.dSamplingBaseTime.Text = this.propSamplingBaseTime.Value.ToString();
            }
            else
            {
                this.dSamplingBaseTime.Text = "0";
            }
        }

        /// <summary>
        /// トレースモードの設定内容を更新します。
        /// </summary>
        private void updateTraceMode()
        {
            // The control is updated and the times are recomputed before the event fires, so
            // handlers read a display that is already current.
            this.updateTraceModeControl();

            // トレース可能時間を更新する
            this.refreshTraceableTime();

            this.raiseTraceModeChanged();
        }

        /// <summary>
        /// サンプリング分周の設定内容を更新します。
        /// </summary>
        private void updateSamplingDivision()
        {
            this.updateSamplingDivisionControl();

            // トレース可能時間を更新する
            this.refreshTraceableTime();

            this.raiseSamplingDivisionChanged();
        }

        /// <summary>
        /// サンプリング時間とトレース可能時間を更新します。
        /// </summary>
        private void refreshTraceableTime()
        {
            // Both the base time and the division must be known and non-null. Otherwise both
            // derived labels are blanked, since the traceable time depends on the sampling time.
            if (this.propSamplingBaseTimeUnknown || this.propSamplingBaseTime == null || this.propSamplingDivisionUnknown || this.SamplingDivision == null) 
            {
                this.dSamplingTime.Text = string.Empty;
                this.dTraceableTime.Text = string.Empty;
                return;
            }

            // The base time is converted to decimal before multiplying to avoid binary rounding.
            // For example, 0.1 × 3 gives "0.3" rather than 0.30000000000000004.
            var samplingBaseTime = Convert.ToDecimal(this.propSamplingBaseTime.Value);
            var samplingTime = decimal.Multiply(samplingBaseTime, this.SamplingDivision.Value);
            this.dSamplingTime.Text = samplingTime.ToString();

            // The sampling time stays shown even when the trace mode is unknown or null; only the
            // traceable time is blanked.
            if (this.propTraceModeUnknown || this.propTraceMode == null) { this.dTraceableTime.Text = string.Empty; return; }

            var points = this.propTraceMode.Value.GetBufferingPoints();
            // Decimal multiplication keeps the scale. A sampling time of 0.3 with 1000 buffering
            // points shows "300.0".
            var traceableTime = samplingTime * points;
            this.dTraceableTime.Text = traceableTime.ToString();
        }
        #endregion

        #region Event(raise)
        /// <summary>
        /// <see cref="EditMode"/>プロパティ値が変更したときに発生する<see cref="EditModeChanged"/>イベントを発生させます。
        /// </summary>
        private void raiseEditModeChanged()
        {
            // Nothing is raised when no handler is attached. Each raise passes a new EventArgs
            // with this control as sender.
            if (this.EditModeChanged != null) { this.EditModeChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// <see cref="TraceMode"/>プロパティ値が変更したときに発生する<see cref="TraceModeChanged"/>イベントを発生させます。
        /// </summary>
        private void raiseTraceModeChanged()
        {
            if (this.TraceModeChanged != null) { this.TraceModeChanged(this, new EventArgs()); }
        }

        /// <summary>
        /// <see cref="SamplingDivision"/>プロパティ値が変更したときに発生する<see cref="SamplingDivisionChanged"/>イベントを発生させます。
        /// </summary>
        private void raiseSamplingDivisionChanged()
        {
            if (this.SamplingDivisionChanged != null) { this.SamplingDivisionChanged(this, new EventArgs()); }
        }
        #endregion
    }

    /// <summary>
    /// トレースモード選択肢オブジェクトです。
    /// TraceModeとその表示文字列を結びつけます。
    /// </summary>
    public class TraceModeItem
    {
        /// <summary>
        /// Immutable pair used as a drop-down entry. OnLoad binds Value as the selected value and
        /// Display as the shown text.
        /// </summary>
        public TraceModeItem(TraceMode value, string display)
        {
            this.Value = value;
            this.Display = display;
        }
        public TraceMode Value { get; private set; }
        public string Display { get; private set; }
    }
}
