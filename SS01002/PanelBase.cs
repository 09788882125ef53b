/*
 * A base user control for panels: it shows a title label and a category icon, and passes each
 * title and icon setting straight through to those two child controls. The constructor records the
 * values that InitializeComponent applied from resources into readonly fields. Each
 * ShouldSerializeX/ResetX pair compares against or restores those recorded values, so the designer
 * writes out only values that differ from the resource defaults. Setting FunctionManager hands the
 * old and new objects to a virtual hook. OnLoad resets font families outside design mode, and
 * RefreshItems is a virtual update step that derived panels can replace.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 各パネルの規定部品クラスです。
    /// </summary>
    [ToolboxItem(false)]
    public partial class PanelBase : UserControl
    {
        /// <summary>
        /// プロパティカテゴリの基底名です。
        /// </summary>
        private const string BaseName = "PanelBase";

        #region 認識記憶用フィールド

        /// <summary>
        /// タイトル表示有が設計された状態を表します。
        /// </summary>
        private readonly bool Designed_TitleVisible;

        /// <summary>
        /// タイトルテキストが設計された状態を表します。
        /// </summary>
        private readonly string Designed_TitleText;

        /// <summary>
        /// タイトルフォントが設計された状態を表します。
        /// </summary>
        private readonly Font Designed_TitleFont;

        /// <summary>
        /// タイトル前景色が設計された状態を表します。
        /// </summary>
        private readonly Color Designed_ForeColor;

        /// <summary>
        /// タイトルアイコン表示有が設計された状態を表します。
        /// </summary>
        private readonly bool Designed_TitleIconVisible;

        /// <summary>
        /// タイトルアイコンイメージが設計された状態を表します。
        /// </summary>
        private readonly Image Designed_TitleIconImage;

        /// <summary>
        /// タイトルアイコンイメージ配置状態が設計された状態を表します。
        /// </summary>
        private readonly ImageLayout Designed_TitleIconImageLayout;
        #endregion

        #region プロパティ

        /// <summary>
        /// 動作設定やモータの操作などの機能制御を行うオブジェクトを設定・取得します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SS00500.FunctionManager FunctionManager
        {
            // Hidden from the property grid and from designer serialization, so this is only ever
            // assigned from code at run time.
            get { return mFunctionManager; }
            set
            {
                // The old reference is captured before it is overwritten, so the hook can see both
                // values. There is no equality check, so assigning the same object still calls the
                // hook with Before == After.
                var before = this.mFunctionManager;
                this.mFunctionManager = value;
                this.OnFunctionManagerChanged(new FunctionManagerChangedArgs(before, this.mFunctionManager));
            }
        }
        /// <summary>
        /// 動作設定やモータの操作などの機能制御を行うオブジェクトのプライベートメンバーです。
        /// </summary>
        private SS00500.FunctionManager mFunctionManager;

        /// <summary>
        /// タイトルテキストを表示するか否かを設定・取得します。
        /// </summary>
        [Category(BaseName + ":Title"), Description("タイトルテキストを表示するか否かを設定・取得します。")]
        public bool TitleVisible
        {
            // These properties have no backing field; the child controls hold the state. The
            // values seen at design time are therefore whatever ApplyResources left on the label.
            get { return this.dLabelTitle.Visible; }
            set { this.dLabelTitle.Visible = value; }
        }

        /// <summary>
        /// タイトルテキストの内容を設定・取得します。
        /// </summary>
        [Category(BaseName + ":Title"), Description("タイトルテキストの内容を設定・取得します。"), Localizable(true)]
        public string TitleText
        {
            get { return this.dLabelTitle.Text; }
            set { this.dLabelTitle.Text = value; }
        }

        /// <summary>
        /// タイトルテキストのフォントを設定・取得します。
        /// </summary>
        [Category(BaseName + ":Title"), Description("タイトルテキストのフォントを設定・取得します。"), Localizable(true)]
        public Font TitleFont
        {
            get { return this.dLabelTitle.Font; }
            set { this.dLabelTitle.Font = value; }
        }

        /// <summary>
        /// タイトルテキストの前景色を設定・取得します。
        /// </summary>
        [Category(BaseName + ":Title"), Description("タイトルテキストの前景色を設定・取得します。")]
        public Color TitleForeColor
        {
            get { return this.dLabelTitle.ForeColor; }
            set { this.dLabelTitle.ForeColor = value; }
        }

        /// <summary>
        /// タイトルアイコンを表示するか否かを設定・取得します。
        /// </summary>
        [Category(BaseName + ":Icon"), Description("タイトルアイコンを表示するか否かを設定・取得します。")]
        public bool TitleIconVisible
        {
            get { return dCategoryIcon.Visible; }
            set { dCategoryIcon.Visible = value; }
        }

        /// <summary>
        /// タイトルアイコンイメージを設定・取得します。
        /// </summary>
        [Category(BaseName + ":Icon"), Description("タイトルアイコンイメージを設定・取得します。")]
        public Image TitleIconImage
        {
            // The icon is stored as the PictureBox's BackgroundImage rather than its Image, which
            // is why TitleIconImageLayout can control how it is placed.
            get { return dCategoryIcon.BackgroundImage; }
            set { dCategoryIcon.BackgroundImage = value; }
        }

        /// <summary>
        /// タイトルアイコンイメージのレイアウト方法を設定・取得します。
        /// </summary>
        [Category(BaseName + ":Icon"), Description("タイトルアイコンイメージのレイアウト方法を設定・取得します。")]
        public ImageLayout TitleIconImageLayout
        {
            get { return dCategoryIcon.BackgroundImageLayout; }
            set { dCategoryIcon.BackgroundImageLayout = value; }
        }
        #endregion

        #region パブリック・メソッド

        /// <summary>
        /// 新たに コントロールのインスタンスを初期化します。
        /// </summary>
        public PanelBase()
        {
            // InitializeComponent must run first because it applies the resource values, possibly
            // localized ones. The snapshot taken below then records those designed values, not the
            // control defaults.
            InitializeComponent();

            // フィールド初期化
            this.Designed_TitleVisible = dLabelTitle.Visible;
            this.Designed_TitleText = dLabelTitle.Text;
            // Only the Font reference is kept. Font overrides Equals, so ShouldSerializeTitleFont
            // compares the family, size and style rather than the instance.
            this.Designed_TitleFont = dLabelTitle.Font;
            this.Designed_ForeColor = dLabelTitle.ForeColor;
            this.Designed_TitleIconVisible = dCategoryIcon.Visible;
            this.Designed_TitleIconImage = dCategoryIcon.BackgroundImage;
            this.Designed_TitleIconImageLayout = dCategoryIcon.BackgroundImageLayout;
        }

        /// <summary>
        /// 機能管理の後処理としてパネルの更新を行います。
        /// </summary>
        /// <returns>更新有ならTrue、更新無ならFalse</returns>
        public virtual bool RefreshItems()
        {
            // Returning false means "nothing updated". Derived panels override this to refresh
            // their items and report true.
            return false;
        }
        #endregion

        #region オーバーライド

        /// <summary>
        /// Load イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントデータを格納している EventArgs。 </param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so any Load handlers run before the font
            // families are reset.
            base.OnLoad(e);

            // フォント規定フォルダを用いて規定フォントの変更
            if (!this.BelongControlDesignMode()) { this.ResetFontFamilyKnowns(); }
        }
        #endregion

        #region プロテクテッド・メソッド

        /// <summary>
        /// FunctionManagerプロパティが変更された後に呼び出されます。
        /// </summary>
        /// <param name="changeArgs">FunctionManagerプロパティの変更状態を格納している EventArgsオブジェクト。</param>
        protected virtual void OnFunctionManagerChanged(FunctionManagerChangedArgs changeArgs)
        {
        }
        #endregion

        /// <summary>
        /// TitleVisibleのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleVisible()
        {
            // The designer finds this method by its name pattern. For example, if the label was
            // designed visible (true) and the user unticks it, the comparison returns true and the
            // property is written; setting it back to true stops it being written.
            return !object.Equals(this.TitleVisible, this.Designed_TitleVisible);
        }
        /// <summary>
        /// TitleVisibleのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleVisible()
        {
            // Called from the designer's Reset command. It restores the constructor snapshot, not
            // the control's built-in default.
            this.TitleVisible = this.Designed_TitleVisible;
        }

        /// <summary>
        /// TitleTextのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleText()
        {
            // Strings are compared by value. A null title and an empty title count as different,
            // so switching between them makes the property serialize.
            return !object.Equals(this.TitleText, this.Designed_TitleText);
        }
        /// <summary>
        /// TitleTextのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleText()
        {
            this.TitleText = this.Designed_TitleText;
        }

        /// <summary>
        /// TitleFontのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleFont()
        {
            // If the TitleFont has been reset to the captured Font, the two compare equal and
            // nothing is written.
            return !object.Equals(this.TitleFont, this.Designed_TitleFont);
        }
        /// <summary>
        /// TitleFontのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleFont()
        {
            this.TitleFont = this.Designed_TitleFont;
        }

        /// <summary>
        /// ForeColorのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeForeColor()
        {
            return !object.Equals(this.ForeColor, this.Designed_ForeColor);
        }
        /// <summary>
        /// ForeColorのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetForeColor()
        {
            this.ForeColor = this.Designed_ForeColor;
        }

        /// <summary>
        /// TitleIconVisibleのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleIconVisible()
        {
            // This has the same pattern as TitleVisible, but it reads the PictureBox's Visible
            // flag.
            return !object.Equals(this.TitleIconVisible, this.Designed_TitleIconVisible);
        }
        /// <summary>
        /// TitleIconVisibleのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleIconVisible()
        {
            this.TitleIconVisible = this.Designed_TitleIconVisible;
        }

        /// <summary>
        /// TitleIconImageのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleIconImage()
        {
            // Image does not override Equals, so this comparison is by reference. Assigning a
            // different Image instance with identical pixels still counts as a change and is
            // serialized.
            return !object.Equals(this.TitleIconImage, this.Designed_TitleIconImage);
        }
        /// <summary>
        /// TitleIconImageのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleIconImage()
        {
            // This puts back the very Image instance captured at construction, so the comparison
            // above becomes equal again.
            this.TitleIconImage = this.Designed_TitleIconImage;
        }

        /// <summary>
        /// TitleIconImageLayoutのプロパティ参照デザイナ制御を行います。
        /// </summary>
        /// <returns>シリアライズする場合はTrue</returns>
        private bool ShouldSerializeTitleIconImageLayout()
        {
            // The enum is boxed and compared by value. For example, a designed Tile changed to
            // Zoom serializes, and changed back to Tile does not.
            return !object.Equals(this.TitleIconImageLayout, this.Designed_TitleIconImageLayout);
        }
        /// <summary>
        /// TitleIconImageLayoutのプロパティ参照デザイン初期化を行います。
        /// </summary>
        private void ResetTitleIconImageLayout()
        {
            this.TitleIconImageLayout = this.Designed_TitleIconImageLayout;
        }

        #region クラス/構造体

        /// <summary>
        /// FunctionManagerChangedイベントの付加情報クラスです。
        /// </summary>
        protected class FunctionManagerChangedArgs : EventArgs
        {
            /// <summary>
            /// FunctionManagerChangedイベントの付加情報オブジェクトのインスタンスを初期化します。
            /// </summary>
            /// <param name="before">FunctionManagerプロパティの変更前</param>
            /// <param name="after">FunctionManagerプロパティの変更後</param>
            public FunctionManagerChangedArgs(SS00500.FunctionManager before, SS00500.FunctionManager after)
            {
                // Both properties have private setters and are assigned only here, so a handler
                // receiving the args cannot change which managers it reports. Either value may be
                // null, for example on the first assignment.
                this.Before = before;
                this.After = after;
            }

            /// <summary>
            /// 動作設定やモータの操作などの機能制御を行うオブジェクトの変更前です。
            /// </summary>
            public SS00500.FunctionManager Before { get; private set; }

            /// <summary>
            /// 動作設定やモータの操作などの機能制御を行うオブジェクトの変更後です。
            /// </summary>
            public SS00500.FunctionManager After { get; private set; }
        }
        #endregion
    }
}
