/*
 * Finds resonance and anti-resonance frequency pairs in a measured gain sweep and keeps them in a
 * bindable list. Detect picks the gain column and a window size. detectResonanceFreq then uses the
 * windowed slope from makeSmoothingDifferential to find a dip followed by a peak. The list is
 * cleared, and each pair is moved onto the nearest raw-gain extreme by
 * detectResonanceFreqExtremeValueCalcOne before being added. Callers read results through Value,
 * Count, the first-match filter or a grid bound with DataSource.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

/// <summary>共振検出処理</summary>
public class DetectResonance
{
    /// <summary>
    /// Window sizes for step codes 0 to 3; with no code, Detect uses 39 instead.
    /// </summary>
    private readonly int[] _extensionResonanceDetectSmoothingOrder = new int[] { 1, 3, 7, 19 }; //拡張範囲の時の平滑化データ個数
    private const int ResonanceDetectSmoothingOrder = 39;  // 波形平滑化処理をする際の平滑化データ個数（共振検出時は複数回平滑化処理を行う）
    /// <summary>
    /// Only cleared and refilled, never reassigned, so a grid bound through DataSource sees later
    /// Detect results through BindingList change notifications.
    /// </summary>
    private BindingList<InfoResonanceData> resonanceList = new BindingList<InfoResonanceData>();

    /// <summary>データ クリア</summary>
    public void Clear()
    {
        resonanceList.Clear();
    }

    /// <summary>共振情報の取得（Index 指定）</summary>
    /// <param name="index"> Index</param>
    /// <return>共振情報（失敗した場合は null を返す）</return>
    public InfoResonanceData Value(int index)
    {
        // An index below 0 or at or past Count yields null instead of an exception.
        try
        {
            var newValue = resonanceList[index];
            return newValue;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>共振情報数</summary>
    public int Count
    {
        get { return resonanceList.Count; }
    }

    /// <summary>データ確保状態取得</summary>
    public bool HasData
    {
        get { return 0 < resonanceList.Count; }
    }

    /// <summary>DataSourceバインド処理</summary>
    public void DataSource(DataGridView gridView)
    {
        // With an empty list, the grid keeps whatever source it had before.
        if (HasData)
        {
            gridView.DataSource = resonanceList;
        }
    }

    /// <summary>抽出パラメータに最も近い値取得</summary>
    /// <param name="resonance">共振周波数</param>
    /// <param name="antiReso">反共振周波数</param>
    /// <return>共振情報（条件に該当しない場合は null を返す）</return>
    public InfoResonanceData FirstOrDefault_GeMin_LeMax(AppAddrInfoEx resonance, AppAddrInfoEx antiReso)
    {
        // Returns the first pair in detection order, along the sweep, whose resonance and
        // anti-resonance frequencies each fall inside their parameter's inclusive minimum–maximum
        // range. Returns null if none match.
        var value = resonanceList.Where(info =>
            (double)resonance.MinimumValue <= info.ResonanceFreq && info.ResonanceFreq <= (double)resonance.MaximumValue
            && (double)antiReso.MinimumValue <= info.AntiresonanceFreq && info.AntiresonanceFreq <= (double)antiReso.MaximumValue)
            .FirstOrDefault();
        return value;
    }

    /// <summary>検出開始</summary>
    /// <param name="data">波形データ</param>
    /// <param name="closeGraph">クローズゲイン</param>
    /// <param name="deltaLogIdx">波形データ 刻率</param>
    public void Detect(IList<MeasureResultData> data, bool closeGraph, byte? deltaLogIdx) {
        // Code 4 skips detection and leaves earlier results in place. A null code passes this test
        // and gets the default window.
        if (deltaLogIdx != 0x04) {
            var freqList = data.Select(dt => dt.Frequency);
            var gainList = data.Select(dt => closeGraph ? dt.CloseGain : dt.OpenGain);

            //平滑化処理をする際の平滑化データ個数
            var baseOrder = ResonanceDetectSmoothingOrder;
            // Any code above 4 indexes past the four-entry table and throws
            // IndexOutOfRangeException.
            if (deltaLogIdx.HasValue) {
                baseOrder = _extensionResonanceDetectSmoothingOrder[deltaLogIdx.Value];
            }

            // This first pass runs before Clear, so if it throws, the previous results stay.
            var list = detectResonanceFreq(freqList, gainList, baseOrder);
            Clear();
            list = detectResonanceFreqExtremeValueCalc(freqList, gainList, list);
            foreach (var item in list)
            {
                resonanceList.Add(item);
            }
        }
    }

    /// <summary>
    /// 周波数の極値を計算
    /// </summary>
    /// <param name="freqList">周波数</param>
    /// <param name="dataList">Gain割合%</param>
    /// <param name="srcList">InfoResonanceData型List(ResoFreq, AntiresoFreq, Index情報)</param>
    /// <returns>極値計算後の共振情報リスト</returns>
    private IList<InfoResonanceData> detectResonanceFreqExtremeValueCalc(IEnumerable<double> freqList, IEnumerable<double> dataList, IList<InfoResonanceData> srcList)
    {
        IList<InfoResonanceData> resultList = new List<InfoResonanceData>();

        foreach (var src in srcList) {
            var item = detectResonanceFreqExtremeValueCalcOne(freqList, dataList, src);
            resultList.Add(item);
        }
        return resultList;
    }

    /// <summary>
    /// Walks from each first-pass index over the raw gain. For the resonance it climbs while the
    /// neighbour is strictly higher; for the anti-resonance it descends while the neighbour is
    /// strictly lower. Each walk stops at the first equal or reversed sample. Example: gains
    /// 5,3,1,2,6,9,7,4 with first-pass indices 3 (dip) and 6 (peak). The dip moves left to index 2
    /// (gain 1), and the peak moves left to index 5 (gain 9).
    /// </summary>
    private InfoResonanceData detectResonanceFreqExtremeValueCalcOne(IEnumerable<double> freqList, IEnumerable<double> dataList, InfoResonanceData src)
    {
        InfoResonanceData info = new InfoResonanceData();

        var outFreq = freqList.ToArray();
        var outData = dataList.ToArray();

        int idxMinSide = src.ResonanceIndex;
        int idxTmp;
        for (idxTmp = src.ResonanceIndex - 1; 0 <= idxTmp; idxTmp--)
        {
            if (outData[idxMinSide] < outData[idxTmp]) //大きさが等しい場合は小さい方を取る
            {
                idxMinSide = idxTmp;
            }
            else
            {
                break;
            }
        }
        int idxMaxSide = src.ResonanceIndex;
        for (idxTmp = src.ResonanceIndex + 1; idxTmp < dataList.Count(); idxTmp++)
        {
            if (outData[idxMaxSide] < outData[idxTmp]) //大きさが等しい場合は小さい方を取る
            {
                idxMaxSide = idxTmp;
            }
            else
            {
                break;
            }
        }
        // When both climbs reach equal gain, the right-hand index wins.
        if (outData[idxMinSide] <= outData[idxMaxSide]) //大きさが等しい場合は大きい方を取る
        {
            info.ResonanceIndex = idxMaxSide;
            info.ResonanceFreq = (double)outFreq[idxMaxSide];
        }
        else
        {
            info.ResonanceIndex = idxMinSide;
            info.ResonanceFreq = (double)outFreq[idxMinSide];
        }

        idxMinSide = src.AntiresonanceIndex;
        for (idxTmp = src.AntiresonanceIndex - 1; 0 <= idxTmp; idxTmp--)
        {
            if (outData[idxMinSide] > outData[idxTmp]) //大きさが等しい場合は小さい方を取る
            {
                idxMinSide = idxTmp;
            }
            else
            {
                break;
            }
        }
        idxMaxSide = src.AntiresonanceIndex;
        for (idxTmp = src.AntiresonanceIndex + 1; idxTmp < dataList.Count(); idxTmp++)
        {
            if (outData[idxMaxSide] > outData[idxTmp]) //大きさが等しい場合は小さい方を取る
            {
                idxMaxSide = idxTmp;
            }
            else
            {
                break;
            }
        }
        // When both descents reach equal gain, the left-hand index wins.
        if (outData[idxMinSide] > outData[idxMaxSide]) //大きさが等しい場合は小さい方を取る
        {
            info.AntiresonanceIndex = idxMaxSide;
            info.AntiresonanceFreq = (double)outFreq[idxMaxSide];
        }
        else
        {
            info.AntiresonanceIndex = idxMinSide;
            info.AntiresonanceFreq = (double)outFreq[idxMinSide];
        }
        return info;
    }
    /// <summary>共振検出</summary>
    /// <param name="freqList">周波数のリスト</param>
    /// <param name="dataList">データ値（ノッチフィルタ無効時）のリスト</param>
    /// <param name="order">平滑化データ個数</param>
    /// <returns>共振情報リスト</returns>
    private IList<InfoResonanceData> detectResonanceFreq(IEnumerable<double> freqList, IEnumerable<double> dataList, int order)
    {
        // Tracks the slope's sign. With no pair open, a negative slope followed by a non-negative
        // one opens a pair at that index as the dip. With a pair open, a non-negative slope
        // followed by a negative one records the peak. Pairs therefore come out in sweep order,
        // each dip before its peak.
        IList<InfoResonanceData> resultList = new List<InfoResonanceData>();
        var diffList = makeDifferential(dataList, order).ToArray();
        var outFreq = freqList.ToArray();
        if (outFreq.Count() != diffList.Count() || dataList.Count() != diffList.Count())
        {
            return resultList;
        }
        int signFirst = 0;
        double? before = null;
        InfoResonanceData info = null;
        for (var idx = 0; idx < outFreq.Count(); idx++)
        {
            var diff = diffList[idx];
            // Samples whose window runs off either end have no slope. The first sample that has
            // one is also skipped, because before is still null.
            if (diff.HasValue && before.HasValue)
            {
                double val = diff.Value;
                if (info == null) //反共振要素抽出中
                {
                    if (val < 0) //前のデータとの傾きが負の場合
                    {
                        signFirst = -1;
                    }
                    else //前のデータとの傾きが0以上の場合
                    {
                        if (signFirst < 0)
                        {
                            // Example with a window of 3 and gains 5,3,1,2,6,9,7,4: the slopes
                            // from index 1 are -4,-1,5,7,1,-5. Index 2 sets the sign negative, and
                            // index 3 opens the pair, one sample past the true dip.
                            int antiResoIdx = idx;
                            double freqAntireso = outFreq[antiResoIdx];
                            info = new InfoResonanceData();
                            info.AntiresonanceIndex = antiResoIdx;
                            info.AntiresonanceFreq = freqAntireso;
                        }
                        signFirst = 1;
                    }
                }
                else // 共振要素抽出中
                {
                    if (val < 0)
                    {
                        if (0 < signFirst) //前のデータが正の場合
                        {
                            // In that example, index 6 (slope -5) closes the pair. The gain gap 7
                            // - 2 = 5 exceeds 2, so the pair is kept.
                            int resoIdx = idx;
                            double freqReso = outFreq[resoIdx];
                            info.ResonanceIndex = resoIdx;
                            info.ResonanceFreq = freqReso;
                            // Compares the gains at the two indices; a pair is kept only if they
                            // differ by more than 2. The pair is dropped either
                            // way, and the search restarts at the next dip.
                            double deltaGain = dataList.ElementAt(info.ResonanceIndex) - dataList.ElementAt(info.AntiresonanceIndex);
                            // The gap uses the unrefined indices, so it can differ from the gap
                            // between the refined extremes.
                            deltaGain = Math.Abs(deltaGain);
                            if (2 < deltaGain) //差が2%を超えていた場合のみ共振周波数としてみなす、それ以下の波形は摂動を拾ってしまっているとみなす
                            {
                                resultList.Add(info); //終了順に格納している
                            }
                            info = null;
                        }
                        signFirst = -1;
                    }
                    else
                    {
                        signFirst = 1;
                    }
                }
            }
            before = diff;
        }
        return resultList;
    }

    /// <summary>平滑化処理を含んだ微分処理</summary>
    /// <param name="dataList">波形データ リスト</param>
    /// <param name="order">平滑化データ個数</param>
    /// <returns>処理結果</returns>
    private IList<double?> makeDifferential(IEnumerable<double> dataList, int order)
    {
        return makeSmoothingDifferential(dataList, order);
    }
    /// <summary>平滑化処理を含んだ微分処理</summary>
    /// <param name="dataList">波形データ リスト</param>
    /// <param name="order">平滑化データ個数</param>
    /// <returns>処理結果</returns>
    private IList<double?> makeSmoothingDifferential(IEnumerable<double> dataList, int order)
    {
        // A window of zero or less is rejected with ArgumentException.
        if (order <= 0)
        {
            throw new ArgumentException("平滑化データ個数に 0 を指定できません", "scope");
        }
        IList<double?> resultList = new List<double?>();
        var inData = dataList.ToArray();
        for (int idx = 0; idx < inData.Count(); idx++)
        {
            // The window holds order samples starting order/2 before idx. For 39 that is idx-19 to
            // idx+19; for 4 it is idx-2 to idx+1. Entries whose window runs past either end are
            // null.
            int start = idx - (order / 2);
            int end = start + order - 1;
            if (start < 0 || inData.Count() <= end)
            {
                resultList.Add(null);
            }
            else
            {
                double result = 0;
                for (int idx2 = start; idx2 <= end; idx2++)
                {
                    // Weights are offsets from idx, so for an odd order the sum is proportional to
                    // the least-squares slope over the window. For order 3 it is gain[idx+1] -
                    // gain[idx-1].
                    int wgt = idx2 - idx;
                    result += inData[idx2] * wgt;
                }
                resultList.Add(result);
            }
        }
        return resultList;
    }
}
}
