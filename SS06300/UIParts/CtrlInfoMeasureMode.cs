/*
 * A user control that shows one measurement mode as a radio button with an explanatory label, and
 * keeps the MeasType that the button stands for. Set_MeasureMode stores the mode and sets both
 * texts in one call. The MeasType property reads the stored mode back and is None until that call.
 */
using System.Windows.Forms;
using static CalvaVik.SetupSystem.SS06300.SysAna;
using System.CodeDom;


namespace CalvaVik.SetupSystem.SS06300.UIParts
{
    /// <summary>測定モードコントロール</summary>
    public partial class CtrlInfoMeasureMode : UserControl
    {
        /// <summary>測定モード</summary>
        private SysAna.MeasType measType = MeasType.None;

        /// <summary>コンストラクタ</summary>
        public CtrlInfoMeasureMode()
        {
            InitializeComponent();
        }

        /// <summary>測定モード</summary>
        public MeasType MeasType
        {
            get { return this.measType; }
            // Because the setter is private, code outside this control changes the mode only
            // through Set_MeasureMode.
            private set { this.measType = value; }
        }

        /// <summary>測定モードを設定する</summary>
        /// <param name="measType">測定モード</param>
        /// <param name="strName">測定モード名</param>
        /// <param name="strExp">測定モード説明</param>
        public void Set_MeasureMode(MeasType measType, string strName, string strExp)
        {
            this.measType = measType;
            this.btnMeasureMode.Text = strName;
            this.lblMeasureModeExplain.Text = strExp;
        }
    }
}
