/*
 * Computes where two items, such as an image and a text, sit inside one rectangle. Calculate first
 * sizes a leading slot for Content1 (left or top), then hands the rest of the area to Content2,
 * and passes each slot to place. place removes the padding and aligns the item inside what is
 * left. The caller sets PlacementDirection and both ContentInfo objects, then calls Calculate with
 * the area. An item that is not Visible takes no space and comes back as Rectangle.Empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 二つの内容（画像と文字など）を一つの領域に並べて配置する位置を求める。
    /// Content1 を先頭側（左または上）にその大きさ＋余白の分だけ取り、Content2 は残りの領域を使う。
    /// 各内容は自分の領域の中で、余白を除いた部分に Alignment に従って置かれる。
    /// 表示しない内容は場所を取らない。
    /// </summary>
    public class ContentLocator
    {
        /// <summary>並べる方向</summary>
        public enum Direction
        {
            Horizontal,
            Vertical,
        }

        /// <summary>配置する内容</summary>
        public class ContentInfo
        {
            public bool Visible { get; set; } = true;
            public Size Size { get; set; }
            public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleLeft;
            public Padding Padding { get; set; }
        }

        public Direction PlacementDirection { get; set; } = Direction.Horizontal;

        public ContentInfo Content1 { get; } = new ContentInfo();

        public ContentInfo Content2 { get; } = new ContentInfo();

        /// <summary>
        /// area の中での Content1, Content2 の位置を求める（表示しない内容は Rectangle.Empty）
        /// </summary>
        public void Calculate(Rectangle area, out Rectangle content1Area, out Rectangle content2Area)
        {
            Rectangle slot1 = area;
            Rectangle slot2 = area;
            if (this.Content1.Visible)
            {
                Padding p = this.Content1.Padding;
                if (this.PlacementDirection == Direction.Horizontal)
                {
                    // The slot is the content width plus both side paddings, but never wider than
                    // the area. Example: area 200 wide, Size 32x32 and Padding 4 on all sides
                    // gives a slot 40 wide, so Content2 gets x 40 to 200.
                    slot1.Width = Math.Min(area.Width, this.Content1.Size.Width + p.Horizontal);
                    slot2 = Rectangle.FromLTRB(slot1.Right, area.Top, area.Right, area.Bottom);
                }
                else
                {
                    // This is the same sizing as the horizontal case, but on height, so Content2
                    // starts below Content1's slot.
                    slot1.Height = Math.Min(area.Height, this.Content1.Size.Height + p.Vertical);
                    slot2 = Rectangle.FromLTRB(area.Left, slot1.Bottom, area.Right, area.Bottom);
                }
            }
            // If Content1 is hidden, slot2 is still the whole area, so Content2 fills it.
            content1Area = this.Content1.Visible ? place(this.Content1, slot1) : Rectangle.Empty;
            content2Area = this.Content2.Visible ? place(this.Content2, slot2) : Rectangle.Empty;
        }

        /// <summary>
        /// Returns the item's rectangle inside slot, clipped to the padded inner area. Left and top
        /// is the default when no alignment flag matches.
        /// </summary>
        private static Rectangle place(ContentInfo info, Rectangle slot)
        {
            Padding p = info.Padding;
            // Math.Max keeps the inner width and height at zero or more when the padding is larger
            // than the slot.
            Rectangle inner = Rectangle.FromLTRB(slot.Left + p.Left, slot.Top + p.Top,
                Math.Max(slot.Left + p.Left, slot.Right - p.Right), Math.Max(slot.Top + p.Top, slot.Bottom - p.Bottom));
            // An item larger than the inner area is shrunk to fit, so the result never leaves the
            // slot.
            int w = Math.Min(info.Size.Width, inner.Width);
            int h = Math.Min(info.Size.Height, inner.Height);
            int x = inner.Left;
            int y = inner.Top;
            ContentAlignment a = info.Alignment;
            // Each ContentAlignment value is its own bit, so masking the three values of one
            // column shows whether the item is centered or right-aligned.
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                // Example: inner width 50 and w 32 give an offset of (50-32)/2 = 9. Integer
                // division rounds toward the left.
                x += (inner.Width - w) / 2;
            }
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                x = inner.Right - w;
            }
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                // In the earlier example, the inner area is (4,4) to (36,36) and h is 32, so
                // MiddleLeft adds 0 and the item lands at (4,4,32,32).
                y += (inner.Height - h) / 2;
            }
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
            {
                y = inner.Bottom - h;
            }
            return new Rectangle(x, y, w, h);
        }
    }
}
