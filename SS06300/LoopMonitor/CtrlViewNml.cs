/*
 * A user control holding six parameter display controls, each one picked by an INDEX value from
 * PARAM1 to PARAM6. A caller binds a record to each slot through SetControlInfo.
 * GetControlParamRow reads the record back from the display control's Rec500, and the other
 * methods treat a null there as an unused slot. SetControlValue writes values only into slots that
 * have a record, and GetControl collects those slots' controls in slot order. CtrlResize sets the
 * height to end at the sixth control's bottom edge.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06300.UIParts;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    /// <summary>アナモニタ画面</summary>
    public partial class CtrlViewNml : UserControl
    {
        /// <summary> コントロール数 </summary>
        public const int NUMINDEX = 6;

        /// <summary>コントロール</summary>
        public enum INDEX
        {
            /// <summary>アナモ設定１</summary>
            PARAM1,
            /// <summary>アナモ設定２</summary>
            PARAM2,
            /// <summary>アナモ設定３</summary>
            PARAM3,
            /// <summary>アナモ設定４</summary>
            PARAM4,
            /// <summary>アナモ設定５</summary>
            PARAM5,
            /// <summary>アナモ設定６</summary>
            PARAM6,
        }

        /// <summary>コンストラクタ</summary>
        public CtrlViewNml()
        {
            // Creates the six display controls, each with a minimum height of 36, right-aligned
            // text and a null Value; it must run before any other method here touches them.
            InitializeComponent();
        }

        /// <summary>コントロール表示情報を設定</summary>
        /// <param name="idx">コントロールのインデックス</param>
        /// <param name="rec">対象コントロールに表示するレコード</param>
        public void SetControlInfo(INDEX idx, DSAmpInfo.TBL_500_SetupApplicationAddressRow rec)
        {
            // A null record gives an empty title, and the null record itself is still passed on to
            // ControlInit.
            string sTitle = (rec != null ? rec.ParameterName : string.Empty);
            // An INDEX value outside PARAM1 to PARAM6, such as a cast integer 6, reaches the
            // default branch and changes no control.
            switch (idx)
            {
                case INDEX.PARAM1:
                    ctlAnaMonParam1.ControlInit(sTitle, rec);
                    break;
                case INDEX.PARAM2:
                    ctlAnaMonParam2.ControlInit(sTitle, rec);
                    break;
                case INDEX.PARAM3:
                    ctlAnaMonParam3.ControlInit(sTitle, rec);
                    break;
                case INDEX.PARAM4:
                    ctlAnaMonParam4.ControlInit(sTitle, rec);
                    break;
                case INDEX.PARAM5:
                    ctlAnaMonParam5.ControlInit(sTitle, rec);
                    break;
                case INDEX.PARAM6:
                    ctlAnaMonParam6.ControlInit(sTitle, rec);
                    break;
                default:
                    break;
            }
        }

        /// <summary>リサイズする</summary>
        public void CtrlResize()
        {
            //リサイズする
            this.Height = ctlAnaMonParam6.Top + ctlAnaMonParam6.Height;
        }

        /// <summary>
        /// パラメータを格納しているコントロールを返す
        /// </summary>
        /// <returns></returns>
        public List<CtrlParameterDisp> GetControl()
        {
            // A slot is added only when its row is non-null, so with rows only in slots 1 and 4
            // the list holds two controls: ctlAnaMonParam1 first, then ctlAnaMonParam4.
            List<CtrlParameterDisp> ctrlList = new List<CtrlParameterDisp>();
            if (GetControlParamRow(INDEX.PARAM1) != null) ctrlList.Add(ctlAnaMonParam1);
            if (GetControlParamRow(INDEX.PARAM2) != null) ctrlList.Add(ctlAnaMonParam2);
            if (GetControlParamRow(INDEX.PARAM3) != null) ctrlList.Add(ctlAnaMonParam3);
            if (GetControlParamRow(INDEX.PARAM4) != null) ctrlList.Add(ctlAnaMonParam4);
            if (GetControlParamRow(INDEX.PARAM5) != null) ctrlList.Add(ctlAnaMonParam5);
            if (GetControlParamRow(INDEX.PARAM6) != null) ctrlList.Add(ctlAnaMonParam6);
            return ctrlList;
        }

        /// <summary>コントロールに表示している値を更新する</summary>
        /// <param name="idx">コントロールのインデックス</param>
        /// <param name="value">表示する値</param>
        public void SetControlValue(INDEX idx, object value)
        {
            // Returns early for slots without a row, so a value is never written to an unused
            // control. It also returns for out-of-range INDEX values, because GetControlParamRow
            // gives null for them.
            if (GetControlParamRow(idx) == null) return;
            switch (idx)
            {
                case INDEX.PARAM1:
                    ctlAnaMonParam1.Value = value;
                    break;
                case INDEX.PARAM2:
                    ctlAnaMonParam2.Value = value;
                    break;
                case INDEX.PARAM3:
                    ctlAnaMonParam3.Value = value;
                    break;
                case INDEX.PARAM4:
                    ctlAnaMonParam4.Value = value;
                    break;
                case INDEX.PARAM5:
                    ctlAnaMonParam5.Value = value;
                    break;
                case INDEX.PARAM6:
                    ctlAnaMonParam6.Value = value;
                    break;
                default:
                    break;
            }
        }

        /// <summary>対象となるコントロールに格納されているレコードを返す</summary>
        /// <param name="idx">コントロールのインデックス</param>
        /// <returns>レコード</returns>
        public DSAmpInfo.TBL_500_SetupApplicationAddressRow GetControlParamRow(INDEX idx)
        {
            // Starts as null so that an unknown INDEX returns null, which the other methods read
            // as an unused slot.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row = null;
            switch (idx)
            {
                case INDEX.PARAM1:
                    row = ctlAnaMonParam1.Rec500;
                    break;
                case INDEX.PARAM2:
                    row = ctlAnaMonParam2.Rec500;
                    break;
                case INDEX.PARAM3:
                    row = ctlAnaMonParam3.Rec500;
                    break;
                case INDEX.PARAM4:
                    row = ctlAnaMonParam4.Rec500;
                    break;
                case INDEX.PARAM5:
                    row = ctlAnaMonParam5.Rec500;
                    break;
                case INDEX.PARAM6:
                    row = ctlAnaMonParam6.Rec500;
                    break;
                default:
                    break;
            }
            return row;
        }
    }
}
