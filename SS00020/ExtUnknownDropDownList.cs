/*
 * A drop-down list that shows "(Unknown)" when no item is selected. To do this it switches to
 * DropDown style, because only that style can show text that is not an item, and it goes back to
 * DropDownList once an item is selected. OnSelectedIndexChanged keeps isError equal to "no
 * selection". Setting IsError to true clears the selection; setting it to false selects the first
 * item. Entering the control or pressing a key while it shows "(Unknown)" sets IsError to false.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    public class ExtUnknownDropDownList : ComboBox
    {
        private bool isError;

        /// <summary>
        /// コンポーネントデザイナによって使用されます。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ExtUnknownDropDownList()
            : base()
        {
            this.InitializeComponent();

            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// エラーフラグを保持します。
        /// </summary>
        public bool IsError
        {
            get
            {
                return this.isError;
            }
            set
            {
                if (value)
                {
                    // isError is not set here; it is updated in OnSelectedIndexChanged when the
                    // selection changes.
                    this.SelectedIndex = -1;
                }
                else
                {
                    try
                    {
                        if (this.Items.Count > 0)
                        {
                            // Setting index 0 when it is already selected would not raise the
                            // event, so the handler is called directly to reset isError and the
                            // style.
                            if (this.SelectedIndex == 0)
                            {
                                this.OnSelectedIndexChanged(new EventArgs());
                            }
                            else
                            {
                                // Exceptions from the selection change, including those from event
                                // handlers, are ignored by the catch below.
                                this.SelectedIndex = 0;
                            }
                        }
                    }
                    catch
                    {
                        //無視
                    }
                }
            }
        }

        /// <summary>
        /// リストボックス内容をクリアします。
        /// </summary>
        public void Clear()
        {
            // Only deselects; the items stay in the list.
            this.SelectedIndex = -1;
        }

        /// <summary>
        /// 入力開始時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // A style other than DropDownList means the control is showing "(Unknown)".
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                IsError = false;
            }

            //親側の処理の呼び出し
            base.OnEnter(e);
        }

        /// <summary>
        /// マウスクリック時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A left click opens the list right away, whatever the current style.
            if (e.Button == MouseButtons.Left)
            {
                //ドロップダウンを展開
                this.DroppedDown = true;
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 選択変更時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // isError is set before the style changes, so handlers raised afterward see the
            // current state.
            isError = this.SelectedIndex < 0;
            if (isError)
            {
                base.DropDownStyle = ComboBoxStyle.DropDown;
                // The style is changed first because only DropDown style keeps text that is not an
                // item.
                this.Text = "(Unknown)";
            }
            else
            {
                base.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            //親側の処理の呼び出し
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// KeyDown時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //親側の処理の呼び出し
            base.OnKeyDown(e);

            // This runs after the base key handling, so the key is processed before the first item
            // is selected.
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                IsError = false;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            //IDisposableインスタンスの解放処理
            if (disposing && (this.components != null))
            {
                // The container is created in InitializeComponent and released here before the
                // base dispose.
                this.components.Dispose();
            }
            //親側の処理を呼び出し
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// コード エディタでこのメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer

    }
}
