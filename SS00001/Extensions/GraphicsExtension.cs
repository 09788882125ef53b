/*
 * Provides drawing helpers. One picks the widest of several strings under a font. Another outlines
 * or fills a rounded rectangle built from four quarter-ellipse arcs. A third fills a triangle
 * pointing up, down, left or right inside a rectangle. DrawRoundRect and FillRoundRect both take
 * their shape from GetRoundRectPath and dispose the path right after drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class GraphicsExtension {
        /// <summary>
        /// 指定したフォントと文字列から、可変幅フォントでも最大描画幅になる文字列を取得する
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="drawFont">描画フォント</param>
        /// <param name="measStrings">引数に渡す文字列の並び</param>
        /// <returns>Graphics.MeasureStringメソッドで描画サイズが最も大きくなる文字列</returns>
        public static string GetMaxDrawWidthString(this Graphics graphics, Font drawFont, params string[] measStrings) {
            // Stays null when no strings are passed; ties keep the earlier string because the
            // comparison is strict.
            string toReturn = null;
            // Starting below zero lets the first string win even if it measures zero width.
            float maxWidth = -1;

            foreach (string meas in measStrings) {
                SizeF size = graphics.MeasureString(meas, drawFont);
                if (maxWidth < size.Width) {
                    maxWidth = size.Width;
                    toReturn = meas;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// 枠描画
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="pen">枠線描画用オブジェクト</param>
        /// <param name="rect">枠外範囲、X、Y、Width、Heightで解釈される</param>
        /// <param name="arcSize">コーナ部の円の半径（X、Y）</param>
        public static void DrawRoundRect(this Graphics graphics, Pen pen, RectangleF rect, SizeF arcSize) {
            // The path is disposed after drawing, so each call builds a new one.
            using (GraphicsPath gPath = GetRoundRectPath(rect, arcSize)) {
                graphics.DrawPath(pen, gPath);
            }
        }
        /// <summary>
        /// 矩形塗り潰し
        /// </summary>
        /// <param name="graphics">Graphics</param>
        /// <param name="brush">塗り潰し用オブジェクト</param>
        /// <param name="rect">塗り潰し範囲、X、Y、Width、Heightで解釈される</param>
        /// <param name="arcSize">コーナ部の円の半径（X、Y）</param>
        public static void FillRoundRect(this Graphics graphics, Brush brush, RectangleF rect, SizeF arcSize) {
            using (GraphicsPath gPath = GetRoundRectPath(rect, arcSize)) {
                graphics.FillPath(brush, gPath);
            }
        }
        /// <summary>
        /// 矩形形状（GraphicsPath）を取得する
        /// </summary>
        /// <param name="rect">パスに対する外の範囲</param>
        /// <param name="arcSize">コーナ部の円の半径（X、Y）</param>
        /// <returns>対象座標値の矩形パス</returns>
        public static GraphicsPath GetRoundRectPath(RectangleF rect, SizeF arcSize) {
            GraphicsPath gPath = new GraphicsPath();

            // The check uses OR, so a rectangle with only one positive side still enters; when
            // both sides are zero or less the path is an empty figure.
            if (0 < rect.Width || 0 < rect.Height) {

                // 扇形の枠の幅と高さ
                float margin_x = arcSize.Width * 2f;
                // arcSize is a radius, so each corner ellipse's bounding box is twice it in each
                // direction.
                float margin_y = arcSize.Height * 2f;
                // 幅と高さは、矩形が扇形の枠を単純に２個までしかはめられない場合は、
                // 矩形の幅と高さに補正する
                if (rect.Width < margin_x) margin_x = rect.Width;
                // Example: a 30×10 rectangle with radius 8 gives 16×16 boxes, clamped to 16×10 so
                // the top and bottom arcs meet.
                if (rect.Height < margin_y) margin_y = rect.Height;

                if (margin_x <= 0 || margin_y <= 0) {
                    // 四隅がR＝０の場合は単純な矩形で返す
                    gPath.AddRectangle(rect);

                }
                else {
                    // 扇形無しでの四隅の座標を一番外側の座標から少し右と下に  
                    // 離して一番内側の座標にする。
                    // したがって「ｰ1」をするのは、扇形無しでの右と下座標をくっつけ
                    // ないようにするため。
                    margin_x -= 1f;
                    // Example: radius 5 gives a 10-pixel box, reduced to 9. The arcs are added
                    // clockwise from top-left, and GraphicsPath joins each arc to the next with a
                    // straight segment, which forms the top, right and bottom edges.
                    margin_y -= 1f;

                    // 四隅のコーナーを合わせて矩形を構成する処理

                    // 左上（１／４扇形）
                    gPath.AddArc(
                        rect.Left,
                        rect.Top,
                        margin_x, margin_y,
                        180f, //開始角度
                        90f   //掃引角度
                    );

                    // 右上（１／４扇形）
                    gPath.AddArc(
                        rect.Right - margin_x,
                        rect.Top,
                        margin_x, margin_y,
                        270f, //開始角度
                        90f   //掃引角度
                    );

                    // 右下（１／４扇形）
                    gPath.AddArc(
                        rect.Right - margin_x,
                        rect.Bottom - margin_y,
                        margin_x, margin_y,
                          0f, //開始角度
                         90f  //掃引角度
                    );

                    // 左下（１／４扇形）
                    gPath.AddArc(
                        rect.Left,
                        rect.Bottom - margin_y,
                        margin_x, margin_y,
                         90f, //開始角度
                         90f  //掃引角度
                    );
                }
            }

            // Closing the figure adds the left edge from the last arc back to the first.
            gPath.CloseFigure();
            return gPath;
        }

        /// <summary>
        /// The explicit values 0 to 3 are what the switch in FillTriangle expects; any other value
        /// draws nothing.
        /// </summary>
        public enum TipDir {
            Up = 0,
            Down = 1,
            Left = 2,
            Right = 3
        }

        /// <summary>
        /// 三角形を描画する
        /// </summary>
        /// <param name="self">Graphics</param>
        /// <param name="fillBrush">三角形塗り潰し用オブジェクト</param>
        /// <param name="area">描画概要領域</param>
        /// <param name="tipDir">鋭角の頂点の方向</param>
        public static void FillTriangle(this Graphics self, Brush fillBrush, Rectangle area, TipDir tipDir) {
            RectangleF areaf = area;
            // Example: area (10,10,8,8) becomes (9.5,9.5,8.5,8.5). The left and top move out by
            // half a pixel while the right and bottom stay at 18.
            areaf.X -= 0.5f;
            areaf.Y -= 0.5f;
            areaf.Width += 0.5f;
            areaf.Height += 0.5f;
            PointF[] fixP;
            switch (tipDir) {
                case TipDir.Up:
                    // With that example the Up tip is at (13.75, 9.5) and the base runs along y =
                    // 18.
                    fixP = new PointF[] { new PointF(areaf.Left, areaf.Bottom), new PointF(areaf.Left + areaf.Width / 2f, areaf.Top), new PointF(areaf.Right, areaf.Bottom) };
                    break;
                case TipDir.Down:
                    fixP = new PointF[] { new PointF(areaf.Left, areaf.Top), new PointF(areaf.Left + areaf.Width / 2f, areaf.Bottom), new PointF(areaf.Right, areaf.Top) };
                    break;
                case TipDir.Left:
                    fixP = new PointF[] { new PointF(areaf.Right, areaf.Top), new PointF(areaf.Left, areaf.Top + areaf.Height / 2f), new PointF(areaf.Right, areaf.Bottom) };
                    break;
                case TipDir.Right:
                    fixP = new PointF[] { new PointF(areaf.Left, areaf.Top), new PointF(areaf.Right, areaf.Top + areaf.Height / 2f), new PointF(areaf.Left, areaf.Bottom) };
                    break;
                // An undefined TipDir value returns without drawing.
                default: return;
            }
            self.FillPolygon(fillBrush, fixP);
        }

    }
}
