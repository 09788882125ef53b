/*
 * A WinForms user control that shows one axis as a composed picture, a name label and a
 * servo/alarm lamp panel, and paints a highlight behind them while selected. The picture is built
 * from the owning AxisSelector's StatusImages and AxisNoImages, looked up by axisStatus and
 * axisNo; with no owner or no matching status image, the picture box shows its ErrorImage instead.
 * Building the picture needs a window handle, so values set earlier are drawn when OnLoad calls
 * RefreshItem. Mouse events from this control and from every child present at load are raised
 * again as the Item* events, with positions converted into this control's client coordinates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020.Properties;

namespace CalvaVik.SetupSystem.SS00020 {
    public class AxisSelectorItem : UserControl {
       #region フィールド
       // プロパティの既定値
       private const bool Default_Selected = false;

       // イベントフィールド
       private EventHandler SelectedChangedEvent;
       /// <summary>
       /// Backing delegates for the Item* events; only redirectMouseEvent invokes them, always with
       /// this item as sender.
       /// </summary>
       private EventHandler<MouseEventArgs> ItemMouseDownEvent;
       private EventHandler<MouseEventArgs> ItemMouseUpEvent;
       private EventHandler<MouseEventArgs> ItemMouseClickEvent;
       private EventHandler<MouseEventArgs> ItemMouseDoubleClickEvent;

       // プロパティ フィールド
       private string axisNo;
       private string axisStatus;
       private string axisLabel;
       /// <summary>
       /// Owned bitmap; updateImage disposes it and replaces it on every rebuild.
       /// </summary>
       private Bitmap axisImage; // AxisStatusとAxisNoの情報から作成された画像。
       private bool selected;
       /// <summary>
       /// Owning selector: it supplies the image dictionaries and the selection background, and is
       /// set only through the internal AxisSelector setter.
       /// </summary>
       private AxisSelector axisSelector;

       // デザイナ フィールド
       private IContainer components;
       private Label dItemName;
       private PictureBox dItemImage;
       private ToolTip dToolTip;
       private PictureBox dItem_ServoState;
       private PictureBox dItem_AlarmState;
       private Label dLabel_ServoState;
       private Label dLabel_AlarmState;
       private Panel dPanleAmpState;
       #endregion
       #region イベント
       /// <summary>
       ///  AxisSelectorItemが選択状態を変化させたときに発生するイベント。
       /// </summary>
       public event EventHandler SelectedChanged {
          add { SelectedChangedEvent += value; }
          remove { SelectedChangedEvent -= value; }
       }

       /// <summary>
       ///  AxisSelectorItem内の要素のどれかでマウスボタンが押された時に発生する。
       /// </summary>
       public event EventHandler<MouseEventArgs> ItemMouseDown {
          add { ItemMouseDownEvent += value; }
          remove { ItemMouseDownEvent -= value; }
       }

       /// <summary>
       ///  AxisSelectorItem内の要素のどれかでマウスボタンが離された時に発生する。
       /// </summary>
       public event EventHandler<MouseEventArgs> ItemMouseUp {
          add { ItemMouseUpEvent += value; }
          remove { ItemMouseUpEvent -= value; }
       }

       /// <summary>
       ///  AxisSelectorItem内の要素のどれかでマウスクリックされた時に発生する。
       /// </summary>
       public event EventHandler<MouseEventArgs> ItemMouseClick {
          add { ItemMouseClickEvent += value; }
          remove { ItemMouseClickEvent -= value; }
       }

       /// <summary>
       ///  AxisSelectorItem内の要素のどれかでマウスダブルクリックされた時に発生する。
       /// </summary>
       public event EventHandler<MouseEventArgs> ItemMouseDoubleClick {
          add { ItemMouseDoubleClickEvent += value; }
          remove { ItemMouseDoubleClickEvent -= value; }
       }
       #endregion

       #region プロパティ
       /// <summary>
       ///  このアイテムに対応する軸番号を設定・取得する。
       /// </summary>
       [DefaultValue((string)null), Description("このアイテムに対応する軸番号を設定・取得する。"), Localizable(false), Category("AxisSelectorItem")]
       public string AxisNo {
          get { return this.axisNo; }
          set {
             // Once a non-null number is stored, any further assignment throws, even of the same
             // value; assigning null leaves it settable. An item built with the two-argument
             // constructor and a non-null axisNo therefore rejects this setter.
             if (this.axisNo != null) {
                throw new InvalidOperationException("AxisNo property has already been set.");
             }
             this.axisNo = value;
             updateImage();
          }
       }
       /// <summary>
       ///  このアイテムに対応する軸のステータスを設定・取得する。
       /// </summary>
       [DefaultValue((string)null), Localizable(true), Description("このアイテムに対応する軸のステータスを設定・取得する。"), Category("AxisSelectorItem")]
       public string AxisStatus {
          get { return this.axisStatus; }
          set {
             // The equality check avoids disposing and rebuilding the bitmap when the status has
             // not changed.
             if (this.axisStatus != value) {
                this.axisStatus = value;
                updateImage();
             }
          }
       }
       /// <summary>
       ///  このアイテムに対応する軸の名称を設定・取得する。
       /// </summary>
       [DefaultValue((string)null), Localizable(true), Description("このアイテムに対応する軸の名称を設定・取得する。"), Category("AxisSelectorItem")]
       public string AxisLabel {
          get { return this.axisLabel; }
          set {
             if (this.axisLabel != value) {
                this.axisLabel = value;
                updateLabel();
             }
          }
       }
       /// <summary>
       ///  このアイテムが選択状態であるかを設定・取得する。
       /// </summary>
       [DefaultValue(Default_Selected), Description("このアイテムが選択状態であるかを設定・取得する。"), Category("AxisSelectorItem")]
       public bool Selected {
          get { return this.selected; }
          set {
             // SelectedChanged fires only on a real change, and only after the repaint has been
             // requested.
             if (this.selected != value) {
                this.selected = value;
                this.updateSelection();
                if (this.SelectedChangedEvent != null) {
                   SelectedChangedEvent(this, new EventArgs());
                }
             }
          }
       }
       /// <summary>
       ///  このアイテムで表示するツールチップ文字列を設定・取得する。
       /// </summary>
       [DefaultValue((string)null), Localizable(true), Description("このアイテムで表示するツールチップ文字列を設定・取得する。"), Category("AxisSelectorItem")]
       public string ToolTipText {
          // Reads only the tip registered on the item itself; the setter also registers it on the
          // picture and name label, but not on the amp-state lamps or labels.
          get { return this.dToolTip.GetToolTip(this); }
          set {
             this.dToolTip.SetToolTip(this, value);
             this.dToolTip.SetToolTip(this.dItemImage, value);
             this.dToolTip.SetToolTip(this.dItemName, value);
          }
       }

       /// <summary>
       ///  このアイテムを内包しているAxisSelector。
       /// </summary>
       [Browsable(false)]
       public AxisSelector AxisSelector {
          get { return this.axisSelector; }
          // Changing the owner rebuilds the picture, because both image sources and the selection
          // background come from the owner.
          internal set {
             if (this.axisSelector != value) {
                this.axisSelector = value;
                this.updateImage();
             }
          }
       }
       #endregion

       /// <summary>
       ///  軸選択アイテム用のクラスのコンストラクタ
       /// </summary>
       public AxisSelectorItem() {
          InitializeComponent();
          // Starts with the lamps shown in the servo-off, no-alarm state.
          changeAmpStateVisible(true);
          changeAmpState(false, null);
       }

       /// <summary>
       ///  軸選択アイテム用のクラスのコンストラクタ
       /// </summary>
       /// <param name="axisNo">このアイテムに対応する軸番号。画像を決定するために使われる。</param>
       /// <param name="axisStatus">このアイテムが持つステータスの名称。「通常」や「選択中」。</param>
       public AxisSelectorItem(string axisNo, string axisStatus) 
          : this() {

          // The fields are written directly, which skips both the set-once check and the image
          // rebuild; the picture is drawn later, when OnLoad calls RefreshItem.
          this.axisNo = axisNo;
          this.axisStatus = axisStatus;
       }

       /// <summary>
       ///  アイテムの表示を再構築する。
       /// </summary>
       public void RefreshItem() {
          updateLabel();
          updateImage();
          updateSelection();
       }

       /// <summary>
       ///  Amp状態の表示・非表示を切り替える。
       /// </summary>
       /// <param name="visible">表示する場合はtrue。</param>
       public void changeAmpStateVisible(bool visible) {
          // Only the lamps and labels are toggled; dPanleAmpState itself stays visible and keeps
          // its 34-pixel height.
          this.dItem_ServoState.Visible = visible;
          this.dItem_AlarmState.Visible = visible;
          this.dLabel_ServoState.Visible = visible;
          this.dLabel_AlarmState.Visible = visible;
       } // changeAmpStateVisible method

       /// <summary>
       /// 指定された情報でAmp状態を変更する。
       /// </summary>
       /// <param name="servoState">サーボオン状態であればtrue。</param>
       /// <param name="alarmCode">アラームコード。nullまたは"00"はアラームなし。</param>
       public void changeAmpState(bool servoState, string alarmCode) {
          changeServoState(servoState);
          changeAlarmState(alarmCode);
       }

       #region 内部イベントハンドラ
       protected override void OnLoad(EventArgs e) {
          base.OnLoad(e);
          // Handlers are attached here once; child controls added after load are not hooked.
          // RefreshItem runs after the handle exists, so updateImage can draw.
          watchClickEvent(this);
          RefreshItem();
       }
       protected override void OnPaintBackground(PaintEventArgs e) {
          base.OnPaintBackground(e);
          // The owner's SelectionBackImage, if set, is stretched over the client area; otherwise
          // the area is filled with the owner's SelectionBackColor, or with the system highlight
          // colour when there is no owner.
          if (this.selected) {
             // 選択されている場合は、背景に色を着ける
             Image backImage = null;
             Color backColor = StandaloneSelectionColor;
             if (this.axisSelector != null) {
                backImage = this.axisSelector.SelectionBackImage;
                backColor = this.axisSelector.SelectionBackColor;
             }

             if (backImage == null) {
                using (SolidBrush backBrush = new SolidBrush(backColor)) {
                   e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
                }
             } else {
                e.Graphics.DrawImage(backImage, this.ClientRectangle);
             }
          }
       }
       #endregion

       private readonly Color StandaloneSelectionColor = SystemColors.Highlight;

       #region 内部処理メソッド
       private void updateLabel() {
         dItemName.Text = this.axisLabel;
       }
       private void updateImage() {
          // Without a handle nothing is drawn and the old bitmap is kept; OnLoad's RefreshItem
          // does the drawing later.
          if (!this.IsHandleCreated) {
             return;
          }

          // The picture box is detached first so that it never paints a disposed bitmap.
          if (this.axisImage != null) {
             this.dItemImage.Image = null;
             this.axisImage.Dispose();
             this.axisImage = null;
          }

          if (this.axisSelector == null) {
             dItemImage.SizeMode = PictureBoxSizeMode.CenterImage;
             dItemImage.Image = dItemImage.ErrorImage;
             return;
          }

          Image statusImage;
          // A missing status key leaves statusImage null, which leads to the error image.
          axisSelector.StatusImages.TryGetValue(this.axisStatus, out statusImage);
          if (statusImage == null) {
             dItemImage.SizeMode = PictureBoxSizeMode.CenterImage;
             dItemImage.Image = dItemImage.ErrorImage;
             return;
          }

          Image axisNoImage;
          // A missing axis-number image only omits the overlay; the status image is still drawn.
          axisSelector.AxisNoImages.TryGetValue(this.axisNo, out axisNoImage);

          // The bitmap matches the picture box's client size, 96x44 at designer size.
          // GetInboundCenter places the status image first and the number image on top of it.
          Rectangle imageArea = new Rectangle(0, 0, dItemImage.ClientRectangle.Width, dItemImage.ClientRectangle.Height);
          this.axisImage = new Bitmap(imageArea.Width, imageArea.Height);
          using (Graphics g = Graphics.FromImage(this.axisImage)) {
             Rectangle imageRect = imageArea.GetInboundCenter(statusImage.Width, statusImage.Height);
             g.DrawImage(statusImage, imageRect);
             if (axisNoImage != null) {
                Rectangle axisNoRect = imageArea.GetInboundCenter(axisNoImage.Width, axisNoImage.Height);
                g.DrawImage(axisNoImage, axisNoRect);
             }
          }

          this.dItemImage.SizeMode = PictureBoxSizeMode.Zoom;
          this.dItemImage.Image = this.axisImage;
       }
       private void updateSelection() {
          // Invalidate only queues a repaint; OnPaintBackground then draws or clears the
          // highlight.
          this.Invalidate();
       }
       private void watchClickEvent(Control ctrl) {
          // The lambdas are never unsubscribed. The recursion hooks nested children, such as the
          // lamps inside dPanleAmpState.
          ctrl.MouseDown += (s, a) => { redirectMouseEvent(ItemMouseDownEvent, (Control)s, a); };
          ctrl.MouseUp += (s, a) => { redirectMouseEvent(ItemMouseUpEvent, (Control)s, a); };
          ctrl.MouseClick += (s, a) => { redirectMouseEvent(ItemMouseClickEvent, (Control)s, a); };
          ctrl.MouseDoubleClick += (s, a) => { redirectMouseEvent(ItemMouseDoubleClickEvent, (Control)s, a); };

          foreach (Control c in ctrl.Controls) {
             watchClickEvent(c);
          }
       }
       /// <summary>
       /// Positions go from the sender's coordinates to the screen and back to this control's
       /// coordinates. For example, a click at (5,5) in dItemImage, which sits at (2,2), is
       /// reported at (7,7).
       /// </summary>
       private void redirectMouseEvent(EventHandler<MouseEventArgs> handler, Control senderCtrl, MouseEventArgs e) {
          if (handler != null) {
             var mousePos = new Point(e.Location.X, e.Location.Y);
             Point sPos = senderCtrl.PointToScreen(mousePos);
             Point cPos = this.PointToClient(sPos);

             var mouseArgs = new MouseEventArgs(e.Button, e.Clicks, cPos.X, cPos.Y, e.Delta);
             handler(this, mouseArgs);
          }
       }
       private void changeServoState(bool state) {
          if (state) {
             this.dItem_ServoState.Image = Resources.Lamp_ServoOnState;
             this.dLabel_ServoState.Text = Resources.AxisSelector_ServoOnState;
          } else {
             this.dItem_ServoState.Image = Resources.Lamp_ServoOffState;
             this.dLabel_ServoState.Text = Resources.AxisSelector_ServoOffState;
          }
       }
       private void changeAlarmState(string alarmCode) {
          // Null and "00" mean no alarm. Any other code, such as "12", is shown after the alarm
          // text and a colon.
          if (alarmCode != "00" && alarmCode != null) {
             this.dItem_AlarmState.Image = Resources.Lamp_AlarmState;
             this.dLabel_AlarmState.Text = Resources.AxisSelector_AlarmState + ":" + alarmCode;
          } else {
             this.dItem_AlarmState.Image = Resources.Lamp_NotAlarmState;
             this.dLabel_AlarmState.Text = Resources.AxisSelector_AlarmState;
          }
       }
       #endregion

       #region デザイナ
       protected override void Dispose(bool disposing) {
          // components owns dToolTip, so disposing it also releases the tooltip.
          if (disposing && (components != null)) {
             components.Dispose();
          }
          base.Dispose(disposing);
       }

       /// <summary>
       /// Docking is laid out from the last control added: the panel takes the bottom 34 pixels (y
       /// 59), the name takes 13 above it (y 46), and the image fills the rest from y 2, 44 high.
       /// With the 2-pixel padding this totals 95.
       /// </summary>
       private void InitializeComponent() {
          this.components = new Container();
          this.dItemName = new Label();
          this.dItemImage = new PictureBox();
          this.dToolTip = new ToolTip(this.components);
          this.dItem_ServoState = new PictureBox();
          this.dItem_AlarmState = new PictureBox();
          this.dLabel_ServoState = new Label();
          this.dLabel_AlarmState = new Label();
          this.dPanleAmpState = new Panel();
          ((ISupportInitialize)(this.dItemImage)).BeginInit();
          ((ISupportInitialize)(this.dItem_ServoState)).BeginInit();
          ((ISupportInitialize)(this.dItem_AlarmState)).BeginInit();
          this.dPanleAmpState.SuspendLayout();
          this.SuspendLayout();
          //
          // dItemName
          //
          this.dItemName.AutoEllipsis = true;
          this.dItemName.BackColor = Color.Transparent;
          this.dItemName.Dock = DockStyle.Bottom;
          this.dItemName.Location = new Point(2, 46);
          this.dItemName.Name = "dItemName";
          this.dItemName.Size = new Size(96, 13);
          this.dItemName.TabIndex = 0;
          this.dItemName.Text = "Name";
          this.dItemName.TextAlign = ContentAlignment.BottomCenter;
          //
          // dItemImage
          //
          this.dItemImage.BackColor = Color.Transparent;
          this.dItemImage.Dock = DockStyle.Fill;
          this.dItemImage.Location = new Point(2, 2);
          this.dItemImage.Name = "dItemImage";
          this.dItemImage.Size = new Size(96, 44);
          this.dItemImage.SizeMode = PictureBoxSizeMode.Zoom;
          this.dItemImage.TabIndex = 1;
          this.dItemImage.TabStop = false;
          //
          // dItem_ServoState
          //
          this.dItem_ServoState.Image = Resources.Lamp_ServoOffState;
          this.dItem_ServoState.Location = new Point(20, 1);
          this.dItem_ServoState.Name = "dItem_ServoState";
          this.dItem_ServoState.Size = new Size(16, 16);
          this.dItem_ServoState.TabIndex = 2;
          this.dItem_ServoState.TabStop = false;
          //
          // dItem_AlarmState
          //
          this.dItem_AlarmState.Image = Resources.Lamp_NotAlarmState;
          this.dItem_AlarmState.Location = new Point(20, 17);
          this.dItem_AlarmState.Name = "dItem_AlarmState";
          this.dItem_AlarmState.Size = new Size(16, 16);
          this.dItem_AlarmState.TabIndex = 3;
          this.dItem_AlarmState.TabStop = false;
          //
          // dLabel_ServoState
          //
          this.dLabel_ServoState.FlatStyle = FlatStyle.Flat;
          this.dLabel_ServoState.Location = new Point(36, 1);
          this.dLabel_ServoState.Name = "dLabel_ServoState";
          this.dLabel_ServoState.Size = new Size(57, 16);
          this.dLabel_ServoState.TabIndex = 4;
          //
          // dLabel_AlarmState
          //
          this.dLabel_AlarmState.FlatStyle = FlatStyle.Flat;
          this.dLabel_AlarmState.Location = new Point(36, 17);
          this.dLabel_AlarmState.Name = "dLabel_AlarmState";
          this.dLabel_AlarmState.Size = new Size(57, 16);
          this.dLabel_AlarmState.TabIndex = 5;
          //
          // dPanleAmpState
          //
          this.dPanleAmpState.Controls.Add(this.dItem_ServoState);
          this.dPanleAmpState.Controls.Add(this.dLabel_ServoState);
          this.dPanleAmpState.Controls.Add(this.dItem_AlarmState);
          this.dPanleAmpState.Controls.Add(this.dLabel_AlarmState);
          this.dPanleAmpState.Dock = DockStyle.Bottom;
          this.dPanleAmpState.Location = new Point(2, 59);
          this.dPanleAmpState.Name = "dPanleAmpState";
          this.dPanleAmpState.Size = new Size(96, 34);
          this.dPanleAmpState.TabIndex = 6;
          //
          // AxisSelectorItem
          //
          this.AutoScaleDimensions = new SizeF(6F, 12F);
          this.AutoScaleMode = AutoScaleMode.Font;
          this.BackColor = Color.Transparent;
          this.Controls.Add(this.dItemImage);
          this.Controls.Add(this.dItemName);
          this.Controls.Add(this.dPanleAmpState);
          this.Margin = new Padding(0);
          this.Name = "AxisSelectorItem";
          this.Padding = new Padding(2);
          this.Size = new Size(100, 95);
          ((ISupportInitialize)(this.dItemImage)).EndInit();
          ((ISupportInitialize)(this.dItem_ServoState)).EndInit();
          ((ISupportInitialize)(this.dItem_AlarmState)).EndInit();
          this.dPanleAmpState.ResumeLayout(false);
          this.ResumeLayout(false);
       }
       #endregion
    }
}
