/*
 * Holds the waveform points of one history slot, keyed by channel, for analog and digital trace
 * data. The constructor fixes the slot, falling back to 0 when it is outside 0 to 15.
 * CreateGraphData then takes, from each channel's per-history table, the point list at that slot
 * and stores it under the channel number plus one. OffsetHistoryIndex moves the slot for later
 * extractions.
 */
using System.Collections;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>
    /// トレースの生データを格納するデータ構造。
    /// </summary>
    public class TraceRawData
    {
        private Hashtable analogGraphPoints;
        private Hashtable digitalGraphPoints;

        /// <summary>
        /// 保持しているアナログ(波形)データを格納している Hashtable を取得します。
        /// </summary>
        /// <seealso cref="CalvaVik.SetupSystem.SS00020.BaseClass.Data.RequestData.MeasureAnalog"/>
        public Hashtable AnalogPoints { get { return this.analogGraphPoints; } }
        /// <summary>
        /// 保持しているデジタル(波形)データを格納している Hashtable を取得します。
        /// </summary>
        /// <seealso cref="CalvaVik.SetupSystem.SS00020.BaseClass.Data.RequestData.MeasureDigital"/>
        public Hashtable DigitalPoints { get { return this.digitalGraphPoints; } }

        /// <summary>保持している波形データの履歴インデックスを取得します。</summary>
        public int HistoryIndex { get; private set; }

        #region コンストラクタ

        /// <summary>
        /// 指定した履歴インデックスで初期化した TraceRawData クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="histIndex">対象履歴番号（0～15）</param>
        public TraceRawData(int histIndex)
        {
            // An index outside 0 to 15 falls back to 0, e.g. 16 or -1 both become 0.
            if(histIndex < 0 || 16 <= histIndex)
            {
                histIndex = 0;
            }

            this.HistoryIndex = histIndex;
            // Both tables start empty and are filled only by CreateGraphData.
            this.analogGraphPoints = new Hashtable();
            this.digitalGraphPoints = new Hashtable();
        }
        #endregion

        #region ライブラリ内部構造

        private TraceRawData()
        {
        }
        #endregion

        #region 外部から参照されない内部メソッド

        /// <summary>
        /// M3から取得したトレースデータを、複雑な構造のデータに作り変えて、
        /// <see cref="TraceRawData.analogGraphPoints"/> と <see cref="TraceRawData.digitalGraphPoints"/> に格納します。
        /// </summary>
        /// <param name="measureAnalog">M3から取得したアナログ波形データ。</param>
        /// <param name="measureDigital">M3から取得したデジタル波形データ。</param>
        public void CreateGraphData(Hashtable measureAnalog, Hashtable measureDigital)
        {
            // measureAnalogの準備
            foreach(DictionaryEntry hashEntry in measureAnalog)
            {
                // Keys are stored as boxed bytes, so lookups in the result tables must use byte
                // keys, not int.
                byte channel = System.Convert.ToByte(hashEntry.Key);
                // Shifts the key by one, so source channel 0 is stored as channel 1.
                channel = ++channel;
                Hashtable tempT = (Hashtable)hashEntry.Value;
                // The inner table is indexed by the boxed int history index; a missing slot yields
                // null, which is stored as is.
                ArrayList tempA = (ArrayList)tempT[this.HistoryIndex];
                // Hashtable.Add throws on an existing key, so calling CreateGraphData twice on one
                // instance fails on the first repeated channel.
                this.analogGraphPoints.Add(channel, tempA);
            }

            // measureDigitalの準備
            foreach(DictionaryEntry hashEntry in measureDigital)
            {
                // Digital channels use the same byte-key and plus-one numbering as the analog
                // ones.
                byte channel = System.Convert.ToByte(hashEntry.Key);
                channel = ++channel;
                Hashtable tempT = (Hashtable)hashEntry.Value;
                ArrayList tempA = (ArrayList)tempT[this.HistoryIndex];
                this.digitalGraphPoints.Add(channel, tempA);
            }
        }

        /// <summary>履歴インデックスを指定量だけずらします。</summary>
        public TraceRawData OffsetHistoryIndex(int offset)
        {
            // Not clamped like the constructor, e.g. 15 with offset 2 gives 17; points already
            // stored keep their old slot.
            this.HistoryIndex += offset;
            return this;
        }
        #endregion
    }
}
