/*
 * Wraps one inner Button in a UserControl. Text and Image pass straight through to that button,
 * and its Click is raised again as this control's own ButtonClick event. The constructor must call
 * InitializeComponent before subscribing, because dButton is created there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 名称とイメージのデザインを抽象化するボタン
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    [ToolboxItem(true)]
    [Description("名称とイメージのデザインを抽象化するボタン")]
    public partial class LabelButton : UserControl
    {
        #region ユーザー定義イベント

        /// <summary>
        /// ボタンをクリックした
        /// </summary>
        public event EventHandler ButtonClick;

        #endregion

        #region コンストラクタ／デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelButton()
        {
            // This creates dButton; the subscription below would throw a NullReferenceException if
            // it ran first.
            InitializeComponent();

            // Without this forwarding, ButtonClick is never raised.
            dButton.Click += dButton_Click;

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// コントロールに関連付けられているテキストを取得または設定します。
        /// </summary>
        [Category("LabelButton")]
        [Localizable(true)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(null)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("コントロールで表示するテキストを設定・取得する。")]
        public override string Text
        {
            // Reads the inner button's text, so the text shown and the text returned are always
            // the same value.
            get
            {
                return dButton.Text;
            }
            set
            {
                dButton.Text = value;
            }
        }

        /// <summary>
        /// ラベルに表示するイメージを取得、設定
        /// </summary>
        [Category("LabelButton")]
        [Localizable(true)]
        [DefaultValue(null)]
        [Description("コントロールで表示するイメージを設定・取得する。")]
        public virtual Image Image
        {
            get
            {
                return dButton.Image;
            }
            // Assigning null clears the button's image.
            set
            {
                dButton.Image = value;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ボタンクリックイベントを発生させる
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected void OnButtonClick(EventArgs e)
        {
            // The sender is this LabelButton rather than the inner button, so handlers see the
            // wrapper. The null check skips raising when no handler is attached.
            if (null != ButtonClick) ButtonClick(this, e);
        }

        #endregion

        #region コントロールイベント

        private void dButton_Click(object sender, EventArgs e)
        {
            // The inner Click's EventArgs is passed on unchanged.
            OnButtonClick(e);
        }

        #endregion

    }
}
