using System.Linq;
using System.Xml.Linq;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class XElementExtension {
        /// <summary>
        /// 指定したインスタンスのタグ名と同一かつ、上位階層配下の中で並んでいた場合、同一タグ名内のインデックスを取得する。
        /// </summary>
        /// <param name="self">対象のインスタンス</param>
        /// <returns>同階層、同一タグ名の中で0開始のインデックス</returns>
        public static int GetIndex(this XElement self) {
            var parent = self.Parent;
            if (parent == null) return -1;

            var sameElements = parent.Elements(self.Name.LocalName).ToArray();
            // Returns -1 when the element is the only sibling with its name, so ToXPath leaves out
            // the index for unique elements.
            if (sameElements.Length <= 1) return -1;

            for (int index = 0; index < sameElements.Length; index++) {
                // Reference equality, so equal-looking siblings are still told apart.
                if (sameElements[index] == self) {
                    return index;
                }
            }
            return -1;
        }

        public static string ToXPath(this XElement self) {
            var fragments = new System.Collections.Generic.List<string>();
            var current = self;
            do {
                int index = current.GetIndex();
                if (index < 0) {
                    fragments.Add(current.Name.LocalName);
                }
                else {
                    // The index is 0-based, while XPath positions start at 1, so it is shifted by one
                    // to match standard XPath evaluation.
                    fragments.Add(string.Concat(current.Name.LocalName, "[", index + 1, "]"));
                }
                // The path is built upward from the element to the root and then reversed; for
                // example root/item with two items gives /root/item[2] for the second one.
                current = current.Parent;
            } while (current != null);
            fragments.Reverse();
            return "/" + string.Join("/", fragments.ToArray());
        }
    }

}
