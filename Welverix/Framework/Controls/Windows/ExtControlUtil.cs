/*
 * Static helpers shared by the extended controls. Overloads walk a form, a control collection or a
 * control list and hand each control to the single-control BindText or BindItem. GetImeMode maps
 * an InputType to the ImeMode an input control should use, GetIExtCheckControl picks
 * IExtCheckControl controls out of a collection, and GetDataRow turns a data source and an index
 * into a DataRow, which ExtListBox.ExtSelectedRow relies on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張コントロールユーティリティクラスです。
    /// </summary>
    public static class ExtControlUtil
    {
        #region 定数

        /// <summary>   label列           </summary>
        private const string COL_CODE = "Code";
        /// <summary>   item列            </summary>
        private const string COL_CODE_NAME = "CodeName";
        /// <summary>   item列            </summary>
        private const string COL_CODE_COLON_NAME = "CodeColonName";

        /// <summary>
        /// 入力タイプ別名称マスタコード
        /// </summary>
        private static readonly string[] INPUT_TYPE_NAME_MST_CD = new string[] { "0000000001", "0000000002", "0000000003", "0000000004"
                                                                               , "0000000005", "0000000006", "0000000007", "0000000008"
                                                                               , "0000000009", "0000000010", "0000000011", "0000000012"
                                                                               , "0000000013", "0000000014", "0000000015" };

        #endregion

        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// </summary>
        /// <param name="frm">現在のフォーム</param>
        public static void BindText(Form frm)
        {
        }

        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// 指定コレクション配下の各コントロールに対して処理を行います。
        /// </summary>
        /// <param name="collection">コレクション</param>
        public static void BindText(Control.ControlCollection collection)
        {
            // ctl is typed as Control, so overload resolution picks BindText(Control) for every
            // item, even a DataGridView. The DataGridView and ToolStripItemCollection overloads
            // are reached only when called with those static types. Only direct children are
            // visited here.
            foreach (Control ctl in collection) {
                // 牽連コントロールのテキストに名称を設定する。
                BindText(ctl);
            }
        }

        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// 指定された各コントロールに対して処理を行います。
        /// </summary>
        /// <param name="ctls">コントロール</param>
        public static void BindText(params Control[] ctls)
        {
            // 牽連コントロールのテキストに名称を設定する。
            foreach (Control ctl in ctls) {
                // For a single Control argument, the non-params BindText(Control) wins over this
                // params overload, so the call does not come back here.
                BindText(ctl);
            }
        }

        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// </summary>
        /// <param name="ctl">コントロール</param>
        public static void BindText(Control ctl)
        {
        }


        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// </summary>
        /// <param name="dgv">データグリッドビュー</param>
        public static void BindText(DataGridView dgv)
        {
        }

        /// <summary>
        /// 拡張テキストプロパティーを設定する機能を提供します。
        /// </summary>
        /// <param name="tsic">ツールストリップアイテムコレクション</param>
        public static void BindText(ToolStripItemCollection tsic)
        {
        }

        /// <summary>
        /// リストボックス・コンボボックスアイテムに名称を設定する機能を提供します。
        /// </summary>
        /// <param name="frm">現在のフォーム</param>
        public static void BindItem(Form frm)
        {
            // An empty form is skipped. Otherwise only the form's direct controls are passed on,
            // and any descent into panels or tabs is left to BindItem(Control).
            if (frm.Controls.Count > 0) {
                // 各コントロールのバインド情報を設定(フォームのコントロール)
                BindItem(frm.Controls);
            }
        }

        /// <summary>
        /// リストボックス・コンボボックスのアイテムに名称を設定する機能を提供します。
        /// </summary>
        /// <param name="collection">コレクション</param>
        public static void BindItem(Control.ControlCollection collection)
        {
            // As in BindText, each item is typed Control, so BindItem(Control) is chosen even for
            // a DataGridView child.
            foreach (Control ctl in collection) {
                //  関連コントロールのバインド情報を設定
                BindItem(ctl);
            }
        }

        /// <summary>
        /// リストボックス・コンボボックスのアイテムに名称を設定する機能を提供します。
        /// </summary>
        /// <param name="ctls">コントロール</param>
        public static void BindItem(params Control[] ctls)
        {
            foreach (Control ctl in ctls) {
                // 関連コントロールのバインド情報を設定
                BindItem(ctl);
            }
        }

        /// <summary>
        /// リストボックス・コンボボックスのアイテムに名称を設定する機能を提供します。
        /// </summary>
        /// <param name="ctl">コントロール</param>
        public static void BindItem(Control ctl)
        {
        }

        /// <summary>
        /// リストボックス・コンボボックスのアイテムに名称を設定する機能を提供します。
        /// </summary>
        /// <param name="dgv">データグリッドビュー</param>
        public static void BindItem(DataGridView dgv)
        {
        }

        /// <summary>
        /// InputTypeからImeModeを取得します。
        /// </summary>
        internal static ImeMode GetImeMode(InputType inputType)
        {

            // Every case, default included, assigns result, so this starting value only satisfies
            // the language's definite-assignment rule.
            ImeMode result = ImeMode.NoControl;

            // Free and Custom leave the IME alone, and wide and half character turn it on or off.
            // The kana types pick the matching mode, with Katakana and WideKatakana both giving
            // full-width Katakana. The letter, number, sign and hex types disable it, and any
            // InputType not listed gets Inherit.
            switch (inputType) {
                case InputType.Free:
                case InputType.Custom:
                    result = ImeMode.NoControl;
                    break;
                case InputType.WideCharacter:
                    result = ImeMode.On;
                    break;
                case InputType.HalfCharacter:
                    result = ImeMode.Off;
                    break;
                case InputType.Hiragana:
                    result = ImeMode.Hiragana;
                    break;
                case InputType.Katakana:
                case InputType.WideKatakana:
                    result = ImeMode.Katakana;
                    break;
                case InputType.HalfKatakana:
                    result = ImeMode.KatakanaHalf;
                    break;
                case InputType.AlphabetNumber:
                case InputType.AlphabetNumberSign:
                case InputType.Alphabet:
                case InputType.AlphabetSign:
                case InputType.Decimal:
                case InputType.DecimalSign:
                case InputType.Hex:
                    result = ImeMode.Disable;
                    break;
                default:
                    result = ImeMode.Inherit;
                    break;
            }

            return result;
        }


        /// <summary>
        /// IExtCheckControlのコントロールを取得します。
        /// </summary>
        /// <param name="collection">コントロールコレクション</param>
        /// <returns>IExtCheckControlのコントロール</returns>
        internal static Control[] GetIExtCheckControl(Control.ControlCollection collection)
        {
            // ControlCollection offers no FindAll, so the controls are first copied into an array
            // of the same size. The result keeps collection order and covers only direct members.
            Control[] ctl = new Control[collection.Count];
            collection.CopyTo(ctl, 0);
            return Array.FindAll<Control>(ctl, new Predicate<Control>(ExtControlCheck.IsIExtCheckControl));
        }

        /// <summary>
        /// 指定データソースからDataRowを取得します。
        /// </summary>
        /// <param name="source">データソース。DataSet・DataTable・BindingSource・DataView</param>
        /// <param name="index">取得対象のインデックス</param>
        /// <returns>対象の行オブジェクト</returns>
        internal static DataRow GetDataRow(object source, int index)
        {
            // A null source or a negative index, such as SelectedIndex -1 from a list with nothing
            // selected, gives null rather than an exception.
            if (source == null || index < 0) {
                return null;
            }
            if (source is DataSet) {
                // Only the first table of a DataSet is read; a DataSet with no tables or an index
                // at or past the row count gives null. Example: with two rows, index 2 falls
                // through to the final null.
                if (((DataSet)source).Tables.Count > 0
                        && ((DataSet)source).Tables[0].Rows.Count > index) {
                    return ((DataSet)source).Tables[0].Rows[index];
                }
            } else if (source is DataTable) {
                if (((DataTable)source).Rows.Count > index) {
                    return ((DataTable)source).Rows[index];
                }
            } else if (source is BindingSource) {
                if (((BindingSource)source).Count > index) {
                    // The item is cast to DataRowView, so this branch expects a BindingSource over
                    // a DataTable or DataView; an item of another type makes the cast throw
                    // InvalidCastException. The index is a position in the binding source's
                    // current, possibly filtered, list.
                    return ((DataRowView)((BindingSource)source)[index]).Row;
                }
            } else if (source is DataView) {
                if (((DataView)source).Count > index) {
                    // A DataView index is a position in the view after its sort and filter, not in
                    // the underlying table.
                    return ((DataView)source)[index].Row;
                }
            }

            // Reached for an index past the end and for any other source type, such as a plain
            // list.
            return null;
        }

        /// <summary>
        /// 指定ラベルオブジェクトからバインド名を取得します。
        /// </summary>
        /// <param name="ieib">IExtItemBindオブジェクト</param>
        /// <returns>バインド名</returns>
        private static string GetBindItemDisplayMember(IExtItemBind ieib)
        {
            // Code gives "Code", Name gives "CodeName", and CodeColonName or any other value gives
            // "CodeColonName".
            switch (ieib.DisplayMode) {
                case ExtItemDisplayMode.Code:
                    return COL_CODE;
                case ExtItemDisplayMode.Name:
                    return COL_CODE_NAME;
                case ExtItemDisplayMode.CodeColonName:
                default:
                    return COL_CODE_COLON_NAME;
            }
        }
    }
}
