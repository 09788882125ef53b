/*
 * Shows and edits trace settings: a trace mode chosen from a drop-down, a sampling division typed
 * into a number box, and a base sampling time supplied from outside. From these it derives the
 * sampling time (base × division) and the traceable time (sampling time × the mode's buffering
 * points). Each public property stores its value in a field. On a real change it refreshes the
 * matching designer control, recomputes the derived labels through refreshTraceableTime and raises
 * its change event. User edits come back into the same properties through handlers attached in
 * OnLoad, which also builds read-only overlay labels that EditMode swaps with the editable
 * controls. TraceModeItem pairs a TraceMode with its display text for binding.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    /// <summary>
    /// トレース方法設定部分サブユーザーコントロール
    /// </summary>
    public partial class TraceMethodSettings : UserControl
    {

        #region イベント定義

        /// <summary>
        /// 編集状態変更時に呼ばれる。
        /// </summary>
        public event EventHandler EditModeChanged;

        /// <summary>
        /// トレースモード変更時に呼ばれる。
        /// </summary>
        public event EventHandler TraceModeChanged;

        /// <summary>
        /// サンプリング分周変更時に呼ばれる。
        /// </summary>
        public event EventHandler SamplingDivisionChanged;

        #endregion

        /// <summary>
        /// 読み取り専用時に上に乗せる非活性のコントロール群
        /// </summary>
        private Dictionary<Control, Label> readOnlyControls;

        /// <summary>
        /// コントロールが編集中かを表す値
        /// </summary>
        private bool propEditMode = false;

        /// <summary>
        /// トレースモード選択肢一覧
        /// </summary>
        private TraceModeItem[] propTraceModeItems;

        /// <summary>
        /// トレースモード値が無効であるか
        /// </summary>
        private bool propTraceModeUnknown = false;

        /// <summary>
        /// トレースモードの値
        /// </summary>
        private TraceMode? propTraceMode = null;

        /// <summary>
        /// サンプリング分周値が無効であるか
        /// </summary>
        private bool propSamplingDivisionUnknown = false;

        /// <summary>
        /// サンプリング分周(1=サンプリング周期の1倍)の値
        /// </summary>
        private ushort? propSamplingDivision = null;

        /// <summary>
        /// サンプリング基本周期値が無効であるか
        /// </summary>
        private bool propSamplingBaseTimeUnknown = false;

        /// <summary>
        /// 基本サンプリングタイムの値
        /// </summary>
        private double? propSamplingBaseTime = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TraceMethodSettings()
        {
            // After this only the designer-built controls exist. readOnlyControls stays null until
            // OnLoad, and the setters and update methods check for that before touching overlays.
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// コントロール上での値の編集を行えるか否かを取得・設定する
        /// </summary>
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(false)]
        public bool EditMode
        {
            get
            {
                return this.propEditMode;
            }
            set
            {
                // The old value is compared before storing, so assigning the current value again
                // neither toggles the overlays nor raises EditModeChanged.
                bool requireUpdate = (this.propEditMode != value);

                this.propEditMode = value;

                if (requireUpdate)
                {
                    // Before OnLoad there are no overlays to toggle. OnLoad applies the stored
                    // mode itself, so only the event is raised here.
                    if (this.readOnlyControls != null)
                    {
                        this.showControlsByEditMode();
                    }

                    this.raiseEditModeChanged();
                }
            }
        }

        /// <summary>
        /// トレースモード選択肢を表すコレクションを取得する
        /// </summary>
        [Description("トレースモード選択肢を表すコレクションを取得する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(null)]
        [Browsable(false)]
        public TraceModeItem[] TraceModeItems
        {
            get
            {
                return this.propTraceModeItems;
            }
            set
            {
                this.propTraceModeItems = value;

                // Before the handle exists the array is only stored. OnLoad binds it after setting
                // DisplayMember and ValueMember; after that, each assignment rebinds the drop-down
                // at once.
                if (this.IsHandleCreated)
                {
                    this.dTraceModeSelect.DataSource = this.propTraceModeItems;
                }
            }
        }

        /// <summary>
        /// トレースモードの設定値が無効であるかを取得・設定する
        /// </summary>
        [Description("トレースモードの設定値が無効であるかを取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(false)]
        public bool IsTraceModeUnknown
        {
            get
            {
                return this.propTraceModeUnknown;
            }
            set
            {
                bool requireUpdate = (this.propTraceModeUnknown != value);

                // Only a real change calls updateTraceMode, which refreshes the drop-down,
                // recomputes the traceable time and raises TraceModeChanged.
                if (requireUpdate)
                {
                    this.propTraceModeUnknown = value;
                    this.updateTraceMode();
                }
            }
        }

        /// <summary>
        /// トレースモードを設定または取得する
        /// </summary>
        [Description("トレースモードを設定または取得する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(null)]
        public TraceMode? TraceMode
        {
            get
            {
                return this.propTraceMode;
            }
            set
            {
                // The nullable comparison treats null against a value as a change and null against
                // null as no change.
                bool requireUpdate =
                    (this.propTraceMode != value);

                if (requireUpdate)
                {
                    this.propTraceMode = value;
                    this.updateTraceMode();
                }
            }
        }

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)が無効であるかを取得・設定する
        /// </summary>
        [Description("サンプリング分周(基本サンプリングタイムの倍数)が無効であるかを取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(false)]
        public bool IsSamplingDivisionUnknown
        {
            get
            {
                return this.propSamplingDivisionUnknown;
            }
            set
            {
                bool requireUpdate =
                    (this.propSamplingDivisionUnknown != value);

                // Same pattern as the trace mode: only a real change refreshes the number box, the
                // derived times and SamplingDivisionChanged.
                if (requireUpdate)
                {
                    this.propSamplingDivisionUnknown = value;
                    this.updateSamplingDivision();
                }
            }
        }

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)を取得・設定する
        /// </summary>
        [Description("サンプリング分周(基本サンプリングタイムの倍数)を取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(null)]
        public ushort? SamplingDivision
        {
            get
            {
                return this.propSamplingDivision;
            }
            set
            {
                bool requireUpdate =
                    (this.propSamplingDivision != value);

                // This guard also stops a loop: when the box's TextChanged handler writes back the
                // value that is already stored, nothing further runs.
                if (requireUpdate)
                {
                    this.propSamplingDivision = value;
                    this.updateSamplingDivision();
                }
            }
        }

        /// <summary>
        /// 基本サンプリングタイムが無効であるかを取得・設定する
        /// </summary>
        [Description("基本サンプリングタイムが無効であるかを取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(false)]
        public bool IsSamplingBaseTimeUnknown
        {
            get
            {
                return this.propSamplingBaseTimeUnknown;
            }
            set
            {
                bool requireUpdate = 
                    (this.propSamplingBaseTimeUnknown != value);

                if (requireUpdate)
                {
                    this.propSamplingBaseTimeUnknown = value;

                    // Base-time changes have no event of their own. They only redraw the base-time
                    // label and recompute the sampling and traceable times.
                    this.updateSamplingBaseTimeControl();
                    this.refreshTraceableTime();
                }
            }
        }

        /// <summary>
        /// 基本サンプリングタイムを取得・設定する
        /// </summary>
        [Description("基本サンプリングタイムを取得・設定する")]
        [Category("TraceMethodSettings")]
        [DefaultValue(null)]
        public double? SamplingBaseTime
        {
            get
            {
                return this.propSamplingBaseTime;
            }
            set
            {
                bool requireUpdate = 
                    (this.propSamplingBaseTime != value);

                if (requireUpdate)
                {
                    this.propSamplingBaseTime = value;

                    this.updateSamplingBaseTimeControl();
                    this.refreshTraceableTime();
                }
            }
        }

        #endregion

        #region "[オーバーライド] OnLoad" 処理

        // ========================================
        // [オーバーライド] OnLoad
        // ========================================

        /// <summary>
        /// ロード時に呼ばれる。
        /// </summary>
        /// <param name="e">イベント情報</param>
        /// <remarks>デザイナーでコントロールの事前設定ができるようにコンストラクタではなくここで初期化処理をしている</remarks>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 読み取り専用コントロールを生成
            createReadOnlyControls();

            // 読み取り専用コントロールの、DataBinding を設定
            this.readOnlyControls[this.dSamplingTime].DataBindings.Add("Text", this.dSamplingTime, "Text");
            this.readOnlyControls[this.dTraceableTime].DataBindings.Add("Text", this.dTraceableTime, "Text");
            // The bindings copy Text from the bordered labels and the number box onto their
            // overlays, so the overlays follow later changes. The trace-mode overlay is not bound;
            // updateTraceModeControl copies its text instead.
            this.readOnlyControls[this.dSamplingDivision].DataBindings.Add("Text", this.dSamplingDivision, "Text");

            // The handlers are attached only once the overlays exist, because the property setters
            // they call reach code that indexes readOnlyControls.
            handleControlChanged();

            // トレースモード
            this.dTraceModeSelect.FormattingEnabled = true;
            // Display supplies the text shown in the list, and Value becomes SelectedValue, which
            // the selection handler casts back to TraceMode.
            this.dTraceModeSelect.DisplayMember = CommonUtil.GetPropertyName((TraceModeItem item) => item.Display);
            this.dTraceModeSelect.ValueMember = CommonUtil.GetPropertyName((TraceModeItem item) => item.Value);
            this.dTraceModeSelect.DataSource = this.propTraceModeItems;

            // 表示状態を設定
            this.showControlsByEditMode();

            // 各コントロールを更新
            this.updateTraceModeControl();
            // Stored property values are pushed into the controls first. The derived times are
            // computed last because refreshTraceableTime reads all three stored inputs.
            this.updateSamplingDivisionControl();
            this.updateSamplingBaseTimeControl();

            // 計算値を更新
            this.refreshTraceableTime();
        }

        #endregion

        #region 編集不可時に表示する読み取り専用コントロール関連処理

        /// <summary>
        /// 読み取り専用コントロールを作成する
        /// </summary>
        /// <remarks>デザイナーで「ご利用の PC の設定のために、コントロールを正確に配置することができません。入力が無効です。」が起きるので実行時にデザイナーで配置したコントロールを使って作成する</remarks>
        private void createReadOnlyControls()
        {
            // Each editable control is keyed to its own overlay label, so showControlsByEditMode
            // and the update methods can find an overlay by its control. Adding the same control
            // twice would throw.
            this.readOnlyControls = new Dictionary<Control, Label>();

            //
            // dTraceModeSelect
            //
            {
                var readOnlyControl = new Label();
                this.readOnlyControls.Add(this.dTraceModeSelect, readOnlyControl);
            }

            //
            // dSamplingDivision
            //
            {
                var readOnlyControl = new Label();
                this.readOnlyControls.Add(this.dSamplingDivision, readOnlyControl);
            }

            //
            // dSamplingTime
            //
            {
                var readOnlyControl = new Label();
                this.readOnlyControls.Add(this.dSamplingTime, readOnlyControl);
            }

            //
            // dTraceableTime
            //
            {
                var readOnlyControl = new Label();
                this.readOnlyControls.Add(this.dTraceableTime, readOnlyControl);
            }

            // 表示しない
            
            foreach (var pair in this.readOnlyControls)
            {
                var originalControl = pair.Key;
                var readOnlyControl = pair.Value;

                readOnlyControl.Visible = false;
                readOnlyControl.AutoSize = false;
                readOnlyControl.AutoEllipsis = true;
                // Copying location, size and anchor makes the overlay sit exactly over its control
                // and move with it the same way on resize. It starts hidden until
                // showControlsByEditMode runs.
                readOnlyControl.Location = originalControl.Location;
                readOnlyControl.Size = originalControl.Size;
                readOnlyControl.Anchor = originalControl.Anchor;
                readOnlyControl.TextAlign = ContentAlignment.MiddleLeft;

                this.Controls.Add(readOnlyControl);
            }
        }

        /// <summary>
        /// 設定値の編集を行うか否かをもとに、
        /// 配置するコントロールを適正化する
        /// </summary>
        private void showControlsByEditMode()
        {
            foreach (var pair in this.readOnlyControls)
            {
                var originalControl = pair.Key;
                var readOnlyControl = pair.Value;

                // Exactly one of each pair is visible: the editable control in edit mode, the
                // plain overlay label otherwise.
                originalControl.Visible = this.propEditMode;
                readOnlyControl.Visible = !this.propEditMode;
            }
        }

        #endregion

        #region プロパティ変更後の連動処理

        /// <summary>
        /// トレースモードの表示を更新する
        /// </summary>
        private void updateTraceModeControl()
        {
            // Unknown takes precedence and only sets the error flag. With a null mode the current
            // selection is left as it is.
            if (this.propTraceModeUnknown)
            {
                this.dTraceModeSelect.IsError = true;
            }
            else if (this.propTraceMode != null)
            {
                this.dTraceModeSelect.SelectedValue = this.propTraceMode.Value;
            }

            // 読み取り専用
            if (this.readOnlyControls != null)
            {
                // The drop-down's Text is the Display string of the selected item, so the overlay
                // shows that text rather than the enum name.
                this.readOnlyControls[this.dTraceModeSelect].Text = this.dTraceModeSelect.Text;
            }
        }

        /// <summary>
        /// サンプリング分周の表示を更新する
        /// </summary>
        private void updateSamplingDivisionControl()
        {
            // When no division is set, the ×, base-time and = labels are hidden and only the empty
            // number box remains. In the unknown case they stay visible.
            bool controlsVisible = true;

            if (this.propSamplingDivisionUnknown)
            {
                this.dSamplingDivision.IsError = true;
            }
            else if (this.propSamplingDivision != null)
            {
                // If the box's Text is still empty after the assignment, it is filled from the
                // number itself, e.g. division 10 gives the text "10".
                this.dSamplingDivision.ValueOrUnknown = this.propSamplingDivision.Value;

                if (this.dSamplingDivision.Text == string.Empty)
                {
                    this.dSamplingDivision.Text = this.propSamplingDivision.Value.ToString();
                }
            }
            else
            {
                this.dSamplingDivision.Text = string.Empty;
                controlsVisible = false;
            }

            this.dSamplingTimeMultiplySymbol.Visible = controlsVisible;
            this.dSamplingBaseTime.Visible = controlsVisible;
            this.dSamplingTimeEqualSymbol.Visible = controlsVisible;
        }

        /// <summary>
        /// 基本サンプリングタイムの表示を更新する
        /// </summary>
        private void updateSamplingBaseTimeControl()
        {
            // Unknown shows nothing and a null base time shows "0". A known value is shown with
            // the double's ToString, e.g. 0.5 gives "0.5".
            if (this.propSamplingBaseTimeUnknown)
            {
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

        #endregion

        #region 変更時の連動処理

        /// <summary>
        /// コントロールが変更された時の処理を登録する。
        /// </summary>
        private void handleControlChanged()
        {
            // トレースモードが変更された時
            this.dTraceModeSelect.SelectedIndexChanged += (s, arg) =>
            {
                // The unknown flag is set first so its update runs before the mode's. On an error,
                // TraceMode keeps its last valid value.
                this.IsTraceModeUnknown = this.dTraceModeSelect.IsError;
                if (this.dTraceModeSelect.IsError == false)
                {
                    // SelectedValue holds the Value of the bound TraceModeItem, so the cast yields
                    // the chosen mode.
                    this.TraceMode = (TraceMode?)this.dTraceModeSelect.SelectedValue;
                }
            };

            // サンプリング分周(基本サンプリングタイムの倍数)が変更された時
            this.dSamplingDivision.TextChanged += (s, arg) =>
            {
                this.IsSamplingDivisionUnknown = this.dSamplingDivision.IsError;
                if (this.dSamplingDivision.IsError == false)
                {
                    // The designer limits the box to 1–65535, so the value fits a ushort. Writing
                    // it back through the property updates the labels and raises
                    // SamplingDivisionChanged.
                    this.SamplingDivision = (ushort)this.dSamplingDivision.Value;
                }
            };
        }

        #endregion

        #region 変更処理

        /// <summary>
        /// トレースモードを更新する
        /// </summary>
        private void updateTraceMode()
        {
            // The controls and derived times are updated before the event, so subscribers already
            // see the new texts.
            this.updateTraceModeControl();
            this.refreshTraceableTime();
            this.raiseTraceModeChanged();
        }

        /// <summary>
        /// サンプリング分周(基本サンプリングタイムの倍数)を更新する
        /// </summary>
        private void updateSamplingDivision()
        {
            this.updateSamplingDivisionControl();
            this.refreshTraceableTime();
            this.raiseSamplingDivisionChanged();
        }

        /// <summary>
        /// トレース時間の表示を再計算して更新する
        /// </summary>
        private void refreshTraceableTime()
        {
            // 基本サンプリングタイム、サンプリング分周(サンプリングタイムの倍数)
            if (this.propSamplingBaseTimeUnknown ||
                (this.propSamplingBaseTime == null) ||
                this.propSamplingDivisionUnknown ||
                (this.SamplingDivision == null))
            {
                // Any missing or unknown input blanks both derived labels; a missing trace mode
                // alone blanks only the traceable time further down.
                this.dSamplingTime.Text = string.Empty;
                this.dTraceableTime.Text = string.Empty;
                return;
            }

            // Converting to decimal keeps the displayed product free of binary rounding noise: 0.1
            // × 3 shows "0.3". With base 0.5 and division 4, the sampling time shown is "2.0".
            decimal baseTime = Convert.ToDecimal(this.propSamplingBaseTime.Value);
            decimal samplingTime = decimal.Multiply(baseTime, SamplingDivision.Value);
            this.dSamplingTime.Text = samplingTime.ToString();

            // トレース時間
            if (this.propTraceModeUnknown == false && 
                this.propTraceMode != null)
            {
                // The sampling time is multiplied by the mode's buffering points, e.g. 2.0 × 1000
                // shows "2000.0". An unknown or null mode still leaves the sampling time shown.
                int bufferingPoints = this.propTraceMode.Value.GetBufferingPoints();
                var traceableTime = samplingTime * bufferingPoints;
                this.dTraceableTime.Text = traceableTime.ToString();
            }
            else
            {
                this.dTraceableTime.Text = string.Empty;
            }
        }

        #endregion

        #region 各種イベント発生処理

        /// <summary>
        /// EditModeChangedイベントを発生させる
        /// </summary>
        private void raiseEditModeChanged()
        {
            // Subscribers run synchronously on the caller's thread; nothing happens when no
            // handler is attached.
            if (this.EditModeChanged != null)
            {
                this.EditModeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// TraceModeChangedイベントを発生させる
        /// </summary>
        private void raiseTraceModeChanged()
        {
            // Reached from updateTraceMode after every real change to TraceMode or
            // IsTraceModeUnknown, whether the change came from code or from the drop-down.
            if (this.TraceModeChanged != null)
            {
                this.TraceModeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// SamplingDivisionChangedイベントを発生させる
        /// </summary>
        private void raiseSamplingDivisionChanged()
        {
            // Reached from updateSamplingDivision, so both the unknown flag and the value trigger
            // it, each only on a real change.
            if (this.SamplingDivisionChanged != null)
            {
                this.SamplingDivisionChanged(this, new EventArgs());
            }
        }

        #endregion

    }
    
    /// <summary>
    /// トレースモード選択肢
    /// </summary>
    public class TraceModeItem
    {
        /// <summary>
        /// 値
        /// </summary>
        private TraceMode propValue;

        /// <summary>
        /// 表示文字列
        /// </summary>
        private string propDisplay;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="display">表示文字列</param>
        public TraceModeItem(TraceMode value, string display)
        {
            // Both values are fixed at construction and exposed read-only, which keeps the
            // drop-down's bound list stable once assigned.
            this.propValue = value;
            this.propDisplay = display;
        }

        /// <summary>
        /// 値
        /// </summary>
        public TraceMode Value
        {
            get
            {
                return this.propValue;
            }
        }

        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Display
        {
            get
            {
                return this.propDisplay;
            }
        }

    }

}
