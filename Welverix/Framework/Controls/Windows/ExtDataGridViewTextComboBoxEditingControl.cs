/*
 * A ComboBox that serves as a DataGridView editing control, so the cell accepts typed text as well
 * as list items. The grid sets the row and the owning grid through the interface properties and
 * reads the formatted value back from Text. Each text change or committed selection marks the
 * value as changed and flags the current cell dirty.
 */
using System;
using System.Windows.Forms;

// DataGridView に ComboBox を表示

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// DataGridViewComboBoxCell Class.
	///  (テキストを変更できるようにする目的）
	/// </summary>
	public class ExtDataGridViewTextComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
	{
		// TextComboBox クラスのフィールド
		protected int iRowIndex;
		/// <summary>
		/// Stays null until the grid assigns EditingControlDataGridView;
		/// NotifyDataGridViewOfValueChange skips the dirty flag while it is null.
		/// </summary>
		protected DataGridView dataGridView;
		protected bool isValueChanged = false;

		public ExtDataGridViewTextComboBoxEditingControl()
		{
		}

		#region"IDataGridViewEditingControl メンバ"
		public DataGridView EditingControlDataGridView
		{
			get
			{
				return this.dataGridView;
			}
			set
			{
				this.dataGridView = value;
			}
		}

		public object EditingControlFormattedValue
		{
			get
			{
				return this.Text;
			}
			set
			{
				//ここでテキストの内容により条件分岐すれば、ドロップダウンリストによる制限はなくなる。
				this.Text = value.ToString();
				NotifyDataGridViewOfValueChange();
			}
		}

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

		public bool EditingControlValueChanged
		{
			get
			{
				return this.isValueChanged;
			}
			set
			{
				this.isValueChanged = value;
			}
		}

		public Cursor EditingPanelCursor
		{
			get
			{
				return Cursors.IBeam;
			}
		}

		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				return false;
			}
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
			this.BackColor = dataGridViewCellStyle.BackColor;
		}

		/// <summary>
		/// Returning true keeps the key in the combo; otherwise the grid gets it. For example,
		/// Right with the caret at the end and nothing selected falls through, so the grid moves to
		/// the next cell. Up is never kept here, and PageUp or PageDown are kept only after an
		/// edit.
		/// </summary>
		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			//入力キーが、カーソルキーなどかどうかを調べる
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Right:
					if (this.SelectionLength > 0 || this.SelectionStart != this.Text.Length)
						return true;
					break;
				case Keys.Left:
					if (this.SelectionLength > 0 || this.SelectionStart > 0)
						return true;
					break;
				case Keys.Up:
					break;
				case Keys.Home:
					if (this.SelectionLength != this.Text.Length)
						return true;
					break;
				case Keys.End:
					if (this.SelectionLength != this.Text.Length)
						return true;
					break;
				case Keys.PageUp:
					if (this.EditingControlValueChanged)
						return true;
					break;
				case Keys.PageDown:
					if (this.EditingControlValueChanged)
						return true;
					break;
				case Keys.Delete:
					if (SelectionLength > 0 || SelectionStart < this.Text.Length)
						return true;
					break;
				default:
					break;
			}
			// Unlisted keys, Down included, stay in the combo unless the grid asked for them.
			return !dataGridViewWantsInputKey;
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.Text;
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
			// No preparation needs to be done.
		}
		#endregion
		#region"イベント"
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			NotifyDataGridViewOfValueChange();
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);
			//ここを取得すれば、フォーカスが外れた時（コンボボックスから外れた時）に制限を付けることができる。
			NotifyDataGridViewOfValueChange();
		}
		#endregion
		#region"オーバーライド用メソッド"
		/// <summary>
		/// Virtual so that subclasses can inspect or change the value first;
		/// NotifyCurrentCellDirty(true) marks the current cell dirty, so the grid treats the edit
		/// as uncommitted.
		/// </summary>
		protected virtual void NotifyDataGridViewOfValueChange()
		{
			//ここで、値の状態を監視して値の表示変更ができる。
			isValueChanged = true;
			if (this.dataGridView != null)
				this.dataGridView.NotifyCurrentCellDirty(true);
		}
		#endregion
	}
}
