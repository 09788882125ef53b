/*
 * Holds one detected pair as sample indices and frequencies, filled by DetectResonance and shown
 * in a grid through a BindingList. The static helpers point DataGridView columns at the frequency
 * properties.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
using System.Linq.Expressions;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;

/// <summary>共振周波数/反共振周波数抽出情報</summary>
public class InfoResonanceData
{
    /// <summary>反共振周波数 波形データ 上の Index</summary>
    public int AntiresonanceIndex { get; set; }

    /// <summary>反共振周波数</summary>
    public double AntiresonanceFreq { get; set; }

    /// <summary>共振周波数 波形データ 上の Index</summary>
    public int ResonanceIndex { get; set; }

    /// <summary>共振周波数</summary>
    public double ResonanceFreq { get; set; }

    /// <summary>共振周波数のプロパティ名取得</summary>
    public static void DataPropertyNameResonance(DataGridViewColumn column)
    {
        // The column's DataPropertyName must name a property of the bound InfoResonanceData items
        // for the grid to show ResonanceFreq.
        column.DataPropertyName = CommonUtil.GetPropertyName<InfoResonanceData>(data => data.ResonanceFreq);
    }

    /// <summary>反共振周波数のプロパティ名取得</summary>
    public static void DataPropertyNameAntiResonance(DataGridViewColumn column)
    {
        // Same binding rule as above, for AntiresonanceFreq.
        column.DataPropertyName = CommonUtil.GetPropertyName<InfoResonanceData>(data => data.AntiresonanceFreq);
    }
}
}
