/*
 * A WinForms user control that shows and edits trace trigger settings: mode, channel, slope,
 * position, level and a continuous AUTO flag. Each of the first five settings is held in an
 * UnknowableValue, which pairs a nullable value with an "unknown" flag and raises Changed when
 * either changes. A user edit flows from an input control's handler into its holder; the holder's
 * Changed then refreshes the input and its read-only label and raises the matching public event.
 * OnLoad must run before any refresh touches the controls, because it creates the read-only
 * labels; EditMode then decides whether each input or its label is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Drawing;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
    /// <summary>
    /// トリガ設定情報を表示するコントロール
    /// </summary>
    public partial class TraceTriggerSettings : UserControl
    {


        // 通知用イベントの定義
        //-------------------------------------------------------------------------
        #region 通知用イベントの定義

        /// <summary>
        /// 編集モードが変化した
        /// </summary>
        public event EventHandler EditModeChanged;

        /// <summary>
        /// トリガモードが変化した
        /// </summary>
        public event EventHandler TriggerModeChanged;

        /// <summary>
        /// トリガーCHが変化した
        /// </summary>
        public event EventHandler TriggerChChanged;

        /// <summary>
        /// トリガースロープが変化した
        /// </summary>
        public event EventHandler TriggerSlopeChanged;

        /// <summary>
        /// トリガー位置が変化した
        /// </summary>
        public event EventHandler TriggerPositionChanged;

        /// <summary>
        /// トリガーレベルが変化した
        /// </summary>
        public event EventHandler TriggerLevelChanged;

        /// <summary>
        /// 連続AUTOモードが変化した
        /// </summary>
        public event EventHandler ContinuousAutoModeChanged;

        #endregion

        // プロパティ定義
        //-------------------------------------------------------------------------
        #region プロパティ定義

        // 編集モード設定
        //-------------------------------------------------------------------------
        #region 編集モード

        /// <summary>
        /// コントロール上での値の編集を行えるか否かを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        public bool EditMode
        {
            get { return propEditMode; }
            set
            {
                // Compared before assigning, so setting the same value does nothing: no relayout
                // and no EditModeChanged.
                bool needUpdate = (propEditMode != value);
                propEditMode = value;
                if (needUpdate)
                {
                    // readOnlyControls stays null until OnLoad; before that only the field is
                    // stored, and OnLoad applies it through its own showControlsByEditMode call.
                    if (readOnlyControls != null) { showControlsByEditMode(); }
                    // Raised even before load, so listeners hear every real change.
                    raiseEditModeChanged();
                }
            }
        }

        #endregion

        // 設定値選択項目設定
        //-------------------------------------------------------------------------
        #region 設定値選択項目定義

        /// <summary>
        /// トリガモード選択項目コレクションを取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガモード選択項目コレクションを取得する")]
        [Browsable(false)]
        public TriggerModeItem[] TriggerModeItems
        {
            get { return propTriggerModeItems; }
            set
            {
                propTriggerModeItems = value;
                // The current selection is captured before rebinding, because assigning DataSource
                // may move the combo's selection; once OnLoad has registered its handlers, that
                // move is written into the holder.
                var prevTriggerMode = TriggerMode;
                dTriggerModeSelector.DataSource = propTriggerModeItems;
                if (prevTriggerMode.HasValue
                    && (propTriggerModeItems != null)
                    && (propTriggerModeItems.Any(item => (item.Value == prevTriggerMode.Value))))
                {
                    // Re-assigning the saved value restores it only when the new list still
                    // contains it. If the rebind changed the holder, the value differs, Changed
                    // fires and updateComboBoxControl selects it again. If nothing changed, Body's
                    // equality check makes this a no-op.
                    TriggerMode = prevTriggerMode; 
                }
            }
        }

        /// <summary>
        /// トリガCH選択項目コレクションを取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガCH選択項目コレクションを取得する")]
        [Browsable(false)]
        public TriggerChItem[] TriggerChItems
        {
            get { return propTriggerChItems; }
            set
            {
                propTriggerChItems = value;
                // Same capture-then-restore order as for the trigger mode items.
                var curCh = TriggerCh;
                dTriggerChSelector.DataSource = propTriggerChItems;
                if (curCh.HasValue
                    && (propTriggerChItems != null)
                    && (propTriggerChItems.Any(item => (item.Value == curCh.Value))))
                {
                    // Skipped when the new list lacks the channel, leaving whatever selection the
                    // rebind produced.
                    TriggerCh = curCh;
                }
            }
        }

        /// <summary>
        /// トリガスロープ選択項目コレクションを取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガスロープ選択項目コレクションを取得する")]
        [Browsable(false)]
        public TriggerSlopeItem[] TriggerSlopeItems
        {
            get { return propTriggerSlopeItems; }
            set
            {
                propTriggerSlopeItems = value;
                // Same capture-then-restore order as for the trigger mode items.
                var prevTriggerSlope = TriggerSlope;
                dTriggerSlopeSelector.DataSource = propTriggerSlopeItems;
                if (prevTriggerSlope.HasValue
                    && (propTriggerSlopeItems != null)
                    && (propTriggerSlopeItems.Any(item => (item.Value == prevTriggerSlope.Value))))
                {
                    TriggerSlope = prevTriggerSlope;
                }
            }
        }

        #endregion

        // トリガモード設定項目
        //-------------------------------------------------------------------------
        #region トリガモード

        /// <summary>
        /// トリガモード設定値が無効であるかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("トリガモード設定値が無効であるかを取得・設定する")]
        public bool IsTriggerModeUnknown
        {
            // Reads the holder's flag; the setter raises Changed only when the flag actually
            // flips.
            get { return propTriggerMode.IsUnknown; }
            set { propTriggerMode.IsUnknown = value; }
        }

        /// <summary>
        /// トリガモードを設定・取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガモードを設定・取得する")]
        public TriggerMode? TriggerMode
        {
            get { return propTriggerMode.Body; }
            // A differing value raises Changed, which runs updateTriggerMode and then
            // TriggerModeChanged; setting null is allowed and leaves the combo selection
            // untouched.
            set { propTriggerMode.Body = value; }
        }

        #endregion

        // トリガCH設定項目
        //-------------------------------------------------------------------------
        #region トリガCH

        /// <summary>
        /// トリガCH設定値が無効であるかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("トリガCH設定値が無効であるかを取得・設定する")]
        public bool IsTriggerChUnknown
        {
            get { return propTriggerCh.IsUnknown; }
            set { propTriggerCh.IsUnknown = value; }
        }

        /// <summary>
        /// トリガCHを設定・取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガCHを設定・取得する")]
        public Channel? TriggerCh
        {
            get { return propTriggerCh.Body; }
            // A change runs updateTriggerCh, which also re-evaluates whether the level input may
            // be enabled.
            set { propTriggerCh.Body = value; }
        }

        #endregion

        // トリガスロープ設定項目
        //-------------------------------------------------------------------------
        #region トリガスロープ

        /// <summary>
        /// トリガスロープ設定値が無効であるかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("トリガスロープ設定値が無効であるかを取得・設定する")]
        public bool IsTriggerSlopeUnknown
        {
            get { return propTriggerSlope.IsUnknown; }
            set { propTriggerSlope.IsUnknown = value; }
        }

        /// <summary>
        /// トリガスロープを設定・取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガスロープを設定・取得する")]
        public TriggerSlope? TriggerSlope
        {
            get { return propTriggerSlope.Body; }
            // A change also refreshes the slope label's icon through updateTriggerSlope.
            set { propTriggerSlope.Body = value; }
        }

        #endregion

        // トリガ位置設定項目
        //-------------------------------------------------------------------------
        #region トリガ位置

        /// <summary>
        /// トリガ位置設定値が無効であるかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("トリガ位置設定値が無効であるかを取得・設定する")]
        public bool IsTriggerPositionUnknown
        {
            get { return propTriggerPosition.IsUnknown; }
            set { propTriggerPosition.IsUnknown = value; }
        }

        /// <summary>
        /// トリガ位置を設定・取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガ位置を設定・取得する")]
        public int? TriggerPosition
        {
            get { return propTriggerPosition.Body; }
            // A change runs updateTriggerPosition, which refreshes the input even before load.
            set { propTriggerPosition.Body = value; }
        }

        #endregion

        // トリガレベル設定項目
        //-------------------------------------------------------------------------
        #region トリガレベル

        /// <summary>
        /// トリガレベル設定値が無効であるかを取得・設定する
        /// </summary>
        [DefaultValue(false)]
        [Category("TraceTriggerSettings")]
        [Description("トリガレベル設定値が無効であるかを取得・設定する")]
        public bool IsTriggerLevelUnknown
        {
            get { return propTriggerLevel.IsUnknown; }
            set { propTriggerLevel.IsUnknown = value; }
        }

        /// <summary>
        /// トリガレベルを設定・取得する
        /// </summary>
        [DefaultValue(null)]
        [Category("TraceTriggerSettings")]
        [Description("トリガレベルを設定・取得する")]
        public decimal? TriggerLevel
        {
            get { return propTriggerLevel.Body; }
            // The level is shown only once target info exists; see updateTriggerLevelControl.
            set { propTriggerLevel.Body = value; }
        }

        #endregion

        // 連続AUTOモード
        //-------------------------------------------------------------------------
        #region 連続AUTOモード

        /// <summary>
        /// トリガモードがAUTOの場合に繰り返し測定を行うか否か
        /// </summary>
        [DefaultValue(true)]
        [Category("TraceTriggerSettings")]
        [Description("トリガモードがAUTOの場合に繰り返し測定を行うか否か")]
        public bool ContinuousAutoMode
        {
            // Unlike the other settings, this one has no holder: the check box itself is the
            // storage, and changes arrive through its CheckedChanged handler.
            get { return dContinuousAutoMode.Checked; }
            set { dContinuousAutoMode.Checked = value; }
        }

        #endregion

        #endregion

        // コンストラクタ
        //-------------------------------------------------------------------------
        #region コンストラクタ

        /// <summary>
        /// トリガ設定情報を表示するコントロールのインスタンスを生成する
        /// </summary>
        public TraceTriggerSettings()
        {
            // Must run first, because the lines below use designer-created controls such as
            // dContinuousAutoMode.
            InitializeComponent();

            // Each Changed handler refreshes the controls and then raises the matching public
            // event. Before OnLoad creates readOnlyControls, the refresh is skipped and OnLoad
            // applies the stored values.
            propTriggerMode = new UnknowableValue<TriggerMode>();                             // トリガモード
            propTriggerMode.Changed += (s, e) => { updateTriggerMode(); };

            propTriggerCh = new UnknowableValue<Channel>();                                   // トリガCH
            propTriggerCh.Changed += (s, e) => { updateTriggerCh(); };

            propTriggerSlope = new UnknowableValue<TriggerSlope>();                           // トリガスロープ
            propTriggerSlope.Changed += (s, e) => { updateTriggerSlope(); };

            propTriggerPosition = new UnknowableValue<int>();                                 // トリガ位置
            propTriggerPosition.Changed += (s, e) => { updateTriggerPosition(); };

            propTriggerLevel = new UnknowableValue<decimal>();                                // トリガレベル
            propTriggerLevel.Changed += (s, e) => { updateTriggerLevel(); };

            // Set before the CheckedChanged handler is attached, so the initial true raises no
            // ContinuousAutoModeChanged.
            dContinuousAutoMode.Checked = true;                                               // 連続AUTOモードの初期値
            dContinuousAutoMode.CheckedChanged += (s, e) => { updateContinuousAutoMode(); };
        }

        #endregion


        // 各種制御
        //-------------------------------------------------------------------------
        #region 各種制御

        /// <summary>
        /// トリガ対象パラメータ情報を設定し、トリガレベルの表示を更新する
        /// </summary>
        public void SetTriggerTargetInfo(TriggerParamInfo newTargetInfo)
        {
            // Stored even when null; a null target then makes updateTriggerLevelControl clear the
            // level field and updateTriggerLevelRangeLabel clear the range.
            this.targetInfo = newTargetInfo;
            if (newTargetInfo != null)
            {
                // Format settings come from the target before its range and default value are
                // applied.
                dTriggerLevelValue.DecimalPlaces = newTargetInfo.DecimalPlace;
                dTriggerLevelValue.DataType = newTargetInfo.DataType;
                dTriggerLevelUnit.Text = newTargetInfo.Unit;
                // When EnableProperInfo is false, the input keeps its previous min, max and value.
                if (newTargetInfo.EnableProperInfo)
                {
                    dTriggerLevelValue.MaxValue = newTargetInfo.MaxValue;
                    dTriggerLevelValue.MinValue = newTargetInfo.MinValue;
                    dTriggerLevelValue.Value    = newTargetInfo.DefaultValue;
                }
                // The unknown flag follows the input's error state under the new settings; a flip
                // raises Changed, so the level is refreshed and TriggerLevelChanged fires.
                this.propTriggerLevel.IsUnknown = dTriggerLevelValue.IsError;
            }
            // Runs even for a null target so the field and range are cleared.
            updateTriggerLevelControl();
            updateTriggerLevelRangeLabel();
        }

        /// <summary>
        /// コントロールのロード時に呼ばれる
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The order below matters: labels are created first because every later step indexes
            // readOnlyControls.
            base.OnLoad(e);

            // 読み取り専用コントロールを生成
            createReadOnlyControls();

            // トリガスロープコンボボックスにカスタム描画を設定
            dTriggerSlopeSelector.DrawMode = DrawMode.OwnerDrawFixed;
            // With OwnerDrawFixed, the DrawItem handler is the only painter of slope items, so it
            // must draw background, icon, text and focus itself.
            dTriggerSlopeSelector.DrawItem += dTriggerSlopeSelector_DrawItem;

            // コントロールの値変化のハンドラを登録
            handleControlChanged();

            // トリガ位置の読み取り専用コントロールとの同期処理を別途実施
            dTriggerPositionValue.TextChanged += (s, arg) =>
            {
                // The position label follows the input's text here, because
                // updateTriggerPositionControl writes only to the input and never to the label.
                this.readOnlyControls[this.dTriggerPositionValue].Text = this.dTriggerPositionValue.Text;
            };

            // 連続AUTOモード読み取り専用コントロールの反映
            readOnlyControls[dContinuousAutoMode].Text = (dContinuousAutoMode.Checked ? Properties.Resources.TriggerAutoCyclicOn : Properties.Resources.TriggerAutoCyclicOff);

            // データバインディングの設定
            dTriggerModeSelector.DisplayMember = CommonUtil.GetPropertyName((TriggerModeItem item) => item.Display);
            // DisplayMember selects the text shown and ValueMember the object returned by
            // SelectedValue, which the change handlers cast to the enum types.
            dTriggerModeSelector.ValueMember = CommonUtil.GetPropertyName((TriggerModeItem item) => item.Value);
            dTriggerModeSelector.DataSource = propTriggerModeItems;

            dTriggerChSelector.DisplayMember = CommonUtil.GetPropertyName((TriggerChItem item) => item.Display);
            dTriggerChSelector.ValueMember = CommonUtil.GetPropertyName((TriggerChItem item) => item.Value);
            dTriggerChSelector.DataSource = propTriggerChItems;

            dTriggerSlopeSelector.DisplayMember = CommonUtil.GetPropertyName((TriggerSlopeItem item) => item.Display);
            dTriggerSlopeSelector.ValueMember = CommonUtil.GetPropertyName((TriggerSlopeItem item) => item.Value);
            dTriggerSlopeSelector.DataSource = propTriggerSlopeItems;

            // 設定値の反映
            updateComboBoxControl(dTriggerModeSelector, propTriggerMode);
            // Stored values are applied now, since any set before load skipped the control
            // refresh.
            updateComboBoxControl(dTriggerChSelector, propTriggerCh);
            updateComboBoxControl(dTriggerSlopeSelector, propTriggerSlope);
            // A null position clears the field and hides its unit and range.
            updateTriggerPositionControl();
            updateTriggerLevelControl();
            // Filled only if SetTriggerTargetInfo has already supplied target info.
            updateTriggerLevelRangeLabel();

            // トリガ詳細の状態を更新
            updateTriggerDetailControlsState();

            // 編集モードに応じたコントロールの表示・非表示状態を反映
            showControlsByEditMode();
        }

        /// <summary>
        /// 読み取り専用コントロールを生成する
        /// </summary>
        private void createReadOnlyControls()
        {
            // コントロールをまとめるディクショナリを生成
            readOnlyControls = new Dictionary<Control, Label>();

            // コントロールを登録
            readOnlyControls.Add(dTriggerModeSelector, new Label());
            readOnlyControls.Add(dTriggerChSelector, new Label());
            // The slope label is an ImageBeforeTextLabel, so it can show the selected item's icon
            // next to its text.
            readOnlyControls.Add(dTriggerSlopeSelector, new ImageBeforeTextLabel());
            readOnlyControls.Add(dTriggerPositionValue, new Label());
            readOnlyControls.Add(dTriggerLevelValue, new Label());
            // The continuous AUTO label gets resource On/Off text, not the check box caption.
            readOnlyControls.Add(dContinuousAutoMode, new Label());

            // コントロール群の初期化処理
            foreach (var pair in readOnlyControls)
            {
                Control control = pair.Key;
                Label label = pair.Value;

                // Labels start hidden; showControlsByEditMode decides which of each input/label
                // pair is visible.
                label.Visible = false;
                label.AutoSize = false;
                // Location, size and anchor are copied once at creation, so the label covers the
                // input's spot and resizes with it through the shared anchor.
                label.Location = control.Location;
                label.Size = control.Size;
                label.Anchor = control.Anchor;
                label.TextAlign = ContentAlignment.MiddleLeft;

                // Added to this control, so the label is laid out alongside the input it replaces.
                Controls.Add(label);
            }
        }

        /// <summary>
        /// 読み取り専用コントロールを更新する
        /// </summary>
        private void refreshReadOnlyControls()
        {
            // Copies each input's current Text into its label, then redoes the slope label so its
            // icon matches the selection.
            foreach (Control control in readOnlyControls.Keys)
            {
                readOnlyControls[control].Text = control.Text;
            }

            // 特殊処理
            refreshReadOnlyTriggerSlope();
        }

        /// <summary>
        /// 読み取り専用コントロール（トリガスロープ用）を更新する
        /// </summary>
        private void refreshReadOnlyTriggerSlope()
        {
            // Text first, then the icon depends on the state: an error shows text only.
            readOnlyControls[dTriggerSlopeSelector].Text = dTriggerSlopeSelector.Text;
            if (dTriggerSlopeSelector.IsError)
            {
                readOnlyControls[dTriggerSlopeSelector].Image = null;
            }
            else
            {
                TriggerSlopeItem item = dTriggerSlopeSelector.SelectedItem as TriggerSlopeItem;
                // No selected item, or one that is not a TriggerSlopeItem, clears the icon.
                if (item == null) { readOnlyControls[dTriggerSlopeSelector].Image = null; }
                else { readOnlyControls[dTriggerSlopeSelector].Image = item.Image; }
            }
        }

        /// <summary>
        /// 編集モードに応じてコントロールの表示・非表示状態を反映する
        /// </summary>
        private void showControlsByEditMode()
        {
            // Each input/label pair shows at most one side; which one depends on propEditMode.
            foreach (var pair in readOnlyControls)
            {
                Control control = pair.Key;
                Label label = pair.Value;
                if (control == dContinuousAutoMode)
                {
                    // The continuous AUTO pair is shown only when the trigger mode value is Auto.
                    // For example, with mode Normal both the check box and its label are hidden,
                    // whatever the edit mode.
                    bool needDispContinuousAutoMode =
                           (propTriggerMode.Body != null)
                        && (propTriggerMode.Body.Value == SS06000.TriggerMode.Auto);

                    control.Visible = (needDispContinuousAutoMode && propEditMode);
                    label.Visible = (needDispContinuousAutoMode && (! propEditMode));
                }
                else
                {
                    // Every other input is visible in edit mode and its label otherwise.
                    control.Visible = propEditMode;
                    label.Visible = (! propEditMode);
                }
            }
        }

        /// <summary>
        /// 各コントロールの値変化のハンドラを登録する
        /// </summary>
        private void handleControlChanged()
        {
            // トリガモード
            dTriggerModeSelector.SelectedIndexChanged +=
                (s, e) =>
                {
                    // The unknown flag is written before the value, and the value is left
                    // untouched while unknown, so the last valid mode is kept.
                    IsTriggerModeUnknown = dTriggerModeSelector.IsError;
                    if (! IsTriggerModeUnknown)
                    {
                        // A user pick sets Body, whose Changed writes the same SelectedValue back;
                        // Body's equality check ends that round trip.
                        TriggerMode = (TriggerMode?)dTriggerModeSelector.SelectedValue;
                    }
                };

            // トリガCH
            dTriggerChSelector.SelectedValueChanged +=
                (s, e) =>
                {
                    // Channel listens to SelectedValueChanged rather than SelectedIndexChanged,
                    // but follows the same unknown-then-value order.
                    IsTriggerChUnknown = dTriggerChSelector.IsError;
                    if (! IsTriggerChUnknown)
                    {
                        TriggerCh = (Channel?)dTriggerChSelector.SelectedValue;
                    }
                };

            // トリガスロープ
            dTriggerSlopeSelector.SelectedIndexChanged +=
                (s, e) =>
                {
                    // Slope treats "no selected value" as unknown, rather than reading the combo's
                    // error flag.
                    IsTriggerSlopeUnknown = (dTriggerSlopeSelector.SelectedValue == null);
                    if (! IsTriggerSlopeUnknown)
                    {
                        TriggerSlope = (TriggerSlope?)dTriggerSlopeSelector.SelectedValue;
                    }
                };

            // トリガ位置
            dTriggerPositionValue.ValueChanged +=
                (s, e) =>
                {
                    // An error in the position input marks it unknown and keeps the previous
                    // position.
                    IsTriggerPositionUnknown = dTriggerPositionValue.IsError;
                    if (! IsTriggerPositionUnknown)
                    {
                        // The input's value is cast to int before it is stored.
                        TriggerPosition = (int)dTriggerPositionValue.Value;
                    }
                };

            // トリガレベル
            dTriggerLevelValue.ValueChanged +=
                (s, e) =>
                {
                    // The level follows the same pattern: an error marks it unknown and keeps the
                    // old value.
                    IsTriggerLevelUnknown = dTriggerLevelValue.IsError;
                    if (! IsTriggerLevelUnknown)
                    {
                        TriggerLevel = dTriggerLevelValue.Value;
                    }
                };
            // The range text depends on the decimal or hex display type, so a display switch
            // redraws it.
            dTriggerLevelValue.DisplayChanged +=
                (s, e) =>
                {
                    updateTriggerLevelRangeLabel();
                };
        }

        /// <summary>
        /// コンボボックスコントロールの表示を更新する
        /// </summary>
        private void updateComboBoxControl<T>(ExtUnknownDropDownList comboCtrl, UnknowableValue<T> sourceValue)
            where T : struct
        {
            // Unknown puts the combo into its error state; a null Body leaves the current
            // selection as it is.
            if (sourceValue.IsUnknown)
            {
                comboCtrl.IsError = true;
            }
            else
            {
                if (sourceValue.Body != null)
                {
                    // Matched against each item's Value through ValueMember.
                    comboCtrl.SelectedValue = sourceValue.Body.Value;
                }
            }
            // The label copies the combo text in every case, including the error text.
            readOnlyControls[comboCtrl].Text = comboCtrl.Text;
        }

        /// <summary>
        /// トリガ位置コントロールを更新する
        /// </summary>
        private void updateTriggerPositionControl()
        {
            // Unit and range stay visible for unknown and valid values and are hidden only when
            // there is no value.
            bool needDetailUnitRange = true;
            if (this.propTriggerPosition.IsUnknown)
            {
                // Unknown shows the input's error state; the stored position is not written.
                dTriggerPositionValue.IsError = true;
            }
            else if (propTriggerPosition.Body != null)
            {
                dTriggerPositionValue.Value = propTriggerPosition.Body.Value;
                // 値が変わらず欄が空のままなら数値を文字で入れる（読み取り専用ラベルは TextChanged で追従する）
                if (dTriggerPositionValue.Text == string.Empty)
                {
                    dTriggerPositionValue.Text = propTriggerPosition.Body.Value.ToString();
                }
            }
            else
            {
                // Clearing the text also clears the label through the TextChanged sync set up in
                // OnLoad.
                this.dTriggerPositionValue.Text = string.Empty;
                needDetailUnitRange = false;
            }
            dTriggerPositionUnit.Visible = needDetailUnitRange;
            dTriggerPositionRange.Visible = needDetailUnitRange;
        }

        /// <summary>
        /// トリガレベルコントロールを更新する
        /// </summary>
        private void updateTriggerLevelControl()
        {
            // needRange is false only in the "no value or no target" case, and then the label is
            // emptied.
            bool needRange = true;
            string readOnlyTxt = string.Empty;
            if (propTriggerLevel.IsUnknown)
            {
                dTriggerLevelValue.IsError = true;
                // The label shows this literal text while the input shows its error state.
                readOnlyTxt = "(Unknown)";
            }
            else if ((propTriggerLevel.Body != null)
                     && (targetInfo != null))
            {
                // Written only when target info exists, so the input already has its format and
                // range.
                dTriggerLevelValue.Value = propTriggerLevel.Body.Value;
                
                // Formats with the input's decimal places and the current culture; for example,
                // value 1.5 with DecimalPlaces 2 gives "F2", which yields "1.50".
                readOnlyTxt = dTriggerLevelValue.Value.ToString("F" + dTriggerLevelValue.DecimalPlaces);
            }
            else
            {
                // Reached when the level is null or no target info is set.
                dTriggerLevelValue.Text = string.Empty;
                needRange = false;
            }
            readOnlyControls[dTriggerLevelValue].Text = (needRange ? readOnlyTxt : string.Empty);
        }

        /// <summary>
        /// トリガ詳細コントロールの状態を更新する
        /// </summary>
        private void updateTriggerDetailControlsState()
        {
            // Detail inputs are enabled only when the mode is known, non-null and not Auto. For
            // example, with mode Auto, channel, slope, position and level are all disabled.
            bool needEnable = true;
            if ( (propTriggerMode.IsUnknown)
              || (propTriggerMode.Body == null)
              || (propTriggerMode.Body.Value == SS06000.TriggerMode.Auto) )
            {
                needEnable = false;
            }

            // The level also needs a known analog channel; with a non-analog channel it stays
            // disabled even in a non-Auto mode.
            bool enableTriggerLevel = false;
            if ( (! propTriggerCh.IsUnknown)
              && (propTriggerCh.Body != null)
              && (propTriggerCh.Body.Value.IsAnalogChannel()) )
            {
                enableTriggerLevel = true;
            }

            dTriggerChSelector.Enabled = needEnable;
            dTriggerSlopeSelector.Enabled = needEnable;
            dTriggerPositionValue.Enabled = needEnable;
            dTriggerLevelValue.Enabled = needEnable && enableTriggerLevel;
            // The level's unit and range labels are shown exactly when the level input is enabled.
            dTriggerLevelUnit.Visible = dTriggerLevelValue.Enabled;
            dTriggerLevelRange.Visible = dTriggerLevelValue.Enabled;
            // The decimal places are zeroed while disabled and are set again only by the next
            // SetTriggerTargetInfo.
            if (! dTriggerLevelValue.Enabled) { dTriggerLevelValue.DecimalPlaces = 0; }

            // Here the continuous AUTO pair appears whenever details are disabled, which includes
            // an unknown or null mode, with the check box in edit mode and the label otherwise.
            dContinuousAutoMode.Visible = ((! needEnable) && EditMode);
            readOnlyControls[dContinuousAutoMode].Visible = ((! needEnable) && (! EditMode));
        }

        /// <summary>
        /// トリガレベル設定値レンジラベルを更新する
        /// </summary>
        private void updateTriggerLevelRangeLabel()
        {
            // No range is shown while the level is unknown or before target info is set.
            if ( (propTriggerLevel.IsUnknown)
              || (targetInfo == null) )
            {
                dTriggerLevelRange.Text = String.Empty;
            }
            else if (dTriggerLevelValue.DisplayType == ExtDecimalHexaInput.DecimalHexaType.Decimal)
            {
                // For example, MinValue -10 and MaxValue 10 give "(-10 - 10)".
                dTriggerLevelRange.Text = String.Format("({0} - {1})", dTriggerLevelValue.MinValue, dTriggerLevelValue.MaxValue);
            }
            else
            {
                // The hex display uses the input's hex min and max strings in the same "(min -
                // max)" form.
                dTriggerLevelRange.Text = String.Format("({0} - {1})", dTriggerLevelValue.MinValueHex, dTriggerLevelValue.MaxValueHex);
            }
        }

        /// <summary>
        /// トリガスロープコンボボックスのカスタム描画
        /// </summary>
        private void dTriggerSlopeSelector_DrawItem(object sender, DrawItemEventArgs e)
        {
            ExtUnknownDropDownList comboBox = (ExtUnknownDropDownList)sender;
            // The background is painted only for enabled items, so a disabled combo keeps its own
            // look.
            if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled)
            {
                e.DrawBackground();
            }

            // エラー時は通常の文字列表示
            if ((comboBox.IsError) && ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit))
            {
                // In the error state, the edit area shows the combo's text plainly, with no icon;
                // dropdown list items still take the icon branch below.
                using (Brush foreBrush = new SolidBrush(e.ForeColor))
                {
                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.Alignment = StringAlignment.Near;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.Trimming = StringTrimming.None;
                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                        e.Graphics.DrawString(comboBox.Text, e.Font, foreBrush, e.Bounds, stringFormat);
                    }
                }
            }

            // 正常時はアイコンと文字列表示
            else
            {
                // An index of -1 means there is no item to paint, so drawing stops before the
                // focus rectangle.
                if (e.Index < 0) { return; }

                TriggerSlopeItem item = (TriggerSlopeItem)(comboBox.Items[e.Index]);

                // アイコンの描画（アイコンは正方形に表示）
                if (item.Image != null)
                {
                    // The icon box is a square whose side is the item height; each image axis is
                    // clamped to it separately and then centered. For example, bounds 100x16 at
                    // (0,0) and a 24x12 image give a box of 16x16, an image rect of 16x12, X 0 and
                    // Y 2.
                    Rectangle imageDrawRect = e.Bounds;
                    imageDrawRect.Width = imageDrawRect.Height;
                    Rectangle imageRect = new Rectangle();
                    imageRect.Width = item.Image.Size.Width;
                    imageRect.Height = item.Image.Size.Height;

                    if (imageDrawRect.Width < imageRect.Width)
                    {
                        imageRect.Width = imageDrawRect.Width;
                    }

                    if (imageDrawRect.Height < imageRect.Height)
                    {
                        imageRect.Height = imageDrawRect.Height;
                    }

                    imageRect.X = imageDrawRect.X + (imageDrawRect.Width - imageRect.Width) / 2;
                    imageRect.Y = imageDrawRect.Y + (imageDrawRect.Height - imageRect.Height) / 2;

                    e.Graphics.DrawImage(item.Image, imageRect);
                }

                // 文字列表示
                if (item.Display != null)
                {
                    using (Brush foreBrush = new SolidBrush(e.ForeColor))
                    {
                        // アイコン分右にずらして書く
                        int iconWidth = e.Bounds.Height;
                        // The text always starts one item height to the right, whether or not an
                        // icon exists, so text lines up across items.
                        Rectangle textDrawRect = e.Bounds;
                        textDrawRect.X += iconWidth;
                        textDrawRect.Width -= iconWidth;

                        // Nothing is drawn when the bounds are no wider than the icon box.
                        if (0 < textDrawRect.Width)
                        {
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.Alignment = StringAlignment.Near;
                            stringFormat.LineAlignment = StringAlignment.Center;
                            // Uses the control's Font rather than the event's font.
                            e.Graphics.DrawString(item.Display, this.Font, foreBrush, textDrawRect, stringFormat);
                        }
                    }
                }
            }
            // Drawn after the content so the focus outline sits on top.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// トリガモードを更新する
        /// </summary>
        private void updateTriggerMode()
        {
            // Before load, only the event is raised; OnLoad applies the value later.
            if (readOnlyControls != null)
            {
                updateComboBoxControl(dTriggerModeSelector, propTriggerMode);
                // A mode change can enable or disable every detail input.
                updateTriggerDetailControlsState();
            }
            raiseTriggerModeChanged();
        }

        /// <summary>
        /// トリガCHを更新する
        /// </summary>
        private void updateTriggerCh()
        {
            if (readOnlyControls != null)
            {
                updateComboBoxControl(dTriggerChSelector, propTriggerCh);
                // A channel change decides whether the level input is enabled.
                updateTriggerDetailControlsState();
            }
            raiseTriggerChChanged();
        }

        /// <summary>
        /// トリガスロープを更新する
        /// </summary>
        private void updateTriggerSlope()
        {
            if (readOnlyControls != null)
            {
                updateComboBoxControl(dTriggerSlopeSelector, propTriggerSlope);
                // Needed because updateComboBoxControl sets only the slope label's text, not its
                // icon.
                refreshReadOnlyTriggerSlope();
            }
            raiseTriggerSlopeChanged();
        }

        /// <summary>
        /// トリガ位置を更新する
        /// </summary>
        private void updateTriggerPosition()
        {
            // Runs without a load check: it writes only to the position input, and its label
            // follows through the TextChanged handler once OnLoad has attached it.
            updateTriggerPositionControl();
            raiseTriggerPositionChanged();
        }

        /// <summary>
        /// トリガレベルを更新する
        /// </summary>
        private void updateTriggerLevel()
        {
            // Before load, the level input is not refreshed; OnLoad applies the stored level.
            if (readOnlyControls != null) { updateTriggerLevelControl(); }
            raiseTriggerLevelChanged();
        }

        /// <summary>
        /// 連続AUTOモードを更新する
        /// </summary>
        private void updateContinuousAutoMode()
        {
            if (readOnlyControls != null)
            {
                // Keeps the label's On/Off text in step with the check box.
                readOnlyControls[dContinuousAutoMode].Text = (dContinuousAutoMode.Checked ? Properties.Resources.TriggerAutoCyclicOn : Properties.Resources.TriggerAutoCyclicOff);
            }
            raiseContinuousAutoModeChanged();
        }

        #endregion


        // 各種通知
        //-------------------------------------------------------------------------
        #region 各種通知

        /// <summary>
        /// 編集モードの変更を通知
        /// </summary>
        private void raiseEditModeChanged()
        {
            // The delegate is null when nothing is subscribed, hence the check before invoking.
            if (this.EditModeChanged != null)
                this.EditModeChanged(this, new EventArgs());
        }

        /// <summary>
        /// トリガモードの変更を通知
        /// </summary>
        private void raiseTriggerModeChanged()
        {
            if (this.TriggerModeChanged != null)
                this.TriggerModeChanged(this, new EventArgs());
        }
            
        /// <summary>
        /// トリガCHの変更を通知
        /// </summary>
        private void raiseTriggerChChanged()
        {
            if (this.TriggerChChanged != null)
                this.TriggerChChanged(this, new EventArgs());
        }
            
        /// <summary>
        /// トリガスロープの変更を通知
        /// </summary>
        private void raiseTriggerSlopeChanged()
        {
            if (this.TriggerSlopeChanged != null)
                this.TriggerSlopeChanged(this, new EventArgs());
        }
            
        /// <summary>
        /// トリガ位置の変更を通知
        /// </summary>
        private void raiseTriggerPositionChanged()
        {
            if (this.TriggerPositionChanged != null)
                this.TriggerPositionChanged(this, new EventArgs());
        }
            
        /// <summary>
        /// トリガレベルの変更を通知
        /// </summary>
        private void raiseTriggerLevelChanged()
        {
            if (this.TriggerLevelChanged != null)
                this.TriggerLevelChanged(this, new EventArgs());
        }

        /// <summary>
        /// 連続AUTOモードの変更を通知
        /// </summary>
        private void raiseContinuousAutoModeChanged()
        {
            if (this.ContinuousAutoModeChanged != null)
                this.ContinuousAutoModeChanged(this, new EventArgs());
        }

        #endregion

        
        // 内部クラス
        //-------------------------------------------------------------------------
        #region 内部クラス

        /// <summary>
        /// 変更通知機能を持つ設定値を表す
        /// </summary>
        private class UnknowableValue<T> where T : struct
        {
            /// <summary>
            /// 値の変更を通知するイベント
            /// </summary>
            public event EventHandler Changed;

            /// <summary>
            /// 設定値が無効であるかを取得・設定する
            /// </summary>
            public bool IsUnknown
            {
                // The flag and the value are independent: a value can be kept while the setting is
                // marked unknown.
                get { return this.propIsUnknown; }
                set
                {
                    // Raises Changed only on a real flip, which stops the feedback loops between
                    // controls and holders.
                    if (this.propIsUnknown != value)
                    {
                        this.propIsUnknown = value;
                        raiseChanged();
                    }
                }
            }
            /// <summary>
            /// Starts as "not unknown", so a new setting is simply empty.
            /// </summary>
            private bool propIsUnknown = false;

            /// <summary>
            /// 設定値を取得・設定する
            /// </summary>
            public T? Body
            {
                get { return this.propBody; }
                set
                {
                    // Nullable equality treats null and null as equal, and null and a value as
                    // different, so clearing a set value raises Changed once.
                    if (this.propBody.Equals(value) == false)
                    {
                        this.propBody = value;
                        raiseChanged();
                    }
                }
            }
            /// <summary>
            /// Starts null, meaning no value has been set.
            /// </summary>
            private T? propBody = null;

            /// <summary>
            /// 値の変更を通知
            /// </summary>
            private void raiseChanged()
            {
                // Raised for both flag and value changes; subscribers re-read both.
                if (this.Changed != null)
                    this.Changed(this, new EventArgs());
            }
        }
        #endregion


        // メンバ定義
        //-------------------------------------------------------------------------
        #region メンバ定義

        /// <summary>
        /// トリガ対象パラメータ情報
        /// </summary>
        private TriggerParamInfo targetInfo = null;

        /// <summary>
        /// トリガモード選択項目コレクションの元
        /// </summary>
        private TriggerModeItem[] propTriggerModeItems = null;

        /// <summary>
        /// トリガCH選択項目コレクションの元
        /// </summary>
        private TriggerChItem[] propTriggerChItems = null;

        /// <summary>
        /// トリガスロープ選択項目コレクションの元
        /// </summary>
        private TriggerSlopeItem[] propTriggerSlopeItems = null;

        /// <summary>
        /// 編集モード
        /// </summary>
        private bool propEditMode = false;

        /// <summary>
        /// トリガモード設定項目：有効設定値
        /// </summary>
        private UnknowableValue<TriggerMode> propTriggerMode;

        /// <summary>
        /// トリガCH設定項目：有効設定値
        /// </summary>
        private UnknowableValue<Channel> propTriggerCh;

        /// <summary>
        /// トリガスロープ設定項目：有効設定値
        /// </summary>
        private UnknowableValue<TriggerSlope> propTriggerSlope;

        /// <summary>
        /// トリガ位置設定項目：有効設定値
        /// </summary>
        private UnknowableValue<int> propTriggerPosition;

        /// <summary>
        /// トリガレベル設定項目：有効設定値
        /// </summary>
        private UnknowableValue<decimal> propTriggerLevel;

        // 読み取り専用コントロール管理用
        //-------------------------------------------------------------------------
        #region 読み取り専用コントロール管理用

        /// <summary>
        /// 読み取り専用コントロールを管理するディクショナリ
        /// </summary>
        private Dictionary<Control, Label> readOnlyControls;

        #endregion

        #endregion
    }
}
