using System;
using System.Windows.Forms;
using System.Data;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// バイト長
	/// </summary>
	public enum ByteLength
	{
		/// <summary>
		/// The values equal the byte count, so they can be used directly as sizes.
		/// </summary>
		One = 1,
		Two = 2,
		Four = 4,
		Eight = 8
	}

	/// <summary>
	/// データの一致基準
	/// </summary>
	public enum ExtItemDisplayMode
	{
		/// <summary>
		/// コード名称で判定するモード
		/// </summary>
		Name,

		/// <summary>
		/// ユーザ定義コードで判定するモード
		/// </summary>
		Code,

		/// <summary>
		/// コロン区切りで コード + 名称 で判定するモード
		/// </summary>
		CodeColonName
	}

	/// <summary>
	/// イベント発生用インターフェイス
	/// </summary>
	public interface IExtControl
	{
		/// <summary>
		/// イベント発生用 設定タイトルラベル
		/// </summary>
		System.Windows.Forms.Label ExtTitleLabel { get; set; }

		/// <summary>
		/// 前面表示用 入力数値
		/// </summary>
		object ExtSaveObject { get; set; }
	}

	/// <summary>
	/// デザイナーに埋め込む拡張インターフェイス
	/// </summary>
	public interface IExtCheckControl : IExtControl
	{
		#region プロパティ
		/// <summary>
		/// 入力チェックをする
		/// </summary>
		bool ExtIsCheck { get;set;}

		/// <summary>
		/// 空の場合チェックしない
		/// </summary>
		bool ExtIsCheckEmpty { get;set; }
		#endregion
		/// <summary>
		/// チェックの結果を返す
		/// </summary>
		/// <returns>
		/// True：入力エラーなし
		/// False：入力エラーあり
		/// </returns>
		bool BaseCheck();
	}

	/// <summary>
	/// コード名称で表示される拡張インターフェイス
	/// </summary>
	public interface IExtItemBind
	{
		#region プロパティ
		/// <summary>
		/// コード名称する区分を設定
		/// </summary>
		string ExtItemBindDivision { get; set; }

		/// <summary>
		/// コード名称表示モード
		/// </summary>
		ExtItemDisplayMode DisplayMode { get;set;}

		/// <summary>
		/// 名称検索コード補間文字
		/// </summary>
		char ExtItemCodePadCharacter { get;set;}

		/// <summary>
		/// 名称検索コード補間元桁指定
		/// </summary>
		int ExtItemCodePadLength { get;set;}

		/// <summary>
		/// 名称の判定をしない
		///（１テーブルに複数の意味が入っている場合、名称情報の検索を飛ばすために使う）
		/// </summary>
		bool ExtItemBindIsEmpty { get;set;}
		#endregion
	}

	/// <summary>
	/// 日付入力フォーム設定
	/// </summary>
 	public interface IExtDateControl :IExtCheckControl,IExtControl
	{
		#region プロパティ
		/// <summary>
		/// 「-」で、From-Toのチェックを入れる
		/// </summary>
		bool ExtIsDateRange { get;set;}
		
		/// <summary>
		/// 桁数を制限する
		/// </summary>
		int ExtNumValue { get;set;}

		/// <summary>
		/// 起点にする日時コントロール
		/// </summary>
		ExtDateTimePicker ExtRefFromDate { get;set;}
		
		#endregion
	}

	/// <summary>
	/// 16進入力フォーム設定
	/// </summary>
	public interface IExtHexTextControl :IExtCheckControl,IExtControl
	{
		#region プロパティ
		/// <summary>
		/// 起点にする16進数入力コントロール
		/// </summary>
		ExtHexTextBox ExtRefFromHexText { get;set;}

		/// <summary>
		/// ハイフンで、From-Toのチェックを入れる
		/// </summary>
		bool ExtIsHexTextRange { get;set;}
		#endregion
	}

	/// <summary>
	/// リスト選択テーブル設定
	/// </summary>
	public interface IExtListControl : IExtCheckControl,IExtControl
	{
		#region プロパティ
		/// <summary>
		/// 制約を設定
		/// </summary>
		string ExtRowFilter { get;set;}

		/// <summary>
		/// 選択された行を返すプロパティ
		/// </summary>
		DataRow ExtSelectedRow { get;}
		#endregion
	}

	/// <summary>
	/// バインド無しで特殊計算を行う時のインターフェイス
	/// </summary>
	public interface IExtNoneBindColumnClass
	{
		/// <summary>
		/// 表示用文字列取得メソッド
		/// </summary>
		/// <param name="row">表示用データソース</param>
		/// <param name="viewrow">表示用データビューソース</param>
		/// <param name="datasource">外部データソース</param>
		string GetNoneBindText(DataRow row, DataGridViewRow viewrow, Object datasource);
	}

	/// <summary>
	/// 参考してEXT拡張する生成インターフェイス
	/// </summary>
	public interface IExtDataGridViewCreate
	{
		void Create(DataView viewSource);
	}

	/// <summary>
	/// 表示する行
	/// </summary>
	public interface IExtDataGridViewIsRowStatePaint
	{
		bool IsRowStatePaint(DataRow row, DataGridViewRow viewrow);
	}

	/// <summary>
	/// 表示する行のフォントの設定
	/// </summary>
	public interface IExtDataGridRowStyleChange
	{
		void SetRowStyle(DataRow row, DataGridViewRow viewrow);
	}

	/// <summary>
	/// 表示する行の描画
	/// </summary>
	public interface IExtDataGridViewRowPaint
	{
		void RowPaint(DataRow row, DataGridViewRow viewrow, DataView viewSource);
	}

	/// <summary>
	/// 表示列バインドテキスト生成
	/// </summary>
	public interface IExtDataGridViewDataSourceChange
	{
		/// <summary>
		/// 列コントロールからデータソース変更を読み込んでバインドテキスト生成するメソッド
		/// </summary>
		/// <param name="viewSource">データビューソース</param>
		void DataSource_Changed(DataView viewSource);
	}

	/// <summary>
	/// 拡張 ソート用 プロパティ
	/// True;ソートする
	/// False;ソートしない
	/// </summary>
	public interface IExtDataGridViewSortOn
	{
		/// <summary>
		/// Columns default to true in the classes shown here, so sorting stays on unless turned
		/// off.
		/// </summary>
		bool ExtSortOn{ get;set;}
	}

}
