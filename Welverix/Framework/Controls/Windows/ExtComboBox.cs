/*
 * Wraps a ComboBox and a read-only TextBox that both fill the control, and switches between them:
 * the ReadOnly property shows one and hides the other, copying the combo's text into the text box,
 * and while the text box is visible the TextChanged handler keeps it in sync. Most list-related
 * properties pass straight through to the inner combo, so callers work with it as if it were a
 * plain ComboBox. BaseCheck validates the combo's text, showing warnings through MessageManager
 * and handing content checks to ExtControlCheck. The constructor wires Enter, Leave, KeyDown and
 * TextChanged handlers. Enter and Leave share clrBackColorTemp to swap in and then restore a
 * highlight color, and Leave and the Return key both run SelectItemByText, which snaps typed text
 * to the first item it prefixes or clears it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張コンボボックス
    /// </summary>
    public partial class ExtComboBox : UserControl, IExtTextControl, IExtListControl, IExtCheckControl, IExtControl, IExtItemBind
    {

        // インスタンス変数
        private InputType inputType = InputType.Free;       // テキストタイプ情報
        private string strCustomPattern = "";               // カスタム正規表現パターン文字列
        /// <summary>
        /// None of these four check flags is read inside this class; they are reached through the
        /// properties, and BaseCheck passes the whole control to ExtControlCheck.CheckInputText.
        /// </summary>
        private bool isCheckDisableChar = false;            // 禁止文字チェック処理実行有無のフラグ
        private bool isCheckInputType = false;              // テキストタイプチェック処理実行有無のフラグ
        private bool isCheckByteSize = false;               // バイトサイズチェック処理実行有無のフラグ
        private bool isCheckFixLength = false;              // 固定長チェック処理実行有無のフラグ
        /// <summary>
        /// When set, its Text names the field in the W001 required-input message; when null,
        /// BaseCheck shows the generic W002 message instead.
        /// </summary>
        private Label lblTitleLabel = null;                 // タイトルとなるラベルのコントロール
        private object objSave = null;                      // 任意のオブジェクト保持
        /// <summary>
        /// Master switch for BaseCheck: while false, BaseCheck returns true at once and none of the
        /// other check flags has any effect.
        /// </summary>
        private bool isCheck = false;                       // 基本チェック処理実行有無のフラグ
        private bool isCheckEmpty = false;                  // 必須チェック処理実行有無のフラグ
        /// <summary>
        /// The item-bind settings from here through isItemBindEmpty are only stored and exposed
        /// through properties; nothing in this class applies them to the list.
        /// </summary>
        private string strItemBindDiv = "";                 // 表示アイテムの区分
        private ExtItemDisplayMode dispMode = ExtItemDisplayMode.Name;    // リストに表示されるテキストの形式
        private Char chrCodePadCharacter = ' ';             // リストに表示されるコード値のパディング文字
        private int iCodePadLength = 0;                     // リストに表示されるコード値のパディング長
        private bool isItemBindEmpty = false;               // 空要素の有無フラグ
        /// <summary>
        /// While false, SelectItemByText on Leave or Return replaces typed text with the first item
        /// it prefixes, or clears it when no item matches; while true, any typed text is kept.
        /// </summary>
        private bool isFreeText = false;                    // 任意文字の入力可／不可設定
        /// <summary>
        /// Written by the Enter handler and read back by Leave. Color.Empty stands for "was the
        /// default Window color", so assigning it in Leave resets BackColor to the default rather
        /// than pinning a fixed color.
        /// </summary>
        private Color clrBackColorTemp = Color.Empty;       // コントロールのバックカラー（一時保存用）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExtComboBox()
        {

            // Must run before SetComboBoxEvent, because the handlers are attached to
            // cmbExtComboBox, which InitializeComponent creates.
            InitializeComponent();

            // コンボボックスに内包するイベントを作成
            SetComboBoxEvent();
        }

        /// <summary>
        /// 入力文字の属性の取得・設定を行います。
        /// </summary>
        [Description("入力文字の属性の取得・設定を行います。")]
        public InputType ExtTextType
        {
            get { return inputType; }
            set
            {
                inputType = value;
                // Setting the type also sets the inner combo's IME mode from
                // ExtControlUtil.GetImeMode. The ImeMode property below writes the same setting,
                // so whichever is assigned last wins.
                cmbExtComboBox.ImeMode = ExtControlUtil.GetImeMode(inputType);
            }
        }

        /// <summary>
        /// SEは使用しない(使用は禁止です）
        /// 基本チェック（属性チェック）処理の任意の正規表現文字列の取得・設定を行います。
        /// </summary>
        [Description("基本チェック（属性チェック）処理の任意の正規表現文字列の取得・設定を行います。")]
        public string ExtCustomPattern
        {
            get { return strCustomPattern; }
            set { strCustomPattern = value; }
        }

        /// <summary>
        /// 基本チェック（禁止文字チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（禁止文字チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckDisableChar
        {
            get { return isCheckDisableChar; }
            set { isCheckDisableChar = value; }
        }

        /// <summary>
        /// 基本チェック（属性チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（属性チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckInputType
        {
            get { return isCheckInputType; }
            set { isCheckInputType = value; }
        }

        /// <summary>
        /// 基本チェック（バイトサイズチェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（バイトサイズチェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckByteSize
        {
            get { return isCheckByteSize; }
            set { isCheckByteSize = value; }
        }

        /// <summary>
        /// 基本チェック（固定長チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（固定長チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckFixLength
        {
            get { return isCheckFixLength; }
            set { isCheckFixLength = value; }
        }

        /// <summary>
        /// リスト表示要素のフィルター文字列の取得・設定
        /// </summary>
        [Description("リスト表示要素のフィルター文字列の取得・設定")]
        public string ExtRowFilter
        {
            get
            {
                // The filter only works when the data source is a BindingSource; with a DataTable
                // or any other source the getter returns "" and the setter silently does nothing.
                if (cmbExtComboBox.DataSource is BindingSource)
                {
                    return ((BindingSource)cmbExtComboBox.DataSource).Filter;
                }
                return "";
            }
            set
            {
                if (cmbExtComboBox.DataSource is BindingSource)
                {
                    ((BindingSource)cmbExtComboBox.DataSource).Filter = value;
                }
            }
        }

        /// <summary>
        /// 選択行のDataRow取得
        /// </summary>
        [Description("選択行のDataRow取得")]
        public DataRow ExtSelectedRow
        {
            // The row is looked up from the current DataSource at the current SelectedIndex, so
            // nothing is cached; when nothing is selected, SelectedIndex is -1 and that value is
            // passed on as is.
            get { return ExtControlUtil.GetDataRow(cmbExtComboBox.DataSource, cmbExtComboBox.SelectedIndex); }
        }

        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel 
        { 
            get { return lblTitleLabel; }
            set { lblTitleLabel = value; }
        }

        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get { return objSave; }
            set { objSave = value; }
        }

        /// <summary>
        /// 基本チェック処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheck
        {
            get { return isCheck; }
            set { isCheck = value; }
        }

        /// <summary>
        /// 基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckEmpty
        {
            get { return isCheckEmpty; }
            set { isCheckEmpty = value; }
        }

        /// <summary>
        /// 基本チェック処理です。ExtIsCheckが真の場合にチェック処理が作動します。
        /// </summary>
        /// <returns>基本チェック条件に問題がなければTrue。問題があればFalse。</returns>
        public bool BaseCheck()
        {
            if (!isCheck)
            {
                return true;
            }

            // 必須チェック
            if (isCheckEmpty)
            {
                // The required check looks at the displayed text, not SelectedValue. Text typed
                // with ExtIsFreeText on therefore counts as filled even when it matches no item.
                if (!CheckUtil.HasSize(cmbExtComboBox.Text))
                {
                    if (!CheckUtil.IsNull(lblTitleLabel))
                    {
                        // メッセージコード(W001)「【{0}】は必須入力です。」
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W001", lblTitleLabel.Text);
                    }
                    else
                    {
                        // メッセージコード(W002)「必須入力の項目が入力されていません。」
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W002");
                    }
                    // Returns at the first failure, so only one message is shown and the content
                    // checks below are skipped.
                    return false;
                }
            }

            // 入力された文字列の基本チェック
            if (CheckUtil.HasSize(cmbExtComboBox.Text))
            {
                if (!ExtControlCheck.CheckInputText(this, cmbExtComboBox.Text, cmbExtComboBox.MaxLength))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 表示アイテムに設定する区分コードの取得・設定を行います。
        /// </summary>
        [Description("表示アイテムに設定する区分コードの取得・設定を行います。")]
        public string ExtItemBindDivision
        {
            get { return strItemBindDiv; }
            set { strItemBindDiv = value; }
        }

        /// <summary>
        /// リストに表示されるテキストの形式を設定します。
        /// </summary>
        [Description("リストに表示されるテキストの形式を設定します。")]
        public ExtItemDisplayMode DisplayMode
        {
            get { return dispMode; }
            set { dispMode = value; }
        }

        /// <summary>
        /// リストに表示されるコード値のパディング文字を取得・設定します。
        /// </summary>
        [Description("リストに表示されるコード値のパディング文字を取得・設定します。")]
        public Char ExtItemCodePadCharacter
        {
            get { return chrCodePadCharacter; }
            set { chrCodePadCharacter = value; }
        }

        /// <summary>
        /// リストに表示されるコード値のパディング長を取得・設定します。（0の場合、パディングしない）
        /// </summary>
        [Description("リストに表示されるコード値のパディング長を取得・設定します。（0の場合、パディングしない）")]
        public int ExtItemCodePadLength
        {
            get { return iCodePadLength; }
            set { iCodePadLength = value; }
        }

        /// <summary>
        /// ExtItemBindDivision設定での空要素の有無を設定・取得を行います。
        /// </summary>
        [Description("ExtItemBindDivision設定での空要素の有無を設定・取得を行います。")]
        public bool ExtItemBindIsEmpty
        {
            get { return isItemBindEmpty; }
            set { isItemBindEmpty = value; }
        }

        /// <summary>
        /// アイテムに一致しない文字列の入力可／不可の設定・取得を行います。
        /// </summary>
        [Description("アイテムに一致しない文字列の入力可／不可の設定・取得を行います。")]
        public bool ExtIsFreeText
        {
            get { return isFreeText; }
            set { isFreeText = value; }
        }
        /// <summary>
        /// 読み取り専用のラベルに変更します。
        /// </summary>
        [Description("読み取り専用のラベルに変更します。")]
        public bool ReadOnly
        {
            get
            {
                // Read-only state is not stored in a field; it is derived from whether the text
                // box is visible.
                return this.txtExtComboBox.Visible;
            }
            set
            {
                this.txtExtComboBox.Visible = value;
                this.cmbExtComboBox.Visible = !value;

                // Removes the whole user control from the tab order while read-only. The text
                // box's TabStop is forced back to false on every assignment, so it never takes
                // focus by tabbing.
                TabStop = !value;
                this.txtExtComboBox.TabStop = false;

                // Trueの場合は、ComboBoxの値をラベルにコピーする。falseの場合、ラベルに変更はない。
                if (value)
                {
                    // Copies the text once when switching on; after that,
                    // cmbExtComboBox_TextChanged keeps the text box in step while it stays
                    // visible.
                    txtExtComboBox.Text = cmbExtComboBox.Text;
                }
            }
        }

        #region Non-Browsable

        /// <summary>
        /// ComboBoxを返します。
        /// </summary>
        public System.Windows.Forms.ComboBox ComboboxProperty
        {
            get { return this.cmbExtComboBox; }
            // The setter is empty, so assigning this property has no effect.
            set { }
        }

        /// <summary>
        /// コンボボックスでデータをリストとして表示する場合の、情報源となるコレクションを取得・設定します。
        /// </summary>
        public object DataSource
        {
            get { return this.cmbExtComboBox.DataSource; }
            set { this.cmbExtComboBox.DataSource = value; }
        }

        // ----- プロパティ -----

        // 以下、プロパティはすべて内包するコンボボックスによる処理を行う。
        //   (プロパティの一部は、ユーザーコントロールとしての見た目からみて
        //    必要のないもの等がありますが、基本的にはすべて実装のものどおりとします。）

        /// <summary>
        /// データソースにリストされている項目に表示する値を取得・設定します。
        /// </summary>
        public string DisplayMember
        {
            get { return this.cmbExtComboBox.DisplayMember; }
            set { this.cmbExtComboBox.DisplayMember = value; }
        }

        /// <summary>
        /// データソースからフォーカスされている項目の値を取得・設定します。
        /// </summary>
        public string ValueMember
        {
            get { return this.cmbExtComboBox.ValueMember; }
            set { this.cmbExtComboBox.ValueMember = value; }
        }

        /// <summary>
        /// コンボボックス アイテムのコレクションを取得・設定します。
        /// </summary>
        public ComboBox.ObjectCollection Items
        {
            get { return this.cmbExtComboBox.Items; }
            // The setter is empty; callers change the list through the returned collection
            // instead.
            set { }
        }

        /// <summary>
        /// コンボボックスの描画動作を取得・設定します。
        /// </summary>
        public DrawMode DrawMode
        {
            get { return this.cmbExtComboBox.DrawMode; }
            set { this.cmbExtComboBox.DrawMode = value;}
        }

        /// <summary>
        /// コンボボックスのスタイルを取得・設定します。
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get { return this.cmbExtComboBox.DropDownStyle; }
            set { this.cmbExtComboBox.DropDownStyle = value;}
        }

        /// <summary>
        /// 表示する値のフォーマット方法を取得・設定します。
        /// </summary>
        public string FormatString
        {
            get { return this.cmbExtComboBox.FormatString; }
            set { this.cmbExtComboBox.FormatString = value;}
        }

        /// <summary>
        /// 書式指定がリストに表示されるかどうかを取得・設定します。
        /// </summary>
        public bool FormattingEnabled
        {
            get { return this.cmbExtComboBox.FormattingEnabled; }
            set { this.cmbExtComboBox.FormattingEnabled = value;}
        }

        /// <summary>
        /// 特定の文字(かなと漢字)の入力をコントロールします。
        /// </summary>
        public ImeMode ImeMode
        {
            get { return this.cmbExtComboBox.ImeMode; }
            set { this.cmbExtComboBox.ImeMode = value;}
        }

        /// <summary>
        /// 現在選択されているアイテムのインデックス番号を返します。
        /// </summary>
        public int SelectedIndex
        {
            get { return this.cmbExtComboBox.SelectedIndex; }
            set { this.cmbExtComboBox.SelectedIndex = value;}
        }

        /// <summary>
        /// コンボボックスで現在選択されているアイテムを返します。
        /// </summary>
        public object SelectedItem
        {
            get { return this.cmbExtComboBox.SelectedItem; }
            set { this.cmbExtComboBox.SelectedItem = value; }
        }

        /// <summary>
        /// コンボボックス内のテキスト選択しているテキストを返します。
        /// </summary>
        public string SelectedText
        {
            get { return this.cmbExtComboBox.SelectedText; }
            set { this.cmbExtComboBox.SelectedText = value; }
        }

        /// <summary>
        /// ValueMemberとなっているデータソースフィールドの値を返します。
        /// </summary>
        public object SelectedValue
        {
            get { return this.cmbExtComboBox.SelectedValue; }
            set { this.cmbExtComboBox.SelectedValue = value; }
        }

        /// <summary>
        /// コンボボックスアイテムがアルファベット順に表示されるかどうかを返します。
        /// </summary>
        public bool Sorted
        {
            get { return this.cmbExtComboBox.Sorted; }
            set { this.cmbExtComboBox.Sorted = value; }
        }

        /// <summary>
        /// コンボボックスに表示されているテキストを取得・設定します。
        /// </summary>
        public override string Text
        {
            // Overrides UserControl.Text so that callers and BaseCheck read and write the same
            // value as the inner combo.
            get { return this.cmbExtComboBox.Text; }
            set { this.cmbExtComboBox.Text = value; }
        }

        #endregion

        /// <summary>
        /// コンボボックス関連のイベントを適応
        /// </summary>
        private void SetComboBoxEvent()
        {
            // コンボボックスEnterイベント作成
            this.cmbExtComboBox.Enter += new EventHandler(cmbExtComboBox_Enter);

            // コンボボックスLeaveイベント作成
            this.cmbExtComboBox.Leave += new EventHandler(cmbExtComboBox_Leave);

            // Pressing Return runs the same item matching as leaving the combo, so the text snaps
            // to an item without moving focus.
            this.cmbExtComboBox.KeyDown += new KeyEventHandler(cmbExtComboBox_KeyDown);

            this.cmbExtComboBox.TextChanged += new EventHandler(cmbExtComboBox_TextChanged);

        }

        /// <summary>
        /// コンボボックスにフォーカスが入った時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExtComboBox_Enter(object sender, EventArgs e)
        {
            // FindForm returns null when the control is not on a form; the type test then fails
            // and the color is left unchanged.
            Form frmActive = this.FindForm();

            if (frmActive is ExtForm && ((ExtForm)frmActive).ExtIsActiveTextBackColorChange)
            {
                // コントロールのバックカラーの一時保存
                if (cmbExtComboBox.BackColor.Equals(SystemColors.Window))
                {
                    clrBackColorTemp = Color.Empty;
                }
                else
                {
                    clrBackColorTemp = this.cmbExtComboBox.BackColor;
                }

                // コントロールの色変更
                cmbExtComboBox.BackColor = ((ExtForm)frmActive).ExtActiveTextBackColor;
            }
        }

        /// <summary>
        /// コンボボックスのフォーカスが外れた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExtComboBox_Leave(object sender, EventArgs e)
        {
            Form frmActive = this.FindForm();

            // The color is restored only if the form still has the option on; if it is switched
            // off between Enter and Leave, the highlight color stays.
            if (frmActive is ExtForm && ((ExtForm)frmActive).ExtIsActiveTextBackColorChange)
            {
                // コントロールのバックカラー戻し
                cmbExtComboBox.BackColor = clrBackColorTemp;
            }
            // Runs on every Leave, whatever the form type, so free-text rules apply even when no
            // color change happens.
            SelectItemByText();
        }

        /// <summary>
        /// コンボボックスの文字が変換した時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExtComboBox_TextChanged(object sender, EventArgs e)
        {
            // 入力した値を同じ値のラベルにコピーする
            if (this.txtExtComboBox.Visible) 
            {
                this.txtExtComboBox.Text = this.cmbExtComboBox.Text;
            }
        }
        
        /// <summary>
        /// コンボボックス内にキー入力された場合のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbExtComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so only a bare Return matches; Shift+Return or
            // Ctrl+Return does nothing here.
            if (e.KeyData.Equals(Keys.Return))
            {
                SelectItemByText();
            }
        }

        /// <summary>
        /// コンボボックスの内容でアイテムを選択する
        /// </summary>
        private void SelectItemByText()
        {
            // アイテムに一致しない文字列の入力不可であり、ドロップダウンスタイルが
            // DropDownListでない、入力文字が指定されている場合
            if (!isFreeText && !cmbExtComboBox.DropDownStyle.Equals(ComboBoxStyle.DropDownList)
                && cmbExtComboBox.Text.Length > 0)
            {
                bool isLikeFound = false;
                string strDispMember = "";

                // The column names are checked against the first item's table only, which assumes
                // that every item comes from the same DataTable.
                if (cmbExtComboBox.DataSource != null && cmbExtComboBox.Items.Count > 0
                    && cmbExtComboBox.Items[0] is DataRowView)
                {
                    // DisplayMember is preferred and ValueMember is the fallback; if the table has
                    // neither column, strDispMember stays empty and the ToString comparison below
                    // is used.
                    if (((DataRowView)cmbExtComboBox.Items[0]).Row.Table.Columns.Contains(cmbExtComboBox.DisplayMember))
                    {
                        strDispMember = cmbExtComboBox.DisplayMember;
                    }
                    else if (((DataRowView)cmbExtComboBox.Items[0]).Row.Table.Columns.Contains(cmbExtComboBox.ValueMember))
                    {
                        strDispMember = cmbExtComboBox.ValueMember;
                    }
                }

                if (strDispMember.Length > 0)
                {
                    for (int i = 0; i < cmbExtComboBox.Items.Count; i++)
                    {
                        // Prefix match using culture-sensitive StartsWith, and the first match
                        // wins: with items "Tokyo" then "Tokushima", typing "Tok" selects index 0.
                        if (((DataRowView)cmbExtComboBox.Items[i])[strDispMember].ToString().StartsWith(cmbExtComboBox.Text))
                        {
                            cmbExtComboBox.SelectedIndex = i;
                            isLikeFound = true;
                            break;
                        }
                    }
                }else
                {
                    // Used for items that are not DataRowView, comparing each item's ToString
                    // result against the typed text.
                    for (int i = 0; i < cmbExtComboBox.Items.Count; i++)
                    {
                        if (cmbExtComboBox.Items[i].ToString().StartsWith(cmbExtComboBox.Text))
                        {
                            cmbExtComboBox.SelectedIndex = i;
                            isLikeFound = true;
                            break;
                        }
                    }

                }

                // No item starts with the text: the selection and the text are both cleared, so a
                // field with ExtIsCheckEmpty on will then fail BaseCheck.
                if (!isLikeFound)
                {
                    // The index is reset before the text is cleared, so that clearing the text
                    // does not leave the earlier item selected.
                    cmbExtComboBox.SelectedIndex = -1;
                    cmbExtComboBox.Text = "";
                }
            }
        }
    }
}
