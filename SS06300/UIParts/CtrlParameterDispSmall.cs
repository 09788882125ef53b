using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    /// <summary>
    /// 振動制御 小型パラメータダイアログ表示UCクラス
    /// Small parameter dialogue display UC class
    /// </summary>

    public partial class CtrlParameterDispSmall : UserControl
    {
        /// <summary>パラメータ値データ</summary>
        /// <summary>Parameter value data</summary>
        object val;
        /// <summary>単位</summary>
        string unit = string.Empty;
        /// <summary>パラメータ記号</summary>
        string symbol = string.Empty;
        /// <summary>コンストラクタ</summary>
        /// <summary>Constructor</summary>
        public CtrlParameterDispSmall()
        {
            // This creates txtValue and the labels and applies the resource layout, so it must run
            // before the Value setter or ControlInit writes to them.
            InitializeComponent();
        }

        /// <summary>
        /// パラメータ値データプロパティ
        /// Parameter value data property
        /// </summary>
        public object Value
        {
            get { return val; }
            set
            {
                // The object is kept as given, so the getter returns the original type; only the
                // text box holds its string form.
                val = value;
                if (val != null)
                {
                    txtValue.Text = val.ToString();
                }
                else
                {
                    // A null value clears the box so a previous parameter's value is not left
                    // showing.
                    txtValue.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// コントロ－ル初期化
        /// Control Initialization
        /// </summary>
        /// <param name="info">初期追加パラメータ情報クラス</param>
        public void ControlInit(ExtLoopParamInfo info)
        {
            //Parameter name
            symbol = string.Format("({0})", info.Symbol);
            //unit
            unit = string.Format("[{0}]", info.Unit);
            //パラメータ名称
            lblParameterName.Text = symbol;
            //単位
            lblUnit.Text = unit;
            //パラメータ値
            Value = info.DispValue;
        }
    }
}
