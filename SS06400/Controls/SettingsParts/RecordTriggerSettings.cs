/*
 * Shows four trigger settings (channel, slope, position and level) either as editable inputs or as
 * read-only labels, depending on EditMode. Each value is held in an UnknowableValue, which pairs
 * an "unknown" flag with a nullable body and raises Changed only when one of them really changes.
 * Setting a property updates its wrapper, whose Changed handler refreshes the matching control and
 * then raises the public event; user edits go the other way, from control handlers into the same
 * properties. OnLoad must run before the read-only labels exist, and SetTriggerTargetInfo must be
 * called before the level value is shown at all.
 */
namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using System.Linq.Expressions;
  using CalvaVik.SetupSystem.SS00001;
  using CalvaVik.SetupSystem.SS00020;
  using CalvaVik.SetupSystem.SS06000;
  using CalvaVik.SetupSystem.SS06000.Extensions;

  /// <summary>
  /// データ記録用トリガ設定用コントロールを提供する。
  /// </summary>
  public partial class RecordTriggerSettings : UserControl {
    /// <summary>
    /// Maps each input control to the label that replaces it when EditMode is false. It stays null
    /// until OnLoad, which is why several methods check for null before using it.
    /// </summary>
    private Dictionary<Control, Label> readOnlyControls;
    /// <summary>
    /// Stays null until SetTriggerTargetInfo; while it is null the level input is cleared and the
    /// range label is empty.
    /// </summary>
    private TriggerParamInfo targetInfo;
    private TriggerChItem[] propTriggerChItems;
    private TriggerSlopeItem[] propTriggerSlopeItems;
    private bool propEditMode;
    private UnknowableValue<Channel> propTriggerCh;
    private UnknowableValue<TriggerSlope> propTriggerSlope;
    private UnknowableValue<int> propTriggerPosition;
    private UnknowableValue<decimal> propTriggerLevel;

    /// <summary>
    /// RecordTriggerSettingsクラスの新しいインスタンスを生成するコンストラクタ。
    /// </summary>
    public RecordTriggerSettings() {
      // Runs first, so the wrappers created below can refer to the input controls in their
      // handlers.
      InitializeComponent();

      // トリガチャネル値生成
      this.propTriggerCh = new UnknowableValue<Channel>();
      // Each wrapper's Changed handler refreshes its control and then raises the matching public
      // event, so the public events fire for changes made in code as well as by the user.
      this.propTriggerCh.Changed += (s, e) => { updateTriggerCh(); };

      // トリガスロープ値生成
      this.propTriggerSlope = new UnknowableValue<TriggerSlope>();
      this.propTriggerSlope.Changed += (s, e) => { updateTriggerSlope(); };

      // トリガ位置値生成
      this.propTriggerPosition = new UnknowableValue<int>();
      this.propTriggerPosition.Changed += (s, e) => { updateTriggerPosition(); };

      // トリガレベル値生成
      this.propTriggerLevel = new UnknowableValue<decimal>();
      this.propTriggerLevel.Changed += (s, e) => { updateTriggerLevel(); };
    }

    /// <summary>
    /// EditMode値が変更された際に発生するイベント。
    /// </summary>
    public event EventHandler EditModeChanged;
    /// <summary>
    /// トリガCH値が変更された際に発生するイベント。
    /// </summary>
    public event EventHandler TriggerChChanged;
    /// <summary>
    /// トリガスロープ値が変更された際に発生するイベント。
    /// </summary>
    public event EventHandler TriggerSlopeChanged;
    /// <summary>
    /// トリガ比較位置値が変更された際に発生するイベント。
    /// </summary>
    public event EventHandler TriggerPositionChanged;
    /// <summary>
    /// トリガレベル値が変更された際に発生するイベント。
    /// </summary>
    public event EventHandler TriggerLevelChanged;

    /// <summary>
    /// コントロール上での値の編集を行えるか否かを取得・設定する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
    [DefaultValue(false)]
    public bool EditMode {
      get { return propEditMode; }
      set {
        // The new value is stored even when it is equal, but the visibility swap and the event
        // happen only on a real change.
        bool isChanged = propEditMode != value;
        propEditMode = value;
        if (isChanged) {
          // Before OnLoad there are no read-only labels, so only the event is raised; OnLoad
          // applies the mode itself later.
          if (this.readOnlyControls != null) {
            showControlsByEditMode();
          }
          raiseEditModeChanged();
        }
      }
    }
    /// <summary>
    /// トリガCH選択項目コレクションを取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガCH選択項目コレクションを取得する")]
    [DefaultValue(null)]
    [Browsable(false)]
    public TriggerChItem[] TriggerChItems {
      get { return this.propTriggerChItems; }
      set {
        this.propTriggerChItems = value;
        // The current channel is read before rebinding, because binding the new list can change
        // the selection and write a different value into TriggerCh.
        var curCh = TriggerCh;
        dTriggerChSelector.DataSource = this.propTriggerChItems;
        // The previous channel is put back only if the new list still contains it; otherwise the
        // channel keeps whatever value the rebinding produced.
        if (curCh != null && value != null
          && value.Any(item => item.Value == curCh.Value)) {
          // Assigning an equal value raises no Changed, so this refreshes the combo box only when
          // rebinding has altered the stored channel.
          this.TriggerCh = curCh;
        }
      }
    }
    /// <summary>
    /// トリガスロープ選択項目コレクションを取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガスロープ選択項目コレクションを取得する")]
    [DefaultValue(null)]
    [Browsable(false)]
    public TriggerSlopeItem[] TriggerSlopeItems {
      get { return this.propTriggerSlopeItems; }
      set {
        this.propTriggerSlopeItems = value;
        // Read before rebinding for the same reason as in TriggerChItems: binding can overwrite
        // the stored slope.
        var prevTriggerSlope = TriggerSlope;
        dTriggerSlopeSelector.DataSource = this.propTriggerSlopeItems;
        if (prevTriggerSlope != null && value != null
          && value.Any(item => item.Value == prevTriggerSlope.Value)) {
          this.TriggerSlope = prevTriggerSlope;
        }
      }
    }
    /// <summary>
    /// トリガCH設定値が無効であるかを取得・設定する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガCH設定値が無効であるかを取得・設定する")]
    [DefaultValue(false)]
    public bool IsTriggerChUnknown {
      // The unknown flag is separate from the stored channel, so setting it to true keeps the last
      // known channel in TriggerCh.
      get { return this.propTriggerCh.IsUnknown; }
      set { this.propTriggerCh.IsUnknown = value; }
    }
    /// <summary>
    /// トリガCHを設定・取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガCHを設定・取得する")]
    [DefaultValue(null)]
    public Channel? TriggerCh {
      get { return this.propTriggerCh.Body; }
      set { this.propTriggerCh.Body = value; }
    }
    /// <summary>
    /// トリガスロープ設定値が無効であるかを取得・設定する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガスロープ設定値が無効であるかを取得・設定する")]
    [DefaultValue(false)]
    public bool IsTriggerSlopeUnknown {
      get { return this.propTriggerSlope.IsUnknown; }
      set { this.propTriggerSlope.IsUnknown = value; }
    }
    /// <summary>
    /// トリガスロープを設定・取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガスロープを設定・取得する")]
    [DefaultValue(null)]
    public TriggerSlope? TriggerSlope {
      get { return this.propTriggerSlope.Body; }
      set { this.propTriggerSlope.Body = value; }
    }
    /// <summary>
    /// トリガ位置設定値が無効であるかを取得・設定する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガ位置設定値が無効であるかを取得・設定する")]
    [DefaultValue(false)]
    public bool IsTriggerPositionUnknown {
      get { return this.propTriggerPosition.IsUnknown; }
      set { this.propTriggerPosition.IsUnknown = value; }
    }
    /// <summary>
    /// トリガ位置[%]を設定・取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガ位置[%]を設定・取得する")]
    [DefaultValue(null)]
    public int? TriggerPosition {
      get { return this.propTriggerPosition.Body; }
      set { this.propTriggerPosition.Body = value; }
    }
    /// <summary>
    /// トリガレベル設定値が無効であるかを取得・設定する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガレベル設定値が無効であるかを取得・設定する")]
    [DefaultValue(false)]
    public bool IsTriggerLevelUnknown {
      get { return this.propTriggerLevel.IsUnknown; }
      set { this.propTriggerLevel.IsUnknown = value; }
    }
    /// <summary>
    /// トリガレベルを設定・取得する。
    /// </summary>
    [Category("RecordTriggerSettings")]
    [Description("トリガレベルを設定・取得する")]
    [DefaultValue(null)]
    public decimal? TriggerLevel {
      get { return this.propTriggerLevel.Body; }
      set { this.propTriggerLevel.Body = value; }
    }
    /// <summary>
    /// トリガレベル設定対象の情報を設定する。
    /// </summary>
    /// <param name="newTargetInfo">トリガレベル設定対象の情報。</param>
    public void SetTriggerTargetInfo(TriggerParamInfo newTargetInfo) {
      // Even with a null argument, the level control and range label are refreshed below, which
      // clears both.
      this.targetInfo = newTargetInfo;
      if (newTargetInfo != null) {
        // トリガレベル情報
        this.dTriggerLevelValue.DecimalPlaces = newTargetInfo.DecimalPlace;
        this.dTriggerLevelValue.DataType = newTargetInfo.DataType;
        this.dTriggerLevelUnit.Text = newTargetInfo.Unit;
        // Range and default value are copied only when EnableProperInfo is set; otherwise the
        // control keeps its earlier limits.
        if (newTargetInfo.EnableProperInfo) {
          // データ符号情報が有効な場合は追加情報を更新
          this.dTriggerLevelValue.MaxValue = newTargetInfo.MaxValue;
          this.dTriggerLevelValue.MinValue = newTargetInfo.MinValue;
          this.dTriggerLevelValue.Value = newTargetInfo.DefaultValue;
        }
        this.targetInfo = newTargetInfo;
        // The level's unknown flag follows the input's error state after the new limits are
        // applied. If the flag changes, updateTriggerLevel runs and TriggerLevelChanged is raised.
        this.propTriggerLevel.IsUnknown = this.dTriggerLevelValue.IsError;
      }
      this.updateTriggerLevelControl();
      this.updateTriggerLevelRangeLabel();
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      // リードオンリー用コントロールを生成
      createReadOnlyControls();

      // - トリガスロープComboBoxの描画方法（開始）
      this.dTriggerSlopeSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      // The slope list draws its own items, so each entry can show an image before its text.
      this.dTriggerSlopeSelector.DrawItem +=
        new System.Windows.Forms.DrawItemEventHandler(dTriggerSlopeSelector_DrawItem);
      // - トリガスロープComboBoxの描画方法（終了）

      // コントロール値変更時のハンドリング
      handleControlChanged();

      // トリガ比較位置は値即時反映
      this.dTriggerPositionValue.TextChanged += (s, arg) => {
        // This keeps the read-only position label equal to the text as it is typed, not only after
        // ValueChanged.
        this.readOnlyControls[this.dTriggerPositionValue].Text = this.dTriggerPositionValue.Text;
      };

      // 各項目ComboBox初期化（リスト内容）
      this.dTriggerChSelector.DisplayMember = CommonUtil.GetPropertyName<TriggerChItem>(item => item.Display);
      this.dTriggerChSelector.ValueMember = CommonUtil.GetPropertyName<TriggerChItem>(item => item.Value);
      this.dTriggerChSelector.DataSource = this.propTriggerChItems;

      this.dTriggerSlopeSelector.DisplayMember = CommonUtil.GetPropertyName<TriggerSlopeItem>(item => item.Display);
      this.dTriggerSlopeSelector.ValueMember = CommonUtil.GetPropertyName<TriggerSlopeItem>(item => item.Value);
      this.dTriggerSlopeSelector.DataSource = this.propTriggerSlopeItems;

      // 各項目ComboBox初期化（リストの項目選択）
      updateComboBoxControl(this.dTriggerChSelector, this.propTriggerCh);
      updateComboBoxControl(this.dTriggerSlopeSelector, this.propTriggerSlope);

      // トリガ位置コントロール更新
      updateTriggerPositionControl();

      // トリガレベルコントロール更新
      updateTriggerLevelControl();
      // トリガレベルの範囲[最小値 - 最大値]初期化
      updateTriggerLevelRangeLabel();

      // その他コントロールの表示状態を更新
      updateTriggerDetailControlsState();

      // 編集可能／不可状態でのコントロール表示
      showControlsByEditMode();
    }

    private void createReadOnlyControls() {
      // リードオンリー時にのみ表示するコントロール
      this.readOnlyControls = new Dictionary<Control, Label>();
      this.readOnlyControls.Add(this.dTriggerChSelector, new Label());
      // The slope gets an ImageBeforeTextLabel, so the read-only view can show the slope image
      // next to its text.
      this.readOnlyControls.Add(this.dTriggerSlopeSelector, new ImageBeforeTextLabel());
      this.readOnlyControls.Add(this.dTriggerPositionValue, new Label());
      this.readOnlyControls.Add(this.dTriggerLevelValue, new Label());

      foreach (var pair in this.readOnlyControls) {
        Control ctrl = pair.Key;
        Label lbl = pair.Value;
        lbl.Visible = false;
        // サイズ自動調整を行わない
        lbl.AutoSize = false;
        // 配置を他コントロールと合わせる
        lbl.Location = ctrl.Location;
        lbl.Size = ctrl.Size;
        lbl.Anchor = ctrl.Anchor;
        // LabelのデフォルトはTopLeftなので、入力コントロールに合わせて左中揃え
        lbl.TextAlign = ContentAlignment.MiddleLeft;
        this.Controls.Add(lbl);
      }
    }
    private void refreshReadOnlyControls() {
      foreach (Control c in this.readOnlyControls.Keys) {
        this.readOnlyControls[c].Text = c.Text;
      }
      refreshReadOnlyTriggerSlope();
    }
    private void refreshReadOnlyTriggerSlope() {
      // Needed because updateTriggerSlope can run from a property change before OnLoad has created
      // the labels.
      if (this.readOnlyControls == null) {
        return;
      }
      this.readOnlyControls[this.dTriggerSlopeSelector].Text = this.dTriggerSlopeSelector.Text;
      // No image is shown when the slope is in error or the selection is not a TriggerSlopeItem,
      // for example when nothing is selected.
      if (this.dTriggerSlopeSelector.IsError) {
        this.readOnlyControls[this.dTriggerSlopeSelector].Image = null;
      } else {
        TriggerSlopeItem item = this.dTriggerSlopeSelector.SelectedItem as TriggerSlopeItem;
        if (item == null) {
          this.readOnlyControls[this.dTriggerSlopeSelector].Image = null;
        } else {
          this.readOnlyControls[this.dTriggerSlopeSelector].Image = item.Image;
        }
      }
    }
    private void showControlsByEditMode() {
      foreach (var pair in this.readOnlyControls) {
        Control ctrl = pair.Key;
        Label lbl = pair.Value;
        // Exactly one of each pair is visible: the input in edit mode, the label otherwise.
        ctrl.Visible = this.propEditMode;
        lbl.Visible = !this.propEditMode;
      }
    }
    private void handleControlChanged() {
      // 各項目ComboBox変更イベント（画像付きComboBoxを除く）
      this.dTriggerChSelector.SelectedValueChanged += (s, e) => {
        // The unknown flag is set before the value, and the value is written only when known, so
        // an error selection keeps the last known channel in TriggerCh.
        IsTriggerChUnknown = this.dTriggerChSelector.IsError;
        if (!IsTriggerChUnknown) {
          TriggerCh = (Channel?)this.dTriggerChSelector.SelectedValue;
        }
      };
      this.dTriggerSlopeSelector.SelectedIndexChanged += (s, e) => {
        // Unlike the channel, the slope counts as unknown when there is no selected value, not
        // from the control's error flag.
        IsTriggerSlopeUnknown = this.dTriggerSlopeSelector.SelectedValue == null;
        if (!IsTriggerSlopeUnknown) {
          TriggerSlope = (TriggerSlope?)this.dTriggerSlopeSelector.SelectedValue;
        }
      };

      this.dTriggerPositionValue.ValueChanged += (s, e) => {
        IsTriggerPositionUnknown = this.dTriggerPositionValue.IsError;
        if (!IsTriggerPositionUnknown) {
          TriggerPosition = (int?)this.dTriggerPositionValue.Value;
        }
      };

      this.dTriggerLevelValue.ValueChanged += (s, e) => {
        IsTriggerLevelUnknown = this.dTriggerLevelValue.IsError;
        if (!IsTriggerLevelUnknown) {
          TriggerLevel = this.dTriggerLevelValue.Value;
        }
      };

      // The range label is rebuilt when the input switches between decimal and hex display,
      // because each mode shows different limit text.
      this.dTriggerLevelValue.DisplayChanged += (s, e) => {
        updateTriggerLevelRangeLabel();
      };
    }

    private void updateComboBoxControl<T>(ExtUnknownDropDownList comboCtrl, UnknowableValue<T> sourceValue)
      where T: struct {
      // An unknown value marks the list as an error. A known but null body leaves the current
      // selection unchanged.
      if (sourceValue.IsUnknown) {
        comboCtrl.IsError = true;
      } else {
        if (sourceValue.Body != null) {
          comboCtrl.SelectedValue = sourceValue.Body.Value;
        }
      }
      // Called before OnLoad by property setters, so the read-only label is updated only once it
      // exists.
      if (this.readOnlyControls != null) {
        this.readOnlyControls[comboCtrl].Text = comboCtrl.Text;
      }
    }
    private void updateTriggerPositionControl() {
      bool hasValue = true;
      // An unknown position keeps the unit and range labels visible; they are hidden only when the
      // position is known but empty.
      if (this.propTriggerPosition.IsUnknown) {
        this.dTriggerPositionValue.IsError = true;
      } else {
        if (this.propTriggerPosition.Body != null) {
          this.dTriggerPositionValue.Value = this.propTriggerPosition.Body.Value;
          // The text is rebuilt from Value so the box shows the value that was actually assigned.
          this.dTriggerPositionValue.Text = this.dTriggerPositionValue.Value.ToString();
        } else {
          this.dTriggerPositionValue.Text = string.Empty;
          hasValue = false;
        }
      }
      this.dTriggerPositionUnit.Visible = hasValue;
      this.dTriggerPositionRange.Visible = hasValue;
    }
    private void updateTriggerLevelControl() {
      bool hasValue = true;
      if (this.propTriggerLevel.IsUnknown) {
        this.dTriggerLevelValue.IsError = true;
      } else {
        // The level is shown only when there is both a value and target info, so the decimal
        // places and limits have already been applied.
        if (this.propTriggerLevel.Body !=null && this.targetInfo != null) {
          this.dTriggerLevelValue.Value = this.propTriggerLevel.Body.Value;
        } else {
          this.dTriggerLevelValue.Text = string.Empty;
          hasValue = false;
        }
      }
      string valueInfo = string.Empty;
      if (hasValue) {
        // The read-only text uses the input's decimal places, so 1.5 with DecimalPlaces 2 becomes
        // "1.50". When the level is unknown, the input's current Value is formatted.
        valueInfo = this.dTriggerLevelValue.Value.ToString("F" + this.dTriggerLevelValue.DecimalPlaces);
      }
      if (this.readOnlyControls != null) {
        this.readOnlyControls[this.dTriggerLevelValue].Text = valueInfo;
      }
    }
    private void updateTriggerDetailControlsState() {
      bool isEnabled = true;
      bool isAnalog = false;
      // An unknown or empty channel counts as non-analog, which disables the level input.
      if (!this.propTriggerCh.IsUnknown && this.propTriggerCh.Body != null) {
        if (this.propTriggerCh.Body.Value.IsAnalogChannel()) {
          isAnalog = true;
        }
      }

      this.dTriggerChSelector.Enabled = isEnabled;
      this.dTriggerSlopeSelector.Enabled = isEnabled;
      this.dTriggerPositionValue.Enabled = isEnabled;
      this.dTriggerLevelValue.Enabled = isEnabled && isAnalog;
      // The unit and range labels follow the level input's Enabled state, so they disappear
      // together with the input for non-analog channels.
      this.dTriggerLevelUnit.Visible = this.dTriggerLevelValue.Enabled;
      this.dTriggerLevelRange.Visible = this.dTriggerLevelValue.Enabled;
      if (!this.dTriggerLevelValue.Enabled) {
        // Resets the decimal places of a disabled level input; SetTriggerTargetInfo is what sets
        // them again.
        this.dTriggerLevelValue.DecimalPlaces = 0;
      }
    }
    private void updateTriggerLevelRangeLabel() {
      // Empty when the level is unknown or no target info is set, because the input's limits do
      // not yet describe a real target.
      if (this.propTriggerLevel.IsUnknown || this.targetInfo == null) {
        this.dTriggerLevelRange.Text = string.Empty;
        return;
      }
      if (this.dTriggerLevelValue.DisplayType == ExtDecimalHexaInput.DecimalHexaType.Decimal) {
        // In decimal mode the numeric limits are used, so Min -10 and Max 10 give "(-10 - 10)";
        // otherwise the hex limit strings are used.
        this.dTriggerLevelRange.Text =
          string.Format("({0} - {1})",  this.dTriggerLevelValue.MinValue, this.dTriggerLevelValue.MaxValue);
      } else {
        this.dTriggerLevelRange.Text =
          string.Format("({0} - {1})",  this.dTriggerLevelValue.MinValueHex, this.dTriggerLevelValue.MaxValueHex);
      }
    }

    private void dTriggerSlopeSelector_DrawItem(object sender, DrawItemEventArgs e) {
      var combo = (ExtUnknownDropDownList)sender;
      // 背景の描画
      if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled) {
        e.DrawBackground();
      }

      // In the edit area of an error list, only the list's own text is drawn, with no image, and
      // it is not wrapped.
      if (combo.IsError && (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit) {
        using (Brush brs = new SolidBrush(e.ForeColor))
        using (StringFormat stringFormat = new StringFormat()) {
          stringFormat.Alignment = StringAlignment.Near;
          stringFormat.LineAlignment = StringAlignment.Center;
          stringFormat.Trimming = StringTrimming.None;
          stringFormat.FormatFlags = StringFormatFlags.NoWrap;
          e.Graphics.DrawString(combo.Text, e.Font, brs, e.Bounds, stringFormat);
        }
      } else {
        // 有効でない項目は何もしない
        if (e.Index < 0) {
          // Returning here also skips the focus rectangle at the end.
          return;
        }
        TriggerSlopeItem itemData = (TriggerSlopeItem)combo.Items[e.Index];
        // 画像の表示
        if (itemData.Image != null) {
          Rectangle rectImg = e.Bounds;
          // 高さを正方形にするように幅を調整
          rectImg.Width = rectImg.Height;
          Rectangle rectDraw = new Rectangle();
          rectDraw.Width = itemData.Image.Size.Width;
          rectDraw.Height = itemData.Image.Size.Height;
          // 画像の方が大きい場合はリサイズ
          if (rectImg.Width < rectDraw.Width) {
            rectDraw.Width = rectImg.Width;
          }
          if (rectImg.Height < rectDraw.Height) {
            rectDraw.Height = rectImg.Height;
          }
          rectDraw.X = rectImg.X + (rectImg.Width - rectDraw.Width) / 2;
          rectDraw.Y = rectImg.Y + (rectImg.Height - rectDraw.Height) / 2;
          e.Graphics.DrawImage(itemData.Image, rectDraw);
        }
        // テキストの表示
        if (itemData.Display != null) {
          Brush textBrush = new SolidBrush(e.ForeColor);
          try {
            // ImageRectangle分空けた幅でテキストを表示する
            int imageOffset = e.Bounds.Height;
            Rectangle rectText = e.Bounds;
            rectText.X += imageOffset;
            rectText.Width -= imageOffset;
            if (0 < rectText.Width) {
              var stringFormat = new StringFormat();
              stringFormat.Alignment = StringAlignment.Near;
              stringFormat.LineAlignment = StringAlignment.Center;
              // The text uses the control's Font rather than e.Font.
              e.Graphics.DrawString(itemData.Display, this.Font, textBrush, rectText, stringFormat);
            }
          } finally {
            if (textBrush != null) {
              textBrush.Dispose();
            }
          }
        }
      }
      // フォーカスを示す点線の矩形を描画
      e.DrawFocusRectangle();
    }

    private void updateTriggerCh() {
      updateComboBoxControl(this.dTriggerChSelector, this.propTriggerCh);
      updateTriggerDetailControlsState();
      // After a channel change the level input may have just been enabled, so its displayed value
      // is written back into TriggerLevel. That can raise TriggerLevelChanged before
      // TriggerChChanged.
      if (this.dTriggerLevelValue.Enabled) {
        this.TriggerLevel = this.dTriggerLevelValue.Value;
      }
      raiseTriggerChChanged();
    }
    private void updateTriggerSlope() {
      updateComboBoxControl(this.dTriggerSlopeSelector, this.propTriggerSlope);
      // Also refreshes the image in the read-only label, which updateComboBoxControl does not do.
      refreshReadOnlyTriggerSlope();
      raiseTriggerSlopeChanged();
    }
    private void updateTriggerPosition() {
      updateTriggerPositionControl();
      raiseTriggerPositionChanged();
    }
    private void updateTriggerLevel() {
      updateTriggerLevelControl();
      raiseTriggerLevelChanged();
    }

    private void raiseEditModeChanged() {
      if (EditModeChanged != null) {
        EditModeChanged(this, new EventArgs());
      }
    }
    private void raiseTriggerChChanged() {
      if (TriggerChChanged != null) {
        TriggerChChanged(this, new EventArgs());
      }
    }
    private void raiseTriggerSlopeChanged() {
      if (TriggerSlopeChanged != null) {
        TriggerSlopeChanged(this, new EventArgs());
      }
    }

    private void raiseTriggerPositionChanged() {
      if (TriggerPositionChanged != null) {
        TriggerPositionChanged(this, new EventArgs());
      }
    }

    private void raiseTriggerLevelChanged() {
      if (TriggerLevelChanged != null) {
        TriggerLevelChanged(this, new EventArgs());
      }
    }

    /// <summary>
    /// The flag and the body change on their own: setting IsUnknown never clears Body, and each
    /// setter raises Changed only when its own value differs.
    /// </summary>
    private class UnknowableValue<T> where T : struct {
      private bool propIsUnknown;
      private T? propBody;

      public event EventHandler Changed;

      public bool IsUnknown {
        get { return this.propIsUnknown; }
        set {
          if (this.propIsUnknown != value) {
            this.propIsUnknown = value;
            raiseChanged();
          }
        }
      }

      public T? Body {
        get { return this.propBody; }
        set {
          // Nullable equality treats two nulls as equal, so setting null again raises no Changed.
          if (!(this.propBody.Equals(value))) {
            this.propBody = value;
            raiseChanged();
          }
        }
      }

      private void raiseChanged() {
        if (Changed != null) {
          Changed(this, new EventArgs());
        }
      }
    }
  }
}
