/*
 * Builds a parameter dataset for one axis and returns the definitions of the parameters read as an
 * alarm snapshot. The dataset is keyed by the amplifier's pattern code, an ID split into main and
 * sub parts, the language and two variable-type units. The row header cell paints as if its row
 * were never selected.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>
    /// アラーム発生時スナップショットとして読むパラメータ（TBL_500 区分 141）の定義を読み込む。
    /// </summary>
    public static class ParameterSnapshotAddrInfo
    {
        public static DSParameter.TBL_ParameterInfoDataTable LoadParameterInfo(AxisManager axis, byte languageCode)
        {
            // The ID is padded to at least eight characters, so "12AB" becomes "12AB0000", with
            // main "12AB" and sub "0000". A longer ID keeps its extra characters, but only the
            // first eight are read.
            string ampId = axis.AmpId.PadRight(8, '0');
            // The pattern code comes from the first amplifier row, so an empty TBL010Amp throws
            // here.
            var ds = new DSParameter
            {
                PatternCode = axis.TBL010Amp[0].PatternCode,
                AmpMainID = ampId.Substring(0, 4),
                AmpSubID = ampId.Substring(4, 4),
                LanguageCode = languageCode,
                VarType1_DecimalPlaces = axis.VariableDecimalPlace1,
                VarType1_Unit = axis.VariableUnit1,
                VarType2_DecimalPlaces = axis.VariableDecimalPlace2,
                VarType2_Unit = axis.VariableUnit2,
            };
            ds.LoadAddressList(DatabaseConstants.AppDivision.AlarmSnapshotParamsList);
            // Only the parameter-info table of the loaded dataset is handed back.
            return ds.TBL_ParameterInfo;
        }
    }

    /// <summary>選択行の矢印アイコンを描かない行ヘッダセル（行ヘッダには履歴番号などの文字だけを出す）</summary>
    public class DataGridViewRowHeaderCellNoneIcon : System.Windows.Forms.DataGridViewRowHeaderCell
    {
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds,
            System.Drawing.Rectangle cellBounds, int rowIndex, System.Windows.Forms.DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, System.Windows.Forms.DataGridViewCellStyle cellStyle,
            System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, System.Windows.Forms.DataGridViewPaintParts paintParts)
        {
            // Clearing the Selected flag before delegating makes the base cell skip its
            // selected-state drawing, while every other state bit passes through.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState & ~System.Windows.Forms.DataGridViewElementStates.Selected,
                value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
