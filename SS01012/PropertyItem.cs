/*
 * Shows a name beside a bordered value, passing both texts straight through to two labels.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01012
{
    public partial class PropertyItem : UserControl
    {
        #region  コンストラクタ

        //<summary>
        // 初期化処理
        //</summary>
        public PropertyItem()
        {
            // Creates both labels; Caption and Value would fail on null fields until this has run.
            InitializeComponent();
        }

        #endregion

        #region  プロパティ

        //<summary>
        // プロパティ名称
        //</summary>
        [Category("PropertyItem")
        ,Description("プロパティ名称を設定・取得する。")
        ,DefaultValue("")]
        public string Caption
        {
            get
            {
                return dPropertyCaption.Text;
            }

            set
            {
                // The label uses AutoEllipsis, so a long name is shortened with an ellipsis, not
                // wrapped.
                dPropertyCaption.Text = value;
            }
        }

        //<summary>
        // プロパティ値
        //</summary>
        [Category("PropertyItem")
        , Description("プロパティ値を設定・取得する。")
        , DefaultValue("")]
        public string Value
        {
            get
            {
                return dPropertyValue.Text;
            }

            set
            {
                // The value lives only in the label; no separate copy is kept.
                dPropertyValue.Text = value;
            }
        }

        #endregion

    }
}
