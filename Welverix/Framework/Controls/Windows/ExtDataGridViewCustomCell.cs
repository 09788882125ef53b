/*
 * Adds designer-set extras to DataGridView columns and cells. The text and image columns store a
 * name division and code pair plus a sort flag. The hex text column is built around a hex text
 * cell template. Key presses in the cell's editing control become KeyEventArgs in the cell and are
 * passed on to the column's KeyDown listeners, with the column as sender. The code-name column
 * adds or rewrites a computed string column in the underlying DataTable once DataSource_Changed is
 * called with the grid's DataView, so the grid shows the parent row's name, optionally prefixed by
 * a code and a colon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welverix.Framework.Common;
using System.Data;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// 拡張コントロール generic
	/// </summary>
	public class ExtDataGridViewTextBoxColumn : DataGridViewTextBoxColumn, IExtTextBind, IExtDataGridViewSortOn
	{
		/// <summary>
		/// Both default to empty strings, so a column that is never configured reports empty values
		/// rather than null.
		/// </summary>
		string strTextBindDiv = "";
		string strTextBindCode = "";
		/// <summary>
		/// A new column counts as sortable until ExtSortOn is set to false.
		/// </summary>
		bool isExtSortOn = true;

		// IExtTextBind  プロパティ
		#region IExtTextBind プロパティ
		/// <summary>
		/// テキストプロパティに設定する名称の区分の取得・設定を行います。 
		/// </summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			set
			{
				strTextBindDiv = value;
			}
			get
			{
				return strTextBindDiv;
			}
		}

		/// <summary>
		/// テキストプロパティに設定する名称のコードの取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			set
			{
				strTextBindCode = value;
			}
			get
			{
				return strTextBindCode;
			}
		}
		#endregion

		#region IExtDataGridViewSortOn プロパティ
		///<summary>
		/// 拡張 ソート用 プロパティ
		/// True;ソートする
		/// False;ソートしない
		///</summary>
		public bool ExtSortOn
		{
			set
			{
				isExtSortOn = value;
			}
			get
			{
				return isExtSortOn;
			}
		}
		#endregion

		/// <summary>
		/// コンストラクター
		/// </summary>
		public ExtDataGridViewTextBoxColumn()
			: base()
		{
		}

		#region Clone
		public override object Clone()
		{
			// base.Clone copies only the built-in column settings, so the bind division and code
			// are copied here; without this the copy would hold empty strings.
			ExtDataGridViewTextBoxColumn clone = (ExtDataGridViewTextBoxColumn)base.Clone();
			clone.ExtTextBindDivision = this.ExtTextBindDivision;
			clone.ExtTextBindCode = this.ExtTextBindCode;
			return clone;
		}
		#endregion
	}

	/// <summary>
	/// 拡張コントロール
	/// </summary>
	public class ExtDataGridViewImageColumn : DataGridViewImageColumn, IExtTextBind, IExtDataGridViewSortOn
	{
		string strTextBindDiv = "";
		string strTextBindCode = "";
		bool isExtSortOn = true;

		// IExtTextBind  プロパティ
		#region IExtTextBind プロパティ
		/// <summary>
		/// テキストプロパティに設定する名称の区分の取得・設定を行います。 
		/// </summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision
		{
			set
			{
				strTextBindDiv = value;
			}
			get
			{
				return strTextBindDiv;
			}
		}

		/// <summary>
		/// テキストプロパティに設定する名称のコードの取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode
		{
			set
			{
				strTextBindCode = value;
			}
			get
			{
				return strTextBindCode;
			}
		}
		#endregion

		#region IExtDataGridViewSortOn プロパティ
		///<summary>
		/// 拡張 ソート用 プロパティ
		/// True;ソートする
		/// False;ソートしない
		///</summary>
		public bool ExtSortOn
		{
			set
			{
				isExtSortOn = value;
			}
			get
			{
				return isExtSortOn;
			}
		}
		#endregion

		/// <summary>
		/// コンストラクター
		/// </summary>
		public ExtDataGridViewImageColumn()
			: base()
		{
		}

		#region Clone
		public override object Clone()
		{
			ExtDataGridViewImageColumn clone = (ExtDataGridViewImageColumn)base.Clone();
			clone.ExtTextBindDivision = this.ExtTextBindDivision;
			clone.ExtTextBindCode = this.ExtTextBindCode;
			return clone;
		}
		#endregion
	}

	/// <summary>
	/// 16進文字制限付きTEXTBOXセル
	///   参考：http://www.atmarkit.co.jp/fdotnet/dotnettips/940incelledit/incelledit.html
	/// </summary>
	public class ExtDataGridViewHexTextCell : DataGridViewTextBoxCell
	{
		public override Type EditType
		{
			get
			{
				//編集のときに表示するコントロールの型を返す
				return typeof(ExtDataGridViewHexTextControl);
			}
		}

		/// <summary>
		/// Takes the length cap from the owning column's MaxInputLength, so OwningColumn must be an
		/// ExtDataGridViewHexTextColumn for the cast to succeed; a DBNull or null Value leaves the
		/// control's text as it is.
		/// </summary>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			// 基底（DataGridViewTextBoxCell）は呼ばない: Mono ではそれが編集コントロールを自前の TextBox に差し替え、
			// BeginEdit が EditType から作ったこの ExtDataGridViewHexTextControl が使われなくなる
			ExtDataGridViewHexTextControl ctrl = this.DataGridView.EditingControl as ExtDataGridViewHexTextControl;
			// The grid can reuse one editing control across edits, so the relay is attached only
			// when IsExistsEvent is false rather than once per edit.
			if (!ctrl.IsExistsEvent)
			{
				ctrl.GridKeyDown += new PreviewKeyDownEventHandler(ctrl_PreviewKeyDown);
			}
			//編集コントロールに値プロパティがある場合のみ
			if (this.Value != System.DBNull.Value && this.Value != null)
				ctrl.Text = (string)this.Value;

			//---入力文字制限をかける---
			ctrl.MaxLength = ((ExtDataGridViewHexTextColumn)this.OwningColumn).MaxInputLength;
		}

		private KeyEventHandler _keyDown;
		public event KeyEventHandler KeyDown
		{
			add
			{
				this._keyDown += value;
			}
			remove
			{
				this._keyDown -= value;
			}
		}

		/// <summary>
		/// キーダウンイベント中継
		/// </summary>
		private void ctrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Only the key data is carried over; for example, Shift+A becomes KeyCode A with Shift
			// true, and the sender stays the editing control.
			KeyEventArgs args = new KeyEventArgs(e.KeyData);
			if (this._keyDown != null)
				this._keyDown(sender, args);
		}

		public override object Clone()
		{
			// The grid creates new cells by cloning the column's CellTemplate, so copying _keyDown
			// keeps each new cell wired to the handler the column constructor attached.
			ExtDataGridViewHexTextCell cell = (ExtDataGridViewHexTextCell)base.Clone();
			cell._keyDown = this._keyDown;
			return cell;
		}
	}

	/// <summary>
	/// 16進文字制限付きTEXTBOXカラム
	/// </summary>
	public class ExtDataGridViewHexTextColumn : DataGridViewColumn
	{
		public ExtDataGridViewHexTextColumn() : base(new ExtDataGridViewHexTextCell())
		{
			((ExtDataGridViewHexTextCell)this.CellTemplate).KeyDown += new KeyEventHandler(this.ExtDataGridViewHexTextColumn_KeyDown);
		}

		/// <summary>
		/// The value is kept on the template cell rather than in a field; InitializeEditingControl
		/// reads it through OwningColumn, so a change takes effect on the next edit.
		/// </summary>
		public int MaxInputLength
		{
			get { return ((ExtDataGridViewHexTextCell)this.CellTemplate).MaxInputLength; }
			set { ((ExtDataGridViewHexTextCell)this.CellTemplate).MaxInputLength = value; }
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				base.CellTemplate = value;
			}
		}

		public override object Clone()
		{
			ExtDataGridViewHexTextColumn column = (ExtDataGridViewHexTextColumn)base.Clone();
			column.MaxInputLength = this.MaxInputLength;
			column._keyDown = this._keyDown;
			return column;
		}

		private KeyEventHandler _keyDown;
		public event KeyEventHandler KeyDown
		{
			add
			{
				this._keyDown += value;
			}
			remove
			{
				this._keyDown -= value;
			}
		}

		/// <summary>
		/// Re-raises the key with the column as sender, so listeners see which column the key came
		/// from.
		/// </summary>
		private void ExtDataGridViewHexTextColumn_KeyDown(object sender, KeyEventArgs e)
		{
			if (this._keyDown != null)
				this._keyDown(this, e);
		}
	}

	#region コードと名称が反転して表示されるための各カラム
	/// <summary>
	/// コードと名称が反転して表示されるためのコントロール
	/// </summary>
	public class ExtDataGridViewCodeNameColumn : DataGridViewTextBoxColumn, IExtDataGridViewDataSourceChange, IExtDataGridViewSortOn
	{
		/// <summary>
		/// Looked up again on each DataSource_Changed call; it is null until then, or when the
		/// DataSet has no relation with that name.
		/// </summary>
		DataRelation rel = null;

		///<summary>
		/// 拡張 リレーションシップ　プロパティ
		///</summary>
		private string strRelation = null;

		///<summary>
		/// 拡張 親テーブルのカラム名　プロパティ
		///</summary>
		private string strParentColumnName = null;

		///<summary>
		/// 拡張 子テーブルのカラム名　プロパティ
		///</summary>
		private string strChildColumnName = null;

		///<summary>
		/// 拡張 ソート用 プロパティ
		/// True;ソートする
		/// False;ソートしない
		///</summary>
		private bool isExtSortOn = true;

		#region IExtDataGridViewDataSourceChange メンバ
		///<summary>
		/// 拡張 リレーションシップ　プロパティ
		///</summary>
		public string Relation
		{
			get { return this.strRelation; }
			set
			{
				// An unbound column binds to a column named after the relation, which
				// DataSource_Changed then creates; for example, Relation "R1" on an unbound column
				// sets DataPropertyName to "R1".
				if (this.DataPropertyName.Length < 1)
				{
					this.DataPropertyName = value;
				}

				this.strRelation = value;
			}
		}

		///<summary>
		/// 拡張 親テーブルのカラム名　プロパティ
		///</summary>
		public string ParentColumnName
		{
			get { return this.strParentColumnName; }
			set { this.strParentColumnName = value; }
		}

		///<summary>
		/// 拡張 子テーブルのカラム名　プロパティ
		///</summary>
		public string ChildColumnName
		{
			get { return this.strChildColumnName; }
			set { this.strChildColumnName = value; }
		}

		///<summary>
		/// データソース変更された時のデータ変更関数
		///</summary>
		/// <seealso cref="IExtDataGridViewDataSourceChange.DataSource_Changed"/>
		public void DataSource_Changed(DataView viewSource)
		{
			DataTable tableSource = viewSource.Table;

			// リレーションシップ取得
			this.rel = tableSource.DataSet.Relations[this.strRelation];

			// DataRelationCollection returns null for an unknown name, so in that case the table
			// is left untouched.
			if (rel == null)
			{
				return;
			}

			// Builds a DataColumn expression. With ChildColumnName "CODE", Relation "R1" and
			// ParentColumnName "NAME" it is CODE + ':' + Parent(R1).NAME, which gives "001:Apple"
			// for code 001 whose parent name is Apple. With no child column it is only
			// Parent(R1).NAME.
			string strSQL = "";

			// 子テーブル取得用SQL設定
			if (this.strChildColumnName != null && this.strChildColumnName.Length > 0)
			{
				strSQL += this.strChildColumnName + " + ':' + ";
			}

			// 親テーブル取得用SQL設定
			strSQL += "Parent(" + rel.RelationName + ")." + this.strParentColumnName;

			// カラムが存在しない場合は追加
			if (tableSource.Columns.Contains(this.DataPropertyName) == false)
			{
				// The new column is a computed string column, so its values follow the parent row.
				DataColumn column = new DataColumn(this.DataPropertyName, typeof(String), strSQL);
				tableSource.Columns.Add(column);
			}
			else
			{
				// An existing column only has its expression replaced, so repeated calls do not
				// add duplicate columns.
				tableSource.Columns[this.DataPropertyName].Expression = strSQL;
			}
		}
		#endregion

		#region Clone
		public override object Clone()
		{
			// Clone calls base.Clone for the column settings, then copies the three relation
			// settings and ExtSortOn.
			ExtDataGridViewCodeNameColumn clone = (ExtDataGridViewCodeNameColumn)base.Clone();
			// Going through the Relation setter keeps the DataPropertyName that base.Clone copied,
			// unless that name was empty.
			clone.Relation = this.strRelation;
			clone.ParentColumnName = this.strParentColumnName;
			clone.ChildColumnName = this.strChildColumnName;
			clone.ExtSortOn = this.ExtSortOn;
			return clone;
		}
		#endregion

		#region IExtDataGridViewSortOn プロパティ
		///<summary>
		/// 拡張 ソート用 プロパティ
		/// True;ソートする
		/// False;ソートしない
		///</summary>
		public bool ExtSortOn
		{
			set
			{
				isExtSortOn = value;
			}
			get
			{
				return isExtSortOn;
			}
		}
		#endregion
	}
	#endregion
}
