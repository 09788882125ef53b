/*
 * Holds the display settings of the waveform editing screen: window and area sizes, the scale
 * channel, time range, graph centre, one display record per recordable channel and one cursor
 * record per cursor type. The default constructor builds both dictionaries with fresh entries, and
 * the copy constructor runs it first and then copies values into those entries. Equality and the
 * hash code walk the same scalar fields and the same per-channel and per-cursor fields, so
 * instances that compare equal also hash equally.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// 波形編集画面で使用する表示設定状態の保持クラス
    /// </summary>
    public class RecordWaveformDisplayState
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordWaveformDisplayState()
        {
            // 表示チャンネル情報の生成
            ChDisp = new Dictionary<Channel, ChannelDispInfo>();
            // Creates one entry for each channel in the recordable set, so the copy constructor
            // and Equals can look up any key of this dictionary in another instance built the same
            // way.
            foreach (var ch in ChannelExtensions.RecordableAnyChannels)
            {
                // Each entry starts with Visible and AutoRange false, Range and Offset zero and a
                // default Color, until a caller or the copy constructor sets them.
                ChDisp[ch] = new ChannelDispInfo();
            }

            // カーソル情報の生成
            CursorsInfo = new Dictionary<MeasureCursorForm.CursorType, RecordWaveformCursorState>();
            // Enum.GetValues yields each defined member of the cursor type, so every cursor type
            // gets its own state, and that state starts with the default cursor colours set by its
            // constructor.
            foreach (var ctype in Enum.GetValues(typeof(MeasureCursorForm.CursorType)))
            {
                CursorsInfo[(MeasureCursorForm.CursorType)ctype] = new RecordWaveformCursorState();
            }
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元設定</param>
        public RecordWaveformDisplayState(RecordWaveformDisplayState source) : this()
        {
            // The chained default constructor has already built both dictionaries, so copying
            // writes into this instance's own entries and never shares the source's inner objects.
            this.WindowWith = source.WindowWith;
            this.WindowHeight = source.WindowHeight;
            this.InfoAreaVisible = source.InfoAreaVisible;
            this.InfoAreaWidth = source.InfoAreaWidth;
            this.ScaleWidth = source.ScaleWidth;
            this.ScaleCh = source.ScaleCh;
            this.TimeRange = source.TimeRange;
            this.GraphLocationX = source.GraphLocationX;
            this.GraphLocationY = source.GraphLocationY;

            // Walks this instance's keys and looks each one up in the source, so the source must
            // hold an entry for every key created here.
            foreach (var item in this.ChDisp)
            {
                var ch = item.Key;
                var dest = item.Value;
                var srcrec = source.ChDisp[ch];
                // Fields are assigned one by one instead of reusing the source record, so a later
                // change to the copy's channel settings leaves the source unchanged.
                dest.Visible = srcrec.Visible;
                dest.AutoRange = srcrec.AutoRange;
                dest.Range = srcrec.Range;
                dest.Offset = srcrec.Offset;
                dest.Color = srcrec.Color;
            }

            // Cursor states are copied the same way, field by field, so each copy owns separate
            // cursor state objects.
            foreach (var item in CursorsInfo)
            {
                var ctype = item.Key;
                var dest = item.Value;
                var srcrec = source.CursorsInfo[ctype];
                dest.TEnabled = srcrec.TEnabled;
                dest.T1Index = srcrec.T1Index;
                dest.T2Index = srcrec.T2Index;
                dest.T1Color = srcrec.T1Color;
                dest.T2Color = srcrec.T2Color;
                dest.VEnabled = srcrec.VEnabled;
                dest.V1Index = srcrec.V1Index;
                dest.V2Index = srcrec.V2Index;
                dest.V1Color = srcrec.V1Color;
                dest.V2Color = srcrec.V2Color;
            }
        }

        /// <summary>
        /// 画面横サイズ
        /// </summary>
        public int WindowWith { get; set; }

        /// <summary>
        /// 画面縦サイズ
        /// </summary>
        public int WindowHeight { get; set; }

        /// <summary>
        /// 情報エリアを表示するならばtrue
        /// </summary>
        public bool InfoAreaVisible { get; set; }

        /// <summary>
        /// 情報エリアの横サイズ
        /// </summary>
        public int InfoAreaWidth { get; set; }

        /// <summary>
        /// スケールエリアの横サイズ
        /// </summary>
        public int ScaleWidth { get; set; }

        /// <summary>
        /// スケールエリアに表示するチャンネル
        /// </summary>
        public Channel ScaleCh { get; set; }

        /// <summary>
        /// 波形中央の時刻 [ms]
        /// </summary>
        public decimal GraphLocationX { get; set; }

        /// <summary>
        /// 波形中央の縦軸位置 [%]
        /// </summary>
        public decimal GraphLocationY { get; set; }

        /// <summary>
        /// 表示時間レンジ [ms]
        /// </summary>
        public decimal TimeRange { get; set; }

        /// <summary>
        /// チャンネル表示情報
        /// </summary>
        public Dictionary<Channel, ChannelDispInfo> ChDisp { get; private set; }

        /// <summary>
        /// カーソル表示情報
        /// </summary>
        public Dictionary<MeasureCursorForm.CursorType, RecordWaveformCursorState> CursorsInfo { get; private set; }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="obj">比較対象オブジェクト</param>
        /// <returns>等しければtrue</returns>
        public override bool Equals(object obj)
        {
            // A null argument or an object of another type fails the pattern test, so the result
            // is false without any field being read.
            if (!(obj is RecordWaveformDisplayState objRecordDisplayState))
            {
                return false;
            }
            // The argument now has the static type of this class, so overload resolution picks the
            // typed Equals below rather than calling this method again.
            return this.Equals(objRecordDisplayState);
        }

        /// <summary>
        /// ハッシュコード取得
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Builds the hash by XOR over exactly the fields that the typed Equals compares, so
            // two equal instances always give the same value.
            var result = WindowWith.GetHashCode();
            result = result ^ WindowHeight.GetHashCode();
            result = result ^ InfoAreaVisible.GetHashCode();
            result = result ^ InfoAreaWidth.GetHashCode();
            result = result ^ ScaleWidth.GetHashCode();
            // ScaleCh joins the hash through its own GetHashCode, in line with the != comparison
            // that Equals uses for it.
            result = result ^ ScaleCh.GetHashCode();
            result = result ^ TimeRange.GetHashCode();
            result = result ^ GraphLocationX.GetHashCode();
            result = result ^ GraphLocationY.GetHashCode();
            // XOR does not depend on order, so the order in which the dictionary is enumerated
            // does not change the result.
            foreach (var item in ChDisp)
            {
                var ch = item.Key;
                var dest = item.Value;
                // Equal values from different channels cancel out. For example, two visible
                // channels each give true.GetHashCode() = 1, and 1 ^ 1 = 0, so the result is the
                // same as if neither were visible.
                result = result ^ dest.Visible.GetHashCode();
                result = result ^ dest.AutoRange.GetHashCode();
                result = result ^ dest.Range.GetHashCode();
                result = result ^ dest.Offset.GetHashCode();
                result = result ^ dest.Color.GetHashCode();
            }
            // Cursor fields are folded in the same way as channel fields. Because the hash depends
            // on settable properties, an instance stored as a key in a hashed collection must not
            // be changed while it is stored there.
            foreach (var item in CursorsInfo)
            {
                var ctype = item.Key;
                var dest = item.Value;
                result = result ^ dest.TEnabled.GetHashCode();
                result = result ^ dest.T1Index.GetHashCode();
                result = result ^ dest.T2Index.GetHashCode();
                result = result ^ dest.T1Color.GetHashCode();
                result = result ^ dest.T2Color.GetHashCode();
                result = result ^ dest.VEnabled.GetHashCode();
                result = result ^ dest.V1Index.GetHashCode();
                result = result ^ dest.V2Index.GetHashCode();
                result = result ^ dest.V1Color.GetHashCode();
                result = result ^ dest.V2Color.GetHashCode();
            }
            // The value changes whenever any hashed property changes, so it describes only the
            // current state.
            return result;
        }

        /// <summary>
        /// 等価比較
        /// </summary>
        /// <param name="otherSetting">比較対象オブジェクト</param>
        /// <returns>等しければtrue</returns>
        public bool Equals(RecordWaveformDisplayState otherSetting)
        {
            // The scalar settings are checked first and the method returns at the first
            // difference, before any dictionary lookup is made.
            if (this.WindowWith != otherSetting.WindowWith) { return false; }
            if (this.WindowHeight != otherSetting.WindowHeight) { return false; }
            if (this.InfoAreaVisible != otherSetting.InfoAreaVisible) { return false; }
            if (this.InfoAreaWidth != otherSetting.InfoAreaWidth) { return false; }
            if (this.ScaleWidth != otherSetting.ScaleWidth) { return false; }
            // Uses the != operator of the Channel type on the two scale channels.
            if (this.ScaleCh != otherSetting.ScaleCh) { return false; }
            // Decimal != compares numeric values, so 1.0m and 1.00m count as equal here.
            if (this.TimeRange != otherSetting.TimeRange) { return false; }
            if (this.GraphLocationX != otherSetting.GraphLocationX) { return false; }
            if (this.GraphLocationY != otherSetting.GraphLocationY) { return false; }
            // Looks up each of this instance's channel keys in the other instance, so both must
            // have been built with the same channel set. Keys that only the other instance holds
            // are never visited.
            foreach (var item in this.ChDisp)
            {
                var ch = item.Key;
                var dest = item.Value;
                // The indexer lookup expects the key to be present in the other instance, so for
                // instances from the same constructor it finds the matching record.
                var srcrec = otherSetting.ChDisp[ch];
                if (dest.Visible != srcrec.Visible) { return false; }
                if (dest.AutoRange != srcrec.AutoRange) { return false; }
                if (dest.Range != srcrec.Range) { return false; }
                if (dest.Offset != srcrec.Offset) { return false; }
                // Color comparison uses the Color equality operator, which also takes the way the
                // colour was created into account, not only its ARGB value.
                if (dest.Color != srcrec.Color) { return false; }
            }

            // Compares every cursor type of this instance against the other's state for the same
            // type, checking the T pair and then the V pair.
            foreach (var item in CursorsInfo)
            {
                var ctype = item.Key;
                var dest = item.Value;
                var srcrec = otherSetting.CursorsInfo[ctype];
                // Each enabled flag is compared even when the cursor pair is hidden, so index or
                // colour differences on a disabled pair still make the states unequal.
                if (dest.TEnabled != srcrec.TEnabled) { return false; }
                if (dest.T1Index != srcrec.T1Index) { return false; }
                if (dest.T2Index != srcrec.T2Index) { return false; }
                if (dest.T1Color != srcrec.T1Color) { return false; }
                if (dest.T2Color != srcrec.T2Color) { return false; }
                if (dest.VEnabled != srcrec.VEnabled) { return false; }
                if (dest.V1Index != srcrec.V1Index) { return false; }
                if (dest.V2Index != srcrec.V2Index) { return false; }
                if (dest.V1Color != srcrec.V1Color) { return false; }
                if (dest.V2Color != srcrec.V2Color) { return false; }
            }
            // Reached only when every scalar, channel and cursor field matched.
            return true;
        }

        /// <summary>
        /// チャンネル表示情報
        /// </summary>
        public class ChannelDispInfo
        {
            /// <summary>
            /// 表示するならばtrue
            /// </summary>
            public bool Visible { get; set; }

            /// <summary>
            /// オートレンジならばtrue
            /// </summary>
            public bool AutoRange { get; set; }

            /// <summary>
            /// m2400sp 前面パネルで定義されているレンジモード（m2400fで未使用）
            /// </summary>
            public int RangeMode { get; set; }

            /// <summary>
            /// 表示レンジ
            /// </summary>
            public decimal Range { get; set; }

            /// <summary>
            /// 表示オフセット
            /// </summary>
            public decimal Offset { get; set; }

            /// <summary>
            /// チャンネル表示色
            /// </summary>
            public Color Color { get; set; }
        }

        /// <summary>
        /// カーソル情報
        /// </summary>
        public class RecordWaveformCursorState
        {
            /// <summary>
            /// カーソル情報
            /// </summary>
            public RecordWaveformCursorState()
            {
                // The static readonly default colours are initialized before the first instance is
                // built, so every new cursor state starts with the four distinct defaults. Its
                // enabled flags start false and its indices start at 0.
                T1Color = T1CursorDefaultColor;
                T2Color = T2CursorDefaultColor;
                V1Color = V1CursorDefaultColor;
                V2Color = V2CursorDefaultColor;
            }

            /// <summary>
            /// T軸カーソルを表示する際に true
            /// </summary>
            public bool TEnabled { get; set; }

            /// <summary>
            /// T1軸カーソルのグラフ値のインデックス
            /// </summary>
            public int T1Index { get; set; }

            /// <summary>
            /// T1軸カーソルの色
            /// </summary>
            public Color T1Color { get; set; }

            /// <summary>
            /// T2軸カーソルのグラフ値のインデックス
            /// </summary>
            public int T2Index { get; set; }

            /// <summary>
            /// T2軸カーソルの色
            /// </summary>
            public Color T2Color { get; set; }

            /// <summary>
            /// V軸カーソルを表示する際に true
            /// </summary>
            public bool VEnabled { get; set; }

            /// <summary>
            /// V1軸カーソルのグラフ値のインデックス
            /// </summary>
            public int V1Index { get; set; }

            /// <summary>
            /// V1軸カーソルの色
            /// </summary>
            public Color V1Color { get; set; }

            /// <summary>
            /// V2軸カーソルのグラフ値のインデックス
            /// </summary>
            public int V2Index { get; set; }

            /// <summary>
            /// V2軸カーソルの色
            /// </summary>
            public Color V2Color { get; set; }

            /// <summary>
            /// T1軸カーソルの初期表示色
            /// </summary>
            public static readonly Color T1CursorDefaultColor = Color.Lime;

            /// <summary>
            /// T2軸カーソルの初期表示色
            /// </summary>
            public static readonly Color T2CursorDefaultColor = Color.Yellow;

            /// <summary>
            /// V1軸カーソルの初期表示色
            /// </summary>
            public static readonly Color V1CursorDefaultColor = Color.Fuchsia;

            /// <summary>
            /// V2軸カーソルの初期表示色
            /// </summary>
            public static readonly Color V2CursorDefaultColor = Color.Orange;
        }
    }
}
