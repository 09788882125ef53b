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

        /// <summary>見出しラベル。</summary>
        public Label Caption { get; set; }

        /// <summary>パラメータ情報を表示するラベル。</summary>
        public Label Info { get; set; }
    }
}
