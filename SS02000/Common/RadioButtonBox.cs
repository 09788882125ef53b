/*
 * Hosts a vertical list of radio buttons, one per RadioItem, each optionally followed by a
 * picture, and tracks which item is selected. The nested RadioItemCollection hands every insert,
 * replace, remove and clear to the box, which creates, disposes and reorders the matching
 * RadioButton and PictureBox pair kept in radioControls. Positions come from the private layout
 * engine, which stacks visible buttons downward from the display rectangle, and SemiAutoSize
 * recomputes only the height from the same settings. Selection flows one way: setters check a
 * RadioButton, and its CheckedChanged handler updates SelectedItem and SelectedIndex and raises
 * SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CalvaVik.SetupSystem.SS02000.Common
{
    /// <summary>
    /// ラジオボタンを用いた項目選択コントロール。
    /// </summary>
    [Description("ラジオボタンを用いた項目選択コントロール")]
    [ToolboxBitmap(typeof(RadioButton))]
    [ToolboxItem(true)]
    public class RadioButtonBox : UserControl
    {
        #region 各種定数 (設定値はDesign Rule書参照)

        /// <summary>
        /// SemiAutoSizeプロパティ既定値。
        /// </summary>
        private const bool Default_SemiAutoSize = false;

        /// <summary>
        /// ShowImageプロパティ既定値。
        /// </summary>
        private const bool Default_ShowImage = false;

        /// <summary>
        /// ImageSizeModeプロパティ既定値。
        /// </summary>
        private const PictureBoxSizeMode Default_ImageSizeMode = PictureBoxSizeMode.Normal;

        /// <summary>
        /// KeepImageAreaプロパティ既定値。
        /// </summary>
        private const bool Default_KeepImageAre = false;

        /// <summary>
        /// SelectedIndexプロパティ既定値。
        /// </summary>
        private const int Default_SelectedIndex = -1;

        /// <summary>
        /// DesignSampleCountプロパティ既定値。
        /// </summary>
        private const int Default_DesignSampleCount = 2;

        #endregion

        /// <summary>
        /// SelectedItemChangedイベント
        /// </summary>
        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// ひな形となる一時コントロールから取得した既定値。
        /// </summary>
        private int defaultItemHeight;
        private int defaultItemMargin;
        private int defaultImageHeight;
        private int defaultImageMargin;
        /// <summary>
        /// ImageIndent defaults to the height of a plain RadioButton, the same value as ItemHeight,
        /// as set in initControls.
        /// </summary>
        private int defaultImageIndent;

        /// <summary>
        /// SelectedIndexプロパティバッキングフィールド。
        /// </summary>
        private int propSelectedIndex = Default_SelectedIndex;

        /// <summary>
        /// SemiAutoSizeプロパティバッキングフィールド。
        /// </summary>
        private bool propSemiAutoSize;

        /// <summary>
        /// ItemHeightプロパティバッキングフィールド。
        /// </summary>
        private int propItemHeight;

        /// <summary>
        /// ItemMarginプロパティバッキングフィールド。
        /// </summary>
        private int propItemMargin;

        /// <summary>
        /// ShowImageプロパティバッキングフィールド。
        /// </summary>
        private bool propShowImage;

        /// <summary>
        /// ImageHeightプロパティバッキングフィールド。
        /// </summary>
        private int propImageHeight;

        /// <summary>
        /// ImageMarginプロパティバッキングフィールド。
        /// </summary>
        private int propImageMargin;

        /// <summary>
        /// ImageIndentプロパティバッキングフィールド。
        /// </summary>
        private int propImageIndent;

        /// <summary>
        /// ImageSizeModeプロパティバッキングフィールド。
        /// </summary>
        private PictureBoxSizeMode propImageSizeMode;

        /// <summary>
        /// KeepImageAreaプロパティバッキングフィールド。
        /// </summary>
        private bool propKeepImageArea;

        /// <summary>
        /// SelectedItemプロパティバッキングフィールド。
        /// </summary>
        private RadioItem propSelectedItem;

        /// <summary>
        /// デザイナ用コンテナ
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 専用レイアウトエンジンクラス
        /// </summary>
        private RadioButtonBoxLayoutEngine radioLayoutEngine = new RadioButtonBoxLayoutEngine();

        /// <summary>
        /// 項目情報（サンプルコード共通）
        /// </summary>
        private Dictionary<RadioItem, RadioItemControls> radioControls = new Dictionary<RadioItem, RadioItemControls>();

        public RadioButtonBox()
        {
            InitializeComponent();

            // The layout engine and PerformSemiAutoSize both enumerate Items, so it must exist
            // before any layout pass runs. InitializeComponent keeps layout suspended while it
            // sizes the control.
            Items = new RadioItemCollection(this);

            // Until this runs, every size property reads 0. It writes the backing fields directly,
            // so no relayout and no height recalculation happen here.
            initControls();
        }

        #region ### プロパティ群 ###

        /// <summary>
        /// [RadioButtonBox用] 高さのみを自動でサイズ変更するかどうかを設定・取得する。
        /// </summary>
        [DefaultValue(Default_SemiAutoSize)]
        [Description("高さのみを自動的にサイズ変更するか否かを設定・取得する。")]
        [Category("RadioButtonBox")]
        public bool SemiAutoSize
        {
            get { return this.propSemiAutoSize; }
            set
            {
                if (this.propSemiAutoSize != value)
                {
                    this.propSemiAutoSize = value;
                    // Only the switch to true changes anything. Switching back to false leaves the
                    // current height as it is, because PerformSemiAutoSize returns at once.
                    PerformSemiAutoSize();
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 項目の高さを設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("項目の高さを設定・取得する")]
        public int ItemHeight
        {
            get { return this.propItemHeight; }
            set
            {
                if (this.propItemHeight != value)
                {
                    // This setter and the size and image setters below route the write through
                    // updateWithLayout. The new value is then applied inside one suspended batch,
                    // followed by one height recalculation and one forced layout.
                    updateWithLayout(() => this.propItemHeight = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 項目の間隔を設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("項目の間隔を設定・取得する")]
        public int ItemMargin
        {
            get { return this.propItemMargin; }
            set
            {
                if (this.propItemMargin != value)
                {
                    updateWithLayout(() => this.propItemMargin = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 項目の画像を表示するかどうかを設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("項目の画像を表示するか否かを設定・取得する")]
        [DefaultValue(Default_ShowImage)]
        public bool ShowImage
        {
            get { return this.propShowImage; }
            set
            {
                if (this.propShowImage != value)
                {
                    updateWithLayout(() => this.propShowImage = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 画像の高さを設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("画像の高さを設定・取得する")]
        public int ImageHeight
        {
            get { return this.propImageHeight; }
            set
            {
                if (this.propImageHeight != value)
                {
                    updateWithLayout(() => this.propImageHeight = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] ラジオボタンと画像の間隔を設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("ラジオボタンと画像の間隔を設定・取得する")]
        public int ImageMargin
        {
            get { return this.propImageMargin; }
            set
            {
                if (this.propImageMargin != value)
                {
                    updateWithLayout(() => this.propImageMargin = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 画像のインデント幅を設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("画像のインデント幅を設定・取得する")]
        public int ImageIndent
        {
            get { return this.propImageIndent; }
            set
            {
                if (this.propImageIndent != value)
                {
                    updateWithLayout(() => this.propImageIndent = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 画像の表示モードを設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("画像の表示モードを設定・取得する")]
        [DefaultValue(Default_ImageSizeMode)]
        public PictureBoxSizeMode ImageSizeMode
        {
            get { return this.propImageSizeMode; }
            set
            {
                if (this.propImageSizeMode != value)
                {
                    updateWithLayout(() => this.propImageSizeMode = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 画像が設定されていない項目でも、画像の表示エリアを確保するかどうかを設定・取得する
        /// </summary>
        [DefaultValue(Default_KeepImageAre)]
        [Description("画像が設定されていない項目でも画像の表示エリアを確保するかどうかを設定・取得する")]
        [Category("RadioButtonBox")]
        public bool KeepImageArea
        {
            get { return this.propKeepImageArea; }
            set
            {
                if (this.propKeepImageArea != value)
                {
                    updateWithLayout(() => this.propKeepImageArea = value);
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] ラジオボタンの項目情報を管理するコレクションを取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("ラジオボタン項目情報を管理するコレクションを取得する")]
        [Localizable(true)]
        [Browsable(false)]
        public RadioItemCollection Items { get; private set; }

        /// <summary>
        /// [RadioButtonBox用] 現在の選択項目を設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("現在の選択項目を設定・取得する")]
        [Browsable(false)]
        public RadioItem SelectedItem
        {
            get { return this.propSelectedItem; }
            set
            {
                // RadioItem does not override equality, so this check and the dictionary lookup
                // compare instances, not names.
                if (this.propSelectedItem != value)
                {
                    if (value == null)
                    {
                        deselectRadioItem();
                    }
                    else
                    {
                        RadioItemControls controls;
                        // An item that is not in this box's Items has no controls entry and is
                        // rejected.
                        if (!this.radioControls.TryGetValue(value, out controls))
                        {
                            throw new ArgumentException();
                        }

                        // The fields are not set here. Checking the button fires CheckedChanged,
                        // and radioButton_CheckedChanged stores the item and its index and raises
                        // SelectedItemChanged. The RadioButton's own auto-check unchecks the
                        // previously checked sibling, and the handler ignores that sibling's
                        // event.
                        controls.RadioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 現在の選択項目のインデックスを設定・取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("現在の選択項目のインデックスを設定・取得する")]
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return this.propSelectedIndex; }
            set
            {
                if (this.propSelectedIndex != value)
                {
                    // -1 is the only negative value accepted, and it means no selection.
                    if (value == -1)
                    {
                        deselectRadioItem();
                    }
                    else
                    {
                        // Example: with 3 items, the values 0 to 2 select an item, while 3 or -2
                        // throw ArgumentOutOfRangeException.
                        if (value < 0 || this.Items.Count <= value)
                        {
                            throw new ArgumentOutOfRangeException();
                        }

                        RadioItemControls controls;
                        if (!this.radioControls.TryGetValue(this.Items[value], out controls))
                        {
                            throw new ArgumentException();
                        }

                        // This follows the same indirect path as SelectedItem: the CheckedChanged
                        // handler updates both fields.
                        controls.RadioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] コントロールのレイアウトエンジンを取得する
        /// </summary>
        [Category("RadioButtonBox")]
        [Description("このコントロールのレイアウトエンジンを取得する")]
        [Browsable(false)]
        public override LayoutEngine LayoutEngine
        {
            // Returning the custom engine makes every layout of this control run
            // RadioButtonBoxLayoutEngine.Layout instead of the base class engine.
            get { return this.radioLayoutEngine; }
        }

        /// <summary>
        /// [RadioButtonBox用] [Design Only Property] デザイン時のサンプル項目数を設定・取得する
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("RadioButtonBox:Design")]
        [DefaultValue(Default_DesignSampleCount)]
        [Description("デザイン時のサンプル項目数を設定・取得する")]
        [Browsable(true)]
        public int DesignSampleCount
        {
            // Outside the designer the getter reports -1. In the designer it reports the real item
            // count.
            get { return this.DesignMode ? Items.Count : -1; }
            set
            {
                if (this.DesignMode)
                {
                    try
                    {
                        this.SuspendLayout();

                        // Clearing and re-adding happen while layout is suspended, so the samples
                        // Sample0, Sample1, and so on are laid out once, on resume. Outside the
                        // designer the setter does nothing.
                        Items.Clear();
                        for (int i = 0; i < value; i++)
                        {
                            Items.Add(new RadioItem("Sample" + i));
                        }
                    }
                    finally
                    {
                        this.ResumeLayout();
                    }
                }
            }
        }

        #endregion

        #region ### メソッド群 ###

        /// <summary>
        /// [RadioButtonBox用] SemiAutoSizeプロパティがtrueにした時点で実行する処理。
        /// </summary>
        public void PerformSemiAutoSize()
        {
            if (!this.propSemiAutoSize)
            {
                return;
            }
            // AutoSize takes precedence, so nothing is changed while it is on.
            if (this.AutoSize)
            {
                return;
            }

            // The calculation starts from the part of the height outside DisplayRectangle, such as
            // borders, so only the item area is recomputed.
            int preferredHeight = this.Height - this.DisplayRectangle.Height;
            if (0 < this.Items.Count)
            {
                // Example: 3 items with ItemHeight 24 and ItemMargin 6 give 3*24 + 2*6 = 84, which
                // is added to the non-display height. Margins are counted only between items.
                preferredHeight += this.Items.Count * this.ItemHeight;
                preferredHeight += (this.Items.Count - 1) * this.ItemMargin;
            }
            // Each item adds an image row of ImageMargin plus a height. That height is the
            // picture's own height in AutoSize mode and ImageHeight otherwise. Items without an
            // image add ImageHeight only when KeepImageArea is set.
            if (this.ShowImage)
            {
                foreach (RadioItem item in this.Items)
                {
                    if (item.Image == null)
                    {
                        if (this.KeepImageArea)
                        {
                            preferredHeight += this.ImageMargin + this.ImageHeight;
                        }
                    }
                    else
                    {
                        if (this.ImageSizeMode == PictureBoxSizeMode.AutoSize)
                        {
                            // Example: a 40-pixel image with ImageMargin 3 adds 43, whatever
                            // ImageHeight is.
                            preferredHeight += this.ImageMargin + item.Image.Height;
                        }
                        else
                        {
                            preferredHeight += this.ImageMargin + this.ImageHeight;
                        }
                    }
                }
            }

            // Only Height is written, so the width stays as the user or the designer set it.
            this.Height = preferredHeight;
        }

        /// <summary>
        /// [RadioButtonBox用] コントロールの読み込みが終わった時の通知を受けるメソッド。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer an empty box gets two sample items, so it is visible on the form.
            if (this.DesignMode && this.Items.Count <= 0)
            {
                this.DesignSampleCount = Default_DesignSampleCount;
            }
        }

        /// <summary>
        /// [RadioButtonBox用] RadioButtonBoxの各種コントロール作成に先立ち、
        /// ひな形となる一時コントロールを生成して既定値を取得する。
        /// </summary>
        private void initControls()
        {
            // Two throwaway RadioButtons supply the default metrics. They are disposed at once and
            // never added to Controls.
            using (RadioButton rb1 = new RadioButton())
            using (RadioButton rb2 = new RadioButton())
            {
                this.defaultItemHeight = rb1.Height;
                // ItemMargin defaults to a RadioButton's top plus bottom margin, while ImageMargin
                // gets only the top margin.
                this.defaultItemMargin = rb1.Margin.Vertical;
                this.defaultImageHeight = rb2.Height;
                this.defaultImageMargin = rb2.Margin.Top;
                this.defaultImageIndent = rb1.Height;
            }

            // These defaults are also the reference values for the ShouldSerialize and Reset
            // methods below.
            this.propItemHeight = this.defaultItemHeight;
            this.propItemMargin = this.defaultItemMargin;
            this.propImageHeight = this.defaultImageHeight;
            this.propImageMargin = this.defaultImageMargin;
            this.propImageIndent = this.defaultImageIndent;

        }

        /// <summary>
        /// [RadioButtonBox用] 動的にわたされたRadioItemに対応したRadioButtonコントロールを追加する。
        /// </summary>
        /// <param name="radioItem">対応したRadioButtonコントロールを動的に追加するためのRadioItem。</param>
        private void addRadioButton(RadioItem radioItem)
        {
            try
            {
                // The finally block resumes without an implied layout and then forces one, so the
                // layout engine sets the final positions of all items.
                this.SuspendLayout();

                Rectangle dr;
                Point p;
                Size s;

                dr = this.DisplayRectangle;
                p = dr.Location;
                s = new Size(dr.Width, this.ItemHeight);

                // This runs after the item is already in Items, so IndexOf finds its slot.
                // Example: index 2 with ItemHeight 24 and ItemMargin 6 places the button 60 pixels
                // below the top of the display rectangle. The forced layout at the end
                // recalculates this with image rows included.
                int index = this.Items.IndexOf(radioItem);
                p.Y += index * (this.ItemHeight + this.ItemMargin);

                RadioItemControls controls = new RadioItemControls();

                controls.RadioButton = new RadioButton();
                controls.RadioButton.Text = radioItem.Name;
                controls.RadioButton.Location = p;
                controls.RadioButton.Size = s;
                controls.RadioButton.AutoEllipsis = true;
                // Tag links the button back to its item for radioButton_CheckedChanged.
                controls.RadioButton.Tag = radioItem;
                controls.RadioButton.CheckedChanged += new EventHandler(radioButton_CheckedChanged);

                // A PictureBox exists only for items with an image. It is created even when
                // ShowImage is false and stays hidden until ShowImage becomes true.
                if (radioItem.Image != null)
                {
                    Point pic = p;
                    Size sz = new Size(this.DisplayRectangle.Width - this.ImageIndent, this.ImageHeight);

                    pic.Y += this.ItemHeight + this.ImageMargin;
                    pic.X += this.ImageIndent;

                    controls.ImageControl = new PictureBox();
                    controls.ImageControl.SizeMode = this.ImageSizeMode;
                    controls.ImageControl.Location = pic;
                    controls.ImageControl.Size = sz;
                    controls.ImageControl.Image = radioItem.Image;
                    controls.ImageControl.Visible = this.ShowImage;
                }

                // radioControls is the only link from an item to its controls. The layout engine
                // expects every item in Items to have an entry here.
                this.radioControls.Add(radioItem, controls);

                this.Controls.Add(controls.RadioButton);
                if (controls.ImageControl != null)
                {
                    this.Controls.Add(controls.ImageControl);
                }

                // An insert in front of the selected item shifts its position, so the stored index
                // is recomputed. Example: the selection is at 1, an insert at 0 moves it to 2.
                if (this.propSelectedItem != null)
                {
                    this.propSelectedIndex = this.Items.IndexOf(this.propSelectedItem);
                }

                // Tab order and child order are renumbered for all items, not only the new one.
                resetItemIndexes();
                this.PerformSemiAutoSize();
            }
            finally
            {
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 動的にわたされたRadioItemに対応したRadioButtonコントロールを削除する。
        /// </summary>
        /// <param name="radioItem">対応したRadioButtonコントロールを動的に削除するためのRadioItem。</param>
        private void removeRadioButton(RadioItem radioItem)
        {
            try
            {
                this.SuspendLayout();

                // This runs after the item has left Items. The indexer throws if the item has no
                // entry.
                RadioItemControls controls = this.radioControls[radioItem];

                this.Controls.Remove(controls.RadioButton);
                if (controls.ImageControl != null)
                {
                    this.Controls.Remove(controls.ImageControl);
                }
                this.radioControls.Remove(radioItem);

                // The selection is cleared and the event raised here because a removed button gets
                // no later CheckedChanged with Checked true.
                if (controls.RadioButton.Checked)
                {
                    this.propSelectedItem = null;
                    this.propSelectedIndex = -1;
                    this.raiseSelectedItemChanged();
                }

                // Detaching the handler first means no later CheckedChanged from this button
                // reaches the box.
                controls.RadioButton.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
                controls.RadioButton.Dispose();

                // Example: items A, B and C with C selected at 2; removing A leaves C at index 1.
                if (this.propSelectedItem != null)
                {
                    this.propSelectedIndex = this.Items.IndexOf(this.propSelectedItem);
                }

                this.resetItemIndexes();
                this.PerformSemiAutoSize();
            }
            finally
            {
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 動的に管理しているRadioButtonコントロールを一同に削除する。
        /// </summary>
        private void clearRadioButton()
        {
            try
            {
                this.SuspendLayout();

                // This removes every child control of the box at once, not only those listed in
                // radioControls.
                this.Controls.Clear();

                foreach (RadioItemControls controls in this.radioControls.Values)
                {
                    controls.RadioButton.Dispose();
                    if (controls.ImageControl != null)
                    {
                        controls.ImageControl.Dispose();
                    }
                }
                this.radioControls.Clear();

                // The selection is reset and SelectedItemChanged raised on every clear, even when
                // nothing was selected.
                this.propSelectedItem = null;
                this.propSelectedIndex = -1;
                this.raiseSelectedItemChanged();

                this.PerformSemiAutoSize();
            }
            finally
            {
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// [RadioButtonBox用] RadioButtonコントロールのTabIndexをリセットする
        /// </summary>
        private void resetItemIndexes()
        {
            // Tab order and z-order follow Items order, with each picture directly after its
            // button. Example: A with an image, then B, gives A's button 0, A's picture 1 and B's
            // button 2.
            int index = 0;
            foreach (RadioItem item in this.Items)
            {
                RadioItemControls controls;
                if (!this.radioControls.TryGetValue(item, out controls))
                {
                    // During SetItem the new item is already in Items before its controls exist,
                    // so it is skipped here without using an index.
                    continue;
                }

                controls.RadioButton.TabIndex = index;
                this.Controls.SetChildIndex(controls.RadioButton, index);
                index++;

                if (controls.ImageControl != null)
                {
                    controls.ImageControl.TabIndex = index;
                    this.Controls.SetChildIndex(controls.ImageControl, index);
                    index++;
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] 現在選択されているRadioButtonコントロールの選択を解除する。
        /// </summary>
        private void deselectRadioItem()
        {
            // Unchecking fires CheckedChanged with Checked false, which the handler ignores, so
            // the fields are cleared here instead. No SelectedItemChanged is raised on this path.
            if (this.propSelectedItem != null)
            {
                RadioItemControls controls = this.radioControls[this.propSelectedItem];
                controls.RadioButton.Checked = false;
            }
            this.propSelectedItem = null;
            this.propSelectedIndex = -1;
        }

        /// <summary>
        /// [RadioButtonBox用] RadioButtonコントロールの選択状態が変化した際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Only the button that becomes checked is handled. The sibling being unchecked raises
            // the same event and is ignored.
            if (rb.Checked)
            {
                RadioItem item = (RadioItem)rb.Tag;
                // Checking the item that is already selected again raises no event.
                if (this.propSelectedItem != item)
                {
                    this.propSelectedItem = item;
                    this.propSelectedIndex = this.Items.IndexOf(this.propSelectedItem);
                    raiseSelectedItemChanged();
                }
            }
        }

        /// <summary>
        /// [RadioButtonBox用] SelectedItemChangedイベントを発生させる
        /// </summary>
        private void raiseSelectedItemChanged()
        {
            // Handlers run synchronously, before the change that caused the event returns.
            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// [RadioButtonBox用] レイアウトを一時停止した上で、指定された操作を実行することで、
        /// プロパティの値が反映された際のレイアウトを一括して了解できるようにする。
        /// </summary>
        /// <param name="updator"></param>
        private void updateWithLayout(Action updator)
        {
            try
            {
                this.SuspendLayout();

                updator();
                // The height is recomputed while layout is still suspended, so the size change and
                // the relayout are handled together.
                this.PerformSemiAutoSize();
            }
            finally
            {
                // ResumeLayout(false) followed by PerformLayout forces a layout even though only
                // backing fields changed and nothing requested one. When an outer caller holds
                // layout suspended, PerformLayout is deferred until that caller resumes.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// The designer finds these hooks by name. ShouldSerializeX keeps X out of the generated
        /// code while it equals the default read in initControls, and ResetX restores that default
        /// through updateWithLayout. Both hooks exist for ItemHeight, ItemMargin, ImageHeight,
        /// ImageMargin and ImageIndent.
        /// </summary>
        private bool ShouldSerializeItemHeight()
        {
            return this.propItemHeight != this.defaultItemHeight;
        }

        private void ResetItemHeight()
        {
            this.updateWithLayout(() => this.propItemHeight = this.defaultItemHeight);
        }

        private bool ShouldSerializeItemMargin()
        {
            return this.propItemMargin != this.defaultItemMargin;
        }

        private void ResetItemMargin()
        {
            this.updateWithLayout(() => this.propItemMargin = this.defaultItemMargin);
        }

        private bool ShouldSerializeImageHeight()
        {
            return this.propImageHeight != this.defaultImageHeight;
        }

        private void ResetImageHeight()
        {
            this.updateWithLayout(() => this.propImageHeight = this.defaultImageHeight);
        }

        private bool ShouldSerializeImageMargin()
        {
            return this.propImageMargin != this.defaultImageMargin;
        }

        private void ResetImageMargin()
        {
            this.updateWithLayout(() => this.propImageMargin = this.defaultImageMargin);
        }

        private bool ShouldSerializeImageIndent()
        {
            return this.propImageIndent != this.defaultImageIndent;
        }

        private void ResetImageIndent()
        {
            this.updateWithLayout(() => this.propImageIndent = this.defaultImageIndent);
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. Child controls still in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "RadioButtonBox";
            this.Size = new Size(200, 50);
            this.ResumeLayout(false);
        }

        #endregion

        #region ### 内部クラス ###

        /// <summary>
        /// [RadioButtonBox用] ラジオボタンの項目情報クラス。
        /// </summary>
        public class RadioItem
        {
            /// <summary>
            /// 項目名を取得する
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// 値を取得する
            /// </summary>
            public object Value { get; private set; }

            /// <summary>
            /// 画像を取得する
            /// </summary>
            public Image Image { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="name">項目名</param>
            public RadioItem(string name) : this(name, null)
            {
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="name">項目名</param>
            /// <param name="value">値</param>
            public RadioItem(string name, object value) : this(name, value, null)
            {
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="name">項目名</param>
            /// <param name="value">値</param>
            /// <param name="image">表示するイメージ</param>
            public RadioItem(string name, object value, Image image)
            {
                // Name, Value and Image are fixed once constructed, so changing how an item looks
                // means replacing it in Items. Value is carried for the caller and is not read by
                // the box.
                this.Name = name;
                this.Value = value;
                this.Image = image;
            }
        }

        /// <summary>
        /// [RadioButtonBox用] ラジオボタンの項目コレクションクラス。
        /// </summary>
        public class RadioItemCollection : System.Collections.ObjectModel.Collection<RadioItem>
        {
            //各変更操作（追加・削除等）が行われる度に、RadioButtonコントロールを再構成する。

            #region ### プロパティ ###

            /// <summary>
            /// 親コントロールを取得する
            /// </summary>
            public RadioButtonBox Owner { get; private set; }

            #endregion

            #region ### メソッド群 ###

            /// <summary>
            /// ラジオボタンの項目コレクションに一括で追加する
            /// </summary>
            /// <param name="items">項目</param>
            public void AddRange(IEnumerable<RadioItem> items)
            {
                // Items are added one at a time, so each triggers its own control creation and
                // layout. A duplicate stops the loop, leaving the earlier items already added.
                foreach (RadioItem radioItem in items)
                {
                    this.Add(radioItem);
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="owner"></param>
            internal RadioItemCollection(RadioButtonBox owner)
            {
                if (this.Owner != null)
                {
                    throw new InvalidOperationException();
                }

                // Every change operation below calls back into this owner to keep the controls in
                // step with the list.
                this.Owner = owner;
            }

            /// <summary>
            /// 指定されたインデックスに要素を挿入する
            /// </summary>
            /// <param name="index">追加先のインデックス</param>
            /// <param name="item">追加するデータ</param>
            protected override void InsertItem(int index, RadioItem item)
            {
                // Contains uses RadioItem's default equality, so the same instance cannot appear
                // twice, while separate items with equal names are allowed.
                bool existsItem = this.Contains(item);

                if (existsItem)
                {
                    throw new ArgumentException();
                }
                else
                {
                    // The base insert runs first so that addRadioButton can find the item's index
                    // in the collection.
                    base.InsertItem(index, item);
                    Owner.addRadioButton(this[index]);
                }

            }

            /// <summary>
            /// 指定されたインデックスを新しい値に変更する
            /// </summary>
            /// <param name="index">置き換え先のインデックス</param>
            /// <param name="item">新しく置き換える内容</param>
            protected override void SetItem(int index, RadioItem item)
            {
                // Replacing an index with the item already stored there also throws, because
                // Contains finds it.
                bool existsItem = this.Contains(item);

                if (existsItem)
                {
                    throw new ArgumentException();
                }
                else
                {
                    try
                    {
                        // This outer suspension defers the forced layouts inside removeRadioButton
                        // and addRadioButton until the ResumeLayout in finally.
                        Owner.SuspendLayout();

                        var oldItem = this[index];

                        // The old controls are removed after the collection already holds the new
                        // item. If the old item was checked, the selection is cleared and the
                        // event raised before the new button is added.
                        base.SetItem(index, item);
                        Owner.removeRadioButton(oldItem);
                        Owner.addRadioButton(this[index]);
                    }
                    finally
                    {
                        Owner.ResumeLayout();
                    }
                }
            }

            /// <summary>
            /// 指定されたインデックスの要素を削除する
            /// </summary>
            /// <param name="index">削除対象のデータのインデックス</param>
            protected override void RemoveItem(int index)
            {
                var oldItem = this[index];

                // The base removal runs first, so the index recomputation in removeRadioButton
                // sees the shortened list.
                base.RemoveItem(index);
                Owner.removeRadioButton(oldItem);
            }

            /// <summary>
            /// コレクションからすべての要素を削除する
            /// </summary>
            protected override void ClearItems()
            {
                base.ClearItems();
                // clearRadioButton disposes every button and picture and resets the selection.
                Owner.clearRadioButton();
            }

            #endregion
        }

        /// <summary>
        /// [RadioButtonBox用] RadioItemに対応したRadioButtonコントロールを管理するためのクラス
        /// </summary>
        private class RadioItemControls
        {
            public RadioButton RadioButton { get; set; }
            /// <summary>
            /// ImageControl is null for items that have no image, and each use in the box checks
            /// for null before touching it.
            /// </summary>
            public PictureBox ImageControl { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RadioItemControls()
            {
            }
        }

        /// <summary>
        /// [RadioButtonBox用] RadioButtonBox専用レイアウトエンジンクラス
        /// </summary>
        private class RadioButtonBoxLayoutEngine : LayoutEngine
        {
            /// <summary>
            /// This runs for every layout of the box and recalculates all positions from the
            /// display rectangle each time.
            /// </summary>
            public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                RadioButtonBox box = container as RadioButtonBox;
                if (box == null)
                {
                    throw new NotSupportedException();
                }

                Rectangle dr;
                Point p;
                Size s;

                dr = box.DisplayRectangle;
                p = dr.Location;
                s = new Size(dr.Width, box.ItemHeight);

                // 各RadioButtonコントロールの板付位置とサイズを直接変更する。
                // Items（＝radioControlsが管理しているコレクション）は、
                // コレクションに対する個別の追加操作等を介した時点で反映されるが、
                // プロパティの値変更に伴って必要となる場合のために、配置やサイズの変更を迅速かつ
                // 一括で適用できるよう、Dock等に依らない方法を採用している。

                foreach (var item in box.Items)
                {
                    // Every item is expected to have an entry, and the indexer throws for one that
                    // does not.
                    var controls = box.radioControls[item];

                    // Hidden buttons take no space, and their pictures are left untouched.
                    if (controls.RadioButton.Visible)
                    {
                        // ラジオボタンをレイアウト
                        controls.RadioButton.Location = p;
                        controls.RadioButton.Size = s;

                        if (controls.ImageControl == null)
                        {
                            // An item without an image reserves ImageMargin + ImageHeight of empty
                            // space only when images are shown and KeepImageArea is on, as
                            // PerformSemiAutoSize also counts it.
                            if (box.ShowImage && box.KeepImageArea)
                            {
                                p.Y += box.ImageMargin + box.ImageHeight;
                            }
                        }
                        else
                        {
                            if (box.ShowImage)
                            {
                                // 画像をレイアウト
                                Point pic = p;
                                Size sz = new Size(box.DisplayRectangle.Width - box.ImageIndent, box.ImageHeight);

                                pic.Y += box.ItemHeight + box.ImageMargin;
                                pic.X += box.ImageIndent;

                                controls.ImageControl.SizeMode = box.ImageSizeMode;

                                // In AutoSize mode the picture box's current height replaces
                                // ImageHeight. Example: ImageHeight 30 with a picture box 40 high
                                // advances the position by 40 + ImageMargin.
                                if (box.ImageSizeMode == PictureBoxSizeMode.AutoSize)
                                {
                                    sz.Height = controls.ImageControl.Height;
                                }

                                controls.ImageControl.Location = pic;
                                controls.ImageControl.Size = sz;

                                p.Y += box.ImageMargin + sz.Height;
                            }
                            // With ShowImage off the picture is hidden and adds no height.
                            controls.ImageControl.Visible = box.ShowImage;
                        }

                        // Every laid-out item ends with ItemMargin, including the last. Example:
                        // ItemHeight 24, ItemMargin 6 and no images start the items at 0, 30 and
                        // 60.
                        p.Y += s.Height + box.ItemMargin;
                    }
                }

                // The return value asks the parent to lay out again when the box may size itself,
                // that is, when AutoSize or SemiAutoSize is on.
                return box.AutoSize || box.SemiAutoSize;
            }
        }

        #endregion
    }
}
