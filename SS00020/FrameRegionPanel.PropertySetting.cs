using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    public partial class FrameRegionPanel
    {
        /// <summary>
        /// フォームデザイナおよびプロパティグリッドで表示するためのプロパティを保持するクラスです。
        /// </summary>
        private class PropertySettings
        {
            #region タイトルプロパティ

            /// <summary>
            /// タイトル文字列を取得・設定します。
            /// </summary>
            public string TitleText { get; set; }

            /// <summary>
            /// タイトルテキストのフォントを取得・設定します。
            /// </summary>
            public Font TitleFont { get; set; }

            /// <summary>
            /// タイトルテキストの表示色を取得・設定します。
            /// </summary>
            public Color TitleColor { get; set; }

            /// <summary>
            /// タイトルテキストの水平方向パディングを取得・設定します。
            /// </summary>
            public int TitlePadding { get; set; }

            /// <summary>
            /// タイトルテキストの配置を取得・設定します。
            /// </summary>
            public ContentAlignment TitleAlign { get; set; }

            #endregion

            #region 枠プロパティ

            /// <summary>
            /// 枠のスタイルを取得・設定します。
            /// </summary>
            public FrameStyleType FrameStyle { get; set; }

            /// <summary>
            /// 枠の太さを取得・設定します。
            /// </summary>
            public int FrameWidth { get; set; }

            /// <summary>
            /// 枠の直線結合方法を取得・設定します。
            /// </summary>
            public LineJoin FrameLineJoin { get; set; }

            /// <summary>
            /// 枠のマイター隅の接合部の太さの限度を取得・設定します。
            /// </summary>
            public float FrameMiterLimit { get; set; }

            /// <summary>
            /// 枠の色を取得・設定します。
            /// </summary>
            public Color FrameColor { get; set; }

            /// <summary>
            /// 枠のパディングを取得・設定します。
            /// </summary>
            public Padding FramePadding { get; set; }

            /// <summary>
            /// 枠の丸みサイズを取得・設定します。
            /// </summary>
            public Size RoundSize { get; set; }

            #endregion
        }
    }
}
