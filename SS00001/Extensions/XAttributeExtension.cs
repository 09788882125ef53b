using System.Xml.Linq;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
	/// <summary>
	/// XAttributeクラスを拡張するクラス
	/// </summary>
	public static class XAttributeExtension {
		/// <summary>
		/// 自身を参照するXPathを返す
		/// 返される文字列は参照にメニーノード(//)を持たない
		/// </summary>
		/// <param name="self">このインスタンス</param>
		/// <returns>アトリビュートを参照するXPath</returns>
		public static string ToXPath(this XAttribute self) {
			// Parent must be set; a detached attribute has no element to build the path from.
			var elemPath = self.Parent.ToXPath();
			var attrPath = elemPath + "/@" + self.Name.LocalName;
			return attrPath;
		}
	}
}
