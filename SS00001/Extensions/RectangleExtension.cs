/*
 * Provides geometry helpers for System.Drawing.Rectangle. Size checks delegate to SizeExtension,
 * and overlap and intersection use the Rectangle methods. It places a size inside a rectangle,
 * shrunk to fit with its aspect ratio kept, then either centered or aligned through
 * ContentAlignmentExtension. It also centers a size without fitting, scales a size so it fills one
 * dimension, and moves single edges. Rectangle is a struct passed by value, so every method works
 * on copies and returns a new value, leaving the caller's rectangles unchanged.
 */
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class RectangleExtension {
        /// <summary>
        /// 矩形の幅か高さが0か判定する
        /// </summary>
        /// <param name="self">矩形</param>
        /// <returns>幅か高さを一方でも0が持つならtrue、それ以外はfalse</returns>
        public static bool IsSizeZero(this Rectangle self) {
            // True when either side is zero; negative sides alone do not count.
            return self.Size.IsZero();
        }
        /// <summary>
        /// 矩形の幅と高さがともに正か判定する
        /// </summary>
        /// <param name="self">矩形</param>
        /// <returns>幅と高さがともに0より大きいならtrue、それ以外はfalse</returns>
        public static bool IsSizePositive(this Rectangle self) {
            return self.Size.IsPositive();
        }

        /// <summary>
        /// 矩形が重複しているか判定する
        /// </summary>
        /// <param name="baseRect">矩形</param>
        /// <param name="testRect">判定対象矩形</param>
        /// <returns>baseRectにtestRectの一部あるいは全部が重なるならtrue、どちらもサイズが0
        ///          もしくは境界や隣接しているだけならfalse</returns>
        public static bool IsOverlap(this Rectangle baseRect, Rectangle testRect) {
            // Rectangles that only share an edge do not count as overlapping, and neither do
            // rectangles of zero size.
            return baseRect.IntersectsWith(testRect);
        }

        /// <summary>
        /// 矩形の重複部分を取得する
        /// </summary>
        /// <param name="baseRect">矩形</param>
        /// <param name="testRect">判定対象矩形</param>
        /// <returns>tastRectの矩形でbaseRectをクリッピングした矩形</returns>
        public static Rectangle GetIntersect(this Rectangle baseRect, Rectangle testRect) {
            // Intersect changes only this local copy; with no overlap the result is
            // Rectangle.Empty.
            baseRect.Intersect(testRect);
            return baseRect;
        }

        /// <summary>
        /// 矩形（幅W、高さH）に内接する指定したサイズ（インスタンス化していないのでw、h）の
        /// 矩形の位置とサイズを取得する
        /// </summary>
        /// <param name="baseRect">内接する矩形（幅W、X高さH）</param>
        /// <param name="placeWidth">配置する矩形の幅</param>
        /// <param name="placeHeight">配置する矩形の高さ</param>
        /// <remarks>baseRectの中心に配置</remarks>
        /// <returns>引数で受けたサイズが収まる矩形の位置とサイズ</returns>
        public static Rectangle GetInboundCenter(this Rectangle baseRect, int placeWidth, int placeHeight) {
            // Negative sizes throw. A zero size gives an infinite or NaN ratio that fails both "<
            // 1" tests below, so it is placed unscaled.
            if (placeWidth < 0 || placeHeight < 0) {
                throw new ArgumentException();
            }

            int w = placeWidth;
            int h = placeHeight;

            // 親枠の大きさより指定されたサイズが大きい場合、親枠に収まるように大きさの刷新を行う。
            double rateW = (double)baseRect.Width / placeWidth;
            // Example: base 100×50 and size 200×50 give rateW 0.5 and rateH 1.0. The width branch
            // applies, giving 100×25.
            double rateH = (double)baseRect.Height / placeHeight;
            if (rateW < 1 && rateW <= rateH) {
                // 親枠の横幅に合わせる（縦横比は固定したまま）
                w = (int)Math.Truncate((w * rateW));
                // Truncation can make the result a pixel smaller than exact; sizes that already
                // fit leave both ratios at 1 or more and are not enlarged.
                h = (int)Math.Truncate((h * rateW));
            }
            else if (rateH < 1 && rateH < rateW) {
                // 親枠の縦幅に合わせる（縦横比は固定したまま）
                w = (int)Math.Truncate((w * rateH));
                h = (int)Math.Truncate((h * rateH));
            }

            Rectangle rect = new Rectangle();
            // Integer halving puts odd leftovers a pixel off center. In the example X = x + 50 −
            // 50 and Y = y + 25 − 12.
            rect.X = baseRect.X + baseRect.Width / 2 - w / 2;
            rect.Y = baseRect.Y + baseRect.Height / 2 - h / 2;
            rect.Width = w;
            rect.Height = h;
            // Callers get a size no larger than baseRect in either direction, provided baseRect
            // itself has non-negative sides.
            return rect;
        }
        /// <summary>
        /// 矩形（幅W、高さH）に内接する指定したサイズ（インスタンス化していないのでw、h）の
        /// 矩形の位置とサイズを取得する
        /// </summary>
        /// <param name="baseRect">内接する矩形（幅W、X高さH）</param>
        /// <param name="placeWidth">配置する矩形の幅</param>
        /// <param name="placeHeight">配置する矩形の高さ</param>
        /// <param name="align">配置位置を補正指定</param>
        /// <returns>引数で受けたサイズが収まる矩形の位置とサイズ</returns>
        public static Rectangle GetAlignedInbound(this Rectangle baseRect, int placeWidth, int placeHeight, ContentAlignment align) {
            if (placeWidth < 0 || placeHeight < 0) {
                throw new ArgumentException();
            }

            int w = placeWidth;
            int h = placeHeight;

            // 親枠の大きさより指定されたサイズが大きい場合、親枠に収まるように大きさの刷新を行う。
            double rateW = (double)baseRect.Width / placeWidth;
            // Fitting works exactly as in GetInboundCenter; only the placement differs.
            double rateH = (double)baseRect.Height / placeHeight;
            if (rateW < 1 && rateW <= rateH) {
                // 親枠の横幅に合わせる（縦横比は固定したまま）
                w = (int)Math.Truncate((w * rateW));
                h = (int)Math.Truncate((h * rateW));
            }
            else if (rateH < 1 && rateH < rateW) {
                // 親枠の縦幅に合わせる（縦横比は固定したまま）
                w = (int)Math.Truncate((w * rateH));
                h = (int)Math.Truncate((h * rateH));
            }

            Rectangle rect = new Rectangle();
            rect.Width = w;
            rect.Height = h;
            var horAlign = align.ToStringAlign();
            // The horizontal position comes from StringAlign and the vertical one from
            // StringLineAlign, so Near/Far map to left/right and to top/bottom.
            var virAlign = align.ToStringLineAlign();
            switch (horAlign) {
                case StringAlignment.Near:
                    rect.X = baseRect.X;
                    break;
                case StringAlignment.Far:
                    // Far places the rectangle flush with the right edge. Example: base X 0, width
                    // 100 and w 30 give X = 70.
                    rect.X = baseRect.X + baseRect.Width - w;
                    break;
                case StringAlignment.Center:
                default:
                    rect.X = baseRect.X + baseRect.Width / 2 - w / 2;
                    break;
            }
            switch (virAlign) {
                case StringAlignment.Near:
                    rect.Y = baseRect.Y;
                    break;
                case StringAlignment.Far:
                    // Flush with the bottom edge, in the same way as Far for X.
                    rect.Y = baseRect.Y + baseRect.Height - h;
                    break;
                case StringAlignment.Center:
                default:
                    rect.Y = baseRect.Y + baseRect.Height / 2 - h / 2;
                    break;
            }
            return rect;
        }
        /// <summary>
        /// 矩形（X、Y、幅W、高さH）に重なるように配置された指定したサイズ（overlapWidth、overlapHeight）の
        /// 矩形を取得する。
        /// </summary>
        /// <param name="baseRect">矩形（X、Y、幅W、高さH）</param>
        /// <param name="overlapWidth">指定した重なる矩形の幅</param>
        /// <param name="overlapHeight">指定した重なる場候の高さ</param>
        /// <returns>baseRectに重なるように配置された指定したサイズの矩形</returns>
        public static Rectangle GetOverlapCenter(this Rectangle baseRect, int overlapWidth, int overlapHeight) {
            // Unlike the inbound methods this does no fitting, so a larger size sticks out past
            // baseRect by about the same amount on each side.
            Rectangle rect = new Rectangle();
            rect.X = baseRect.X + baseRect.Width / 2 - overlapWidth / 2;
            rect.Y = baseRect.Y + baseRect.Height / 2 - overlapHeight / 2;
            rect.Width = overlapWidth;
            rect.Height = overlapHeight;
            return rect;
        }
        /// <summary>
        /// 矩形（X、Y、幅W、高さH）に含む指定したサイズ（inscribeWidth、inscribeHeight）の
        /// 矩形の位置とサイズを取得する
        /// <remarks>Resultの縦横比とinscribeの縦横比が違う場合、当然、余白が発生する。
        /// その余白は縦横で二分され、矩形内の中央付近にオフセットされる。</remarks>
        /// </summary>
        /// <param name="self">矩形（X、Y、幅W、高さH）</param>
        /// <param name="inscribeWidth">含む矩形（X、Y、幅W、高さH）の幅</param>
        /// <param name="inscribeHeight">含む矩形（X、Y、幅W、高さH）の高さ</param>
        /// <returns>引数で受けたサイズが収まる矩形の位置とサイズ</returns>
        public static Rectangle GetInscribedCenter(this Rectangle self, int inscribeWidth, int inscribeHeight) {
            // Each ratio compares the requested side to the rectangle's side, and the larger one
            // decides which dimension fills the rectangle. This enlarges small sizes as well as
            // shrinking large ones.
            double xRate = (double)inscribeWidth / self.Width;
            double yRate = (double)inscribeHeight / self.Height;
            Rectangle result = new Rectangle();
            if (xRate < yRate) {
                result.Y = self.Y;
                result.Height = self.Height;
                // Example: a 200×100 rectangle with size 50×50 gives xRate 0.25 and yRate 0.5. The
                // height fills at 100, the width becomes round(50 / 0.5) = 100, and X = x + 50.
                result.Width = (int)Math.Round(inscribeWidth / yRate);
                result.X = self.X + (self.Width - result.Width) / 2;
            }
            else {
                result.X = self.X;
                result.Width = self.Width;
                result.Height = (int)Math.Round(inscribeHeight / xRate);
                // The mirror case: the width fills and the leftover height is split above and
                // below, with integer halving.
                result.Y = self.Y + (self.Height - result.Height) / 2;
            }
            return result;
        }

        /// <summary>
        /// 方形の左上の X座標を指定量動かす
        /// </summary>
        /// <param name="baseRect">移動する矩形</param>
        /// <param name="distance">移動量（正側で左辺は右に移動、負側で左辺は左に移動）</param>
        /// <returns>移動された矩形</returns>
        public static Rectangle GetLeftEdgeMoved(this Rectangle baseRect, int distance) {
            // The right edge stays fixed because the width shrinks by the same distance. There is
            // no clamp, so a distance larger than the width gives a negative width.
            baseRect.X += distance;
            baseRect.Width -= distance;
            return baseRect;
        }
        /// <summary>
        /// 方形の右下のX座標を指定量動かす
        /// </summary>
        /// <param name="baseRect">移動する矩形</param>
        /// <param name="distance">移動量（正側で右辺は右に移動、負側で右辺は左に移動）</param>
        /// <returns>移動された矩形</returns>
        /// <remarks>最小幅は0なので個別で管理してください</remarks>
        public static Rectangle GetRightEdgeMoved(this Rectangle baseRect, int distance) {
            // Only the width changes; X stays fixed.
            baseRect.Width += distance;
            return baseRect;
        }
        /// <summary>
        /// 方形の左上のY座標を指定量動かす
        /// </summary>
        /// <param name="baseRect">移動する矩形</param>
        /// <param name="distance">移動量（正側で上辺は下に移動、負側で上辺は上に移動）</param>
        /// <returns>移動された矩形</returns>
        public static Rectangle GetTopEdgeMoved(this Rectangle baseRect, int distance) {
            // The bottom edge stays fixed because the height shrinks by the same distance.
            baseRect.Y += distance;
            baseRect.Height -= distance;
            return baseRect;
        }
        /// <summary>
        /// 方形の右下のY座標を指定量動かす
        /// </summary>
        /// <param name="baseRect">移動する矩形</param>
        /// <param name="distance">移動量（正側で下辺は下に移動、負側で下辺は上に移動）</param>
        /// <returns>移動された矩形</returns>
        /// <remarks>最小高さは0なので個別で管理してください</remarks>
        public static Rectangle GetBottomEdgeMoved(this Rectangle baseRect, int distance) {
            // Only the height changes; Y stays fixed.
            baseRect.Height += distance;
            return baseRect;
        }
    }
}
