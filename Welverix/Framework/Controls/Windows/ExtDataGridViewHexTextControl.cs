/*
 * Provides a TextBox that the DataGridView hosts as a cell editor and that accepts only
 * hexadecimal digits. Typed characters are filtered in OnKeyPress, and WM_PASTE is intercepted in
 * WndProc to block clipboard text containing any non-hex character. Every text change sets the
 * changed flag and marks the grid's current cell dirty, and the grid then reads the value back
 * through EditingControlFormattedValue in upper case. PreviewKeyDown is relayed to handlers of
 * GridKeyDown, and IsExistsEvent reports whether any are attached.
 */
namespace Welverix.Framework.Controls.Windows
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
	public class ExtDataGridViewHexTextControl : System.Windows.Forms.TextBox, System.Windows.Forms.IDataGridViewEditingControl
	{

        #region 定数
        /// <summary>
        /// Windows message number for a paste request, compared against in WndProc.
        /// </summary>
        private const int WM_PASTE = 0x0302;
        #endregion

		#region フィールド

        private System.Windows.Forms.DataGridView gridView = null;
        private int iRowIndex = 0;
        private bool isChanged = false;

		#endregion

		#region IDataGridViewEditingControl メンバ

		//***********************************************
		/// <summary>
		/// メソッド：　ApplyCellStyleToEditingControl
		/// </summary>
		//***********************************************
		public void ApplyCellStyleToEditingControl(System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
		{

			// Collapses the nine cell alignments into three horizontal ones; any value not listed
			// leaves TextAlign as it was.
			switch (dataGridViewCellStyle.Alignment)
			{
				case System.Windows.Forms.DataGridViewContentAlignment.NotSet:
					this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
					break;
				case System.Windows.Forms.DataGridViewContentAlignment.TopLeft:
				case System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft:
				case System.Windows.Forms.DataGridViewContentAlignment.BottomLeft:
					this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
					break;
				case System.Windows.Forms.DataGridViewContentAlignment.TopCenter:
				case System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter:
				case System.Windows.Forms.DataGridViewContentAlignment.BottomCenter:
					this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
					break;
				case System.Windows.Forms.DataGridViewContentAlignment.TopRight:
				case System.Windows.Forms.DataGridViewContentAlignment.MiddleRight:
				case System.Windows.Forms.DataGridViewContentAlignment.BottomRight:
					this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
					break;
			}

			// Copies the cell's colours and font so the editor looks like the cell it covers.
			this.BackColor = dataGridViewCellStyle.BackColor;
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　EditingControlDataGridView
		/// </summary>
		//***********************************************
		public System.Windows.Forms.DataGridView EditingControlDataGridView
		{
            get { return this.gridView; }
            set { this.gridView = value; }
		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　EditingControlFormattedValue
		/// </summary>
		//***********************************************
		public object EditingControlFormattedValue
		{
			get
			{
				// Upper-casing happens only on read, so typed "1af" stays as shown in the box but
				// is handed to the grid as "1AF".
				return this.Text.ToUpper();	//大文字で返す
			}
			set
			{
                // Values that are not strings are ignored and the current text is kept.
                if (value is string)
				{
                    this.Text = (string)value;
				}
			}
		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　EditingControlRowIndex
		/// </summary>
		//***********************************************
		public int EditingControlRowIndex
		{
			get
			{
                return this.iRowIndex;
			}
			set
			{
                this.iRowIndex = value;
			}
		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　EditingControlValueChanged
		/// </summary>
		//***********************************************
		public bool EditingControlValueChanged
		{
			get
			{
                return this.isChanged;
			}
			set
			{
                this.isChanged = value;
			}
		}

		//***********************************************
		/// <summary>
		/// メソッド：　EditingControlWantsInputKey
		/// </summary>
		//***********************************************
		public bool EditingControlWantsInputKey(System.Windows.Forms.Keys keyData, bool dataGridViewWantsInputKey)
		{
			// Masking drops the modifier bits, so Shift+End or Ctrl+Home still match the cases
			// below.
			switch (keyData & System.Windows.Forms.Keys.KeyCode)
			{
				// These keys stay with the text box (caret movement, deletion, Enter) instead of
				// being handled by the grid.
				case System.Windows.Forms.Keys.Return:
				case System.Windows.Forms.Keys.Prior:
				case System.Windows.Forms.Keys.Next:
				case System.Windows.Forms.Keys.End:
				case System.Windows.Forms.Keys.Home:
				case System.Windows.Forms.Keys.Delete:
					return true;
			}


			// For any other key, the editor takes it only when the grid does not want it.
			return !dataGridViewWantsInputKey;

		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　EditingPanelCursor
		/// </summary>
		//***********************************************
		public System.Windows.Forms.Cursor EditingPanelCursor
		{
			get
			{
				// Reports the text box's own cursor for the editing panel.
				return this.Cursor;
			}
		}

		//***********************************************
		/// <summary>
		/// メソッド：　GetEditingControlFormattedValue
		/// </summary>
		//***********************************************
        public object GetEditingControlFormattedValue(System.Windows.Forms.DataGridViewDataErrorContexts context)
        {
            // The error context is ignored; the same upper-cased text is returned.
            return this.EditingControlFormattedValue;
        }

		//***********************************************
		/// <summary>
		/// メソッド：　PrepareEditingControlForEdit
		/// </summary>
		//***********************************************
		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}

		//***********************************************
		/// <summary>
		/// プロパプティ：　RepositionEditingControlOnValueChange
		/// </summary>
		//***********************************************
		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				// The grid does not need to move or resize the editor when its value changes.
				return false;
			}
		}

		#endregion
		#region Public メソッド
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Paste
            if (m.Msg == WM_PASTE)
            {
                // Only text clipboard data is checked; other formats go straight to the base
                // paste.
                System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
                if (data.GetDataPresent(System.Windows.Forms.DataFormats.Text))
                {
                    // A single character outside 0-9, a-f or A-F rejects the whole paste rather
                    // than filtering it, e.g. "1F-2" pastes nothing. Empty text has no match, so
                    // it is pasted.
                    if (System.Text.RegularExpressions.Regex.IsMatch((string)data.GetData(System.Windows.Forms.DataFormats.Text),
                        "[^0-9A-Fa-f]"))
                    {
                        // Not executing paste operation
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }
		#endregion
		
        #region イベント
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // 0-9A-Fa-fのキーのみ許可する
            if (e.KeyChar >= ' ' && e.KeyChar < 127)
            {
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9')
                    && !(e.KeyChar >= 'a' && e.KeyChar <= 'f')
                    && !(e.KeyChar >= 'A' && e.KeyChar <= 'F'))
                {
                    // Marking the event handled stops the character from being inserted.
                    e.Handled = true;
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // Any change, including one made through the EditingControlFormattedValue setter, sets
            // the flag and tells the grid the cell is dirty so that the edit gets committed. This
            // relies on the grid having set EditingControlDataGridView first.
            this.isChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Private backing delegate for GridKeyDown; the public accessors combine and remove
        /// handlers on it by hand.
        /// </summary>
        private event System.Windows.Forms.PreviewKeyDownEventHandler gridKeyDown;
        public event System.Windows.Forms.PreviewKeyDownEventHandler GridKeyDown
        {
            add { gridKeyDown = (System.Windows.Forms.PreviewKeyDownEventHandler)System.Delegate.Combine(gridKeyDown, value); }
            remove { gridKeyDown = (System.Windows.Forms.PreviewKeyDownEventHandler)System.Delegate.Remove(gridKeyDown, value); }
        }
        protected override void OnPreviewKeyDown(System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // イベント処理
            if (gridKeyDown != null)
            {
                // Handlers run after the base processing and receive the same event arguments.
                gridKeyDown(this, e);
            }
        }

        public bool IsExistsEvent
        {
            // Lets callers check whether a GridKeyDown handler is already attached before adding
            // one.
            get { return (gridKeyDown != null); }
        }

        #endregion

	}
}
