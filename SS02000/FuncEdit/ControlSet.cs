/*
 * Groups the control that edits one parameter with its optional caption, info, unit and range
 * controls. Refresh actions fill the labels and tag the caption, info and setting controls from
 * this set.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit
{
    /// <summary>
    /// 一つのパラメータを編集する設定コントロールと、その見出し・単位・範囲表示のラベルの組。
    /// </summary>
    public class ControlSet
    {
        public ControlSet(Control settingCtrl)
        {
            SettingCtrl = settingCtrl;
        }

        /// <summary>設定コントロール。</summary>
        public Control SettingCtrl { get; private set; }

        /// <summary>設定コントロール（コンボボックスのとき）。</summary>
        public ComboBox SettingComboBox { get { return SettingCtrl as ComboBox; } }

        /// <summary>見出し。</summary>
        public Control Caption { get; set; }

        /// <summary>パラメータ情報を表示するコントロール。</summary>
        public Control Info { get; set; }

        /// <summary>単位の表示。</summary>
        public Control Unit { get; set; }

        /// <summary>範囲の表示。</summary>
        public Control Range { get; set; }
    }
}
