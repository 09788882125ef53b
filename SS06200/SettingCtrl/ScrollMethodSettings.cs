/*
 * A WinForms user control where a sampling period is entered and a scrolling time is shown,
 * computed as a constant times that period. Edits in the number box pass through a TextChanged
 * handler into the IsSamplingPeriodUnknown and SamplingPeriod properties. Their setters refresh
 * the box, recompute the scrolling time and raise SamplingPeriodChanged. EditMode swaps the
 * editable controls for read-only labels that mirror their text through data binding. Those labels
 * and the TextChanged handler exist only from OnLoad on, which also applies the initial layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SS00020 = CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS06200.SettingCtrl
{
    /// <summary>
    /// スクロールモード各種設定コントロールクラス
    /// </summary>
    public class ScrollMethodSettings : UserControl
    {
        /// <summary>
        /// 編集モードを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("ScrollMethodSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        public bool EditMode
        {
            get { return propEditMode; }
            set
            {
                // Despite its name, this holds whether the value changed, so assigning the current
                // value neither relayouts nor raises EditModeChanged.
                bool oldEditMode = (propEditMode != value);
                propEditMode = value;
                if (oldEditMode)
                {
                    // The label map is null until OnLoad, so before loading only the flag is
                    // stored and OnLoad applies it later.
                    if (readOnlyControls != null)
                    {
                        showControlsByEditMode();
                    }
                    // Raised after the field is written, so handlers reading EditMode see the new
                    // value.
                    raiseEditModeChanged();
                }
            }
        }

        /// <summary>
        /// 編集モードのプロパティ値
        /// </summary>
        bool propEditMode;

        /// <summary>
        /// サンプリング周期が無効かどうかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("ScrollMethodSettings")]
        [Description("サンプリング周期が無効であるかを取得・設定する")]
        public bool IsSamplingPeriodUnknown
        {
            get { return propSamplingPeriodUnknown; }
            set
            {
                bool update = (propSamplingPeriodUnknown != value);
                // Equal values are ignored; this keeps the box write-back in updateSamplingPeriod
                // from looping if it raises TextChanged again, since the handler then assigns the
                // same values.
                if (update)
                {
                    propSamplingPeriodUnknown = value;
                    updateSamplingPeriod();
                }
            }
        }

        /// <summary>
        /// サンプリング周期が無効かどうかのプロパティ値
        /// </summary>
        bool propSamplingPeriodUnknown;

        /// <summary>
        /// サンプリング周期を取得・設定する
        /// </summary>
        [DefaultValue(null)]
        [Category("ScrollMethodSettings")]
        [Description("サンプリング周期を取得・設定する")]
        public ushort? SamplingPeriod
        {
            get { return propSamplingPeriod; }
            set
            {
                // Nullable comparison: null to a number, or a number to null, counts as a change;
                // null to null does not.
                bool update = (propSamplingPeriod != value);
                if (update)
                {
                    propSamplingPeriod = value;
                    updateSamplingPeriod();
                }
            }
        }

        /// <summary>
        /// サンプリング周期のプロパティ値
        /// </summary>
        ushort? propSamplingPeriod;

        #region イベント定義

        /// <summary>
        /// EditModeプロパティの値が変更された際に通知される
        /// </summary>
        public event EventHandler EditModeChanged;

        /// <summary>
        /// SamplingPeriodプロパティの値が変更された際に通知される
        /// </summary>
        public event EventHandler SamplingPeriodChanged;

        #endregion

        /// <summary>
        /// コントロールを生成する
        /// </summary>
        public ScrollMethodSettings()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets the limits; with Minimum 1 and Maximum
            // 15000 the label reads "1-15000".
            dSamplingPeriodRange.Text = string.Format("{0}-{1}", dSamplingPeriod.Minimum, dSamplingPeriod.Maximum);
        }

        /// <summary>
        /// 読み取り専用モード時に使用する、コントロールと同一の情報を持つ独自コントロール
        /// </summary>
        Dictionary<Control, Label> readOnlyControls;

        /// <summary>
        /// 読み取り専用モード時に使用する、コントロールと独自コントロールを設定する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Has to run before the bindings and showControlsByEditMode, which index the
            // dictionary by control.
            createReadOnlyControls();

            // Binding each label's Text to its control's Text keeps the read-only display equal to
            // the editable one without extra code.
            readOnlyControls[dSamplingPeriod].DataBindings.Add("Text", dSamplingPeriod, "Text");
            readOnlyControls[dScrollingTime].DataBindings.Add("Text", dScrollingTime, "Text");

            // The handler is attached only here, so text changes in the box before loading do not
            // reach the properties.
            handleControlChanged();

            // レイアウトを初期化する
            showControlsByEditMode();
            // Reapplies the current property state; with the default null period the box text is
            // set to empty.
            updateSamplingPeriodControl();
            refreshScrollingTime();            
        }
        /// <summary>
        /// 独自コントロールを作成する
        /// </summary>
        void createReadOnlyControls()
        {
            // A new map and new labels are made per call; only OnLoad calls this.
            readOnlyControls = new Dictionary<Control, Label>();
            readOnlyControls.Add(this.dSamplingPeriod, new Label());
            readOnlyControls.Add(this.dScrollingTime, new Label());

            foreach (KeyValuePair<Control, Label> pair in readOnlyControls)
            {
                Control control = pair.Key;
                Label label = pair.Value;

                label.Visible = false;
                label.AutoSize = false;
                // Position, size and anchor are copied once, so each label covers the spot of the
                // control it replaces but does not follow later moves.
                label.Location = control.Location;
                label.Size = control.Size;
                label.Anchor = control.Anchor;
                label.TextAlign = ContentAlignment.MiddleLeft;
                // The labels stay hidden until showControlsByEditMode makes exactly one of each
                // pair visible.
                base.Controls.Add(label);
            }
        }
        /// <summary>
        /// 編集モードに応じたコントロールの表示／非表示を切り替える
        /// </summary>
        void showControlsByEditMode()
        {
            foreach (KeyValuePair<Control, Label> pair in readOnlyControls)
            {
                Control control = pair.Key;
                Label label = pair.Value;

                control.Visible = propEditMode;
                // Exactly one of each pair is visible: EditMode true shows the control, false
                // shows its label.
                label.Visible = (propEditMode == false);
            }
        }

        /// <summary>
        /// サンプリング周期(時間)が無効かどうかによって、サンプリングコントロールに与えられたテキストの設定を行う
        /// </summary>
        private void updateSamplingPeriodControl()
        {
            // The unknown flag wins over any period value: the box is marked as an error and its
            // text is left as is.
            if (this.propSamplingPeriodUnknown)
            {
                //未知フラグが立っていたらエラーフラグをONにし、表示を行わない
                this.dSamplingPeriod.IsError = true;
                return;
            }

            if (this.propSamplingPeriod != null)
            {
                dSamplingPeriod.ValueOrUnknown = this.propSamplingPeriod.Value;
                // If setting ValueOrUnknown left the text empty, the text is written from the
                // value directly, e.g. 200 gives "200".
                if (dSamplingPeriod.Text == string.Empty)
                {
                    dSamplingPeriod.Text = this.propSamplingPeriod.Value.ToString();
                }
            }
            else
            {
                // A null period clears the box.
                dSamplingPeriod.Text = string.Empty;
            }
        }

        /// <summary>
        /// コントロールが変更されたらプロパティを更新するようにハンドルする
        /// </summary>
        private void handleControlChanged()
        {
            dSamplingPeriod.TextChanged += (object s, EventArgs arg) =>
            {
                // An error state means unknown; the stored period then keeps its last value
                // instead of taking the placeholder 0.
                bool isError = dSamplingPeriod.IsError;
                decimal value = isError ? 0m : dSamplingPeriod.Value;
                // Set before the period so that the refresh run by the period setter already sees
                // the flag cleared; going from unknown to a new valid value can raise
                // SamplingPeriodChanged twice.
                this.IsSamplingPeriodUnknown = isError;
                if (!isError)
                {
                    // The cast truncates any fraction; the designer range 1 to 15000 fits in
                    // ushort.
                    SamplingPeriod = (ushort)value;
                }
            };
        }

        /// <summary>
        /// サンプリング周期の更新処理
        /// </summary>
        private void updateSamplingPeriod()
        {
            // Order matters: the box and scrolling time are updated before the event, so handlers
            // see the refreshed display.
            updateSamplingPeriodControl();
            refreshScrollingTime();
            raiseSamplingPeriodChanged();
        }

        /// <summary>
        /// 追従挙動時間を更新する
        /// </summary>
        private void refreshScrollingTime()
        {
            // The time is left blank when the period is unknown or not set.
            if (propSamplingPeriodUnknown || propSamplingPeriod == null)
            {
                dScrollingTime.Text = string.Empty;
                return;
            }

            // Computed in decimal: a period of 20 with a constant of 5 shows "100", formatted with
            // the current culture.
            decimal response = (decimal)SS06000.Util.SS06000ConstVal.BufferlingPointScroll * this.propSamplingPeriod.Value;
            dScrollingTime.Text = response.ToString();
        }

        #region EditModeChanged/SamplingPeriodChangedイベント発行処理
        /// <summary>
        /// EditModeChangedイベントを発行する
        /// </summary>
        void raiseEditModeChanged()
        {
            // With no subscribers the event is null and nothing is raised.
            if (this.EditModeChanged != null)
            {
                this.EditModeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// SamplingPeriodChangedイベントを発行する
        /// </summary>
        void raiseSamplingPeriodChanged()
        {
            if (this.SamplingPeriodChanged != null)
            {
                this.SamplingPeriodChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Default Code

        /// <summary>
        /// 使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; the labels added to Controls are
            // left to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   

        #region コントロールの初期化処理

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// サンプリング周期ラベル
        /// </summary>
        private System.Windows.Forms.Label dSamplingPeriodLabel;

        /// <summary>
        /// サンプリング周期コントロール
        /// </summary>
        private SS00020.ExtUnknownNumberBox dSamplingPeriod;

        /// <summary>
        /// 単位（mｓ）ラベル
        /// </summary>
        private System.Windows.Forms.Label dSamplingPeriodUnitLabel;

        /// <summary>
        /// 追従挙動時間(ms)ラベル
        /// </summary>
        private System.Windows.Forms.Label dScrollingTimeLabel;

        /// <summary>
        /// 追従挙動時間ラベル
        /// </summary>
        private System.Windows.Forms.Label dScrollingTime;

        /// <summary>
        /// 単位（mｓ）ラベル
        /// </summary>
        private System.Windows.Forms.Label dScrollingTimeUnit;

        /// <summary>
        /// サンプリング周期値範囲表示ラベル
        /// </summary>
        private System.Windows.Forms.Label dSamplingPeriodRange;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollMethodSettings));
            this.dSamplingPeriodLabel = new System.Windows.Forms.Label();
            this.dSamplingPeriodUnitLabel = new System.Windows.Forms.Label();
            this.dScrollingTimeLabel = new System.Windows.Forms.Label();
            this.dScrollingTime = new System.Windows.Forms.Label();
            this.dScrollingTimeUnit = new System.Windows.Forms.Label();
            this.dSamplingPeriod = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dSamplingPeriodRange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dSamplingPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // dSamplingPeriodLabel
            // 
            this.dSamplingPeriodLabel.AccessibleDescription = null;
            this.dSamplingPeriodLabel.AccessibleName = null;
            resources.ApplyResources(this.dSamplingPeriodLabel, "dSamplingPeriodLabel");
            this.dSamplingPeriodLabel.Font = null;
            this.dSamplingPeriodLabel.Name = "dSamplingPeriodLabel";
            // 
            // dSamplingPeriodUnitLabel
            // 
            this.dSamplingPeriodUnitLabel.AccessibleDescription = null;
            this.dSamplingPeriodUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.dSamplingPeriodUnitLabel, "dSamplingPeriodUnitLabel");
            this.dSamplingPeriodUnitLabel.Font = null;
            this.dSamplingPeriodUnitLabel.Name = "dSamplingPeriodUnitLabel";
            // 
            // dScrollingTimeLabel
            // 
            this.dScrollingTimeLabel.AccessibleDescription = null;
            this.dScrollingTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.dScrollingTimeLabel, "dScrollingTimeLabel");
            this.dScrollingTimeLabel.Font = null;
            this.dScrollingTimeLabel.Name = "dScrollingTimeLabel";
            // 
            // dScrollingTime
            // 
            this.dScrollingTime.AccessibleDescription = null;
            this.dScrollingTime.AccessibleName = null;
            resources.ApplyResources(this.dScrollingTime, "dScrollingTime");
            this.dScrollingTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dScrollingTime.Font = null;
            this.dScrollingTime.Name = "dScrollingTime";
            // 
            // dScrollingTimeUnit
            // 
            this.dScrollingTimeUnit.AccessibleDescription = null;
            this.dScrollingTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.dScrollingTimeUnit, "dScrollingTimeUnit");
            this.dScrollingTimeUnit.Font = null;
            this.dScrollingTimeUnit.Name = "dScrollingTimeUnit";
            // 
            // dSamplingPeriod
            // 
            this.dSamplingPeriod.AccessibleDescription = null;
            this.dSamplingPeriod.AccessibleName = null;
            this.dSamplingPeriod.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dSamplingPeriod, "dSamplingPeriod");
            this.dSamplingPeriod.Font = null;
            this.dSamplingPeriod.IsError = false;
            this.dSamplingPeriod.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.dSamplingPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dSamplingPeriod.Name = "dSamplingPeriod";
            this.dSamplingPeriod.Value = new decimal(new int[] {
            14999,
            0,
            0,
            0});
            // 
            // dSamplingPeriodRange
            // 
            this.dSamplingPeriodRange.AccessibleDescription = null;
            this.dSamplingPeriodRange.AccessibleName = null;
            resources.ApplyResources(this.dSamplingPeriodRange, "dSamplingPeriodRange");
            this.dSamplingPeriodRange.Font = null;
            this.dSamplingPeriodRange.Name = "dSamplingPeriodRange";
            // 
            // ScrollMethodSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dScrollingTime);
            this.Controls.Add(this.dScrollingTimeUnit);
            this.Controls.Add(this.dScrollingTimeLabel);
            this.Controls.Add(this.dSamplingPeriodRange);
            this.Controls.Add(this.dSamplingPeriod);
            this.Controls.Add(this.dSamplingPeriodUnitLabel);
            this.Controls.Add(this.dSamplingPeriodLabel);
            this.Font = null;
            this.Name = "ScrollMethodSettings";
            ((System.ComponentModel.ISupportInitialize)(this.dSamplingPeriod)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
