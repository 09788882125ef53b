/*
 * Shows items in a single-select, large-icon, owner-drawn ListView. Each item is drawn as its own
 * image, an optional axis-number image over it, and one line of text below. The constructor sets
 * these view options through the base properties, and the hiding properties below report the fixed
 * values and ignore assignments. OnDrawItem paints the selection, splits the item bounds into an
 * icon area and a text line, and draws both images through getOverlapCenter, which shrinks an
 * image that is too large while keeping its proportions and centers it. Callers fill AxisNoImages;
 * the keys are compared with AxisSelectListItem.AxisNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// Axis化した軸選択リストビュー用のコントロール
    /// </summary>
    public class AxisSelectList : ListView
    {
        #region private member
        /// <summary>
        /// An item whose AxisNo is null or not a key in this dictionary is drawn without an
        /// overlay.
        /// </summary>
        private Dictionary<string, Image> mAxisNoImages = new Dictionary<string, Image>();
        private Color mSelectColor;
        private Color mSelectFrameColor;
        #endregion

        public AxisSelectList()
        {
            // The base setters are called explicitly because the hiding properties in this class
            // discard any assignment.
            base.MultiSelect = false;

            base.View = View.LargeIcon;
            base.LabelWrap = false;
            base.OwnerDraw = true;

            // ダブルバッファ
            this.DoubleBuffered = true;

            // 色初期化
            mSelectColor = SystemColors.Highlight;
            // Fill and frame both start as the system highlight color and can be changed
            // separately.
            mSelectFrameColor = SystemColors.Highlight;
        }

        /// <summary>
        /// 軸番号に対応した画像を取得します。
        /// </summary>
        public IDictionary<string, Image> AxisNoImages
        {
            get { return mAxisNoImages; }
        }

        /// <summary>
        /// 選択色を取得または設定します。
        /// </summary>
        public Color SelectColor
        {
            get { return mSelectColor; }
            set { mSelectColor = value; }
        }

        /// <summary>
        /// 選択枠色を取得または設定します。
        /// </summary>
        public Color SelectFrameColor
        {
            get { return mSelectFrameColor; }
            set { mSelectFrameColor = value; }
        }

        #region Overrides Of ListView
        /// <summary>
        /// These hide the base properties only when the control is used through its own type; code
        /// that holds it as a ListView still reaches the base setters.
        /// </summary>
        [Browsable(false)]
        public new View View
        {
            get { return View.LargeIcon; }
            set { }
        }

        [Browsable(false)]
        public new bool MultiSelect
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public new bool LabelWrap
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public new bool OwnerDraw
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// アイテムを描画します。
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (View != View.LargeIcon)
            {
                base.OnDrawItem(e);
                return;
            }

            Rectangle textArea = e.Bounds;
            // The text and icon areas are inset by one pixel on each side so they stay inside the
            // selection frame.
            textArea.Inflate(-1, -1);

            e.DrawBackground();
            // The selection is drawn as a filled rectangle with a one-pixel frame. Width and
            // Height minus 1 keep the right and bottom edges of the frame inside the bounds.
            if (SelectedItems.Contains(e.Item))
            {
                using (Brush bkBrush = new SolidBrush(mSelectColor))
                using (Pen selectionPen = new Pen(mSelectFrameColor))
                {
                    e.Graphics.FillRectangle(bkBrush, e.Bounds);
                    e.Graphics.DrawRectangle(
                        selectionPen,
                        /* x,y     */e.Bounds.Left, e.Bounds.Top,
                        /* Weight  */e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }

            float textHeight = e.Item.Font.GetHeight();

            Rectangle iconArea = textArea;
            // The icon area is everything above one line of text. For example, bounds of 80x60
            // give a 78x58 text area; with a font height of 12 the icon area is 78x46 and the text
            // line starts 46 pixels lower.
            iconArea.Height -= (int)textHeight;

            /// Draw Item Icon
            drawItemIcon(iconArea, e.Bounds, e.Graphics, e.Item, e.State);
            /// Draw Axis No
            drawAxisNo(iconArea, e.Bounds, e.Graphics, e.Item, e.State);

            Rectangle textDrawArea = textArea;
            textDrawArea.Y += iconArea.Height;
            textDrawArea.Height = (int)textHeight;
            /// Draw Item Text.
            using (Brush textBrush = new SolidBrush(e.Item.ForeColor))
            using (StringFormat strFmt = new StringFormat())
            {
                strFmt.Alignment = StringAlignment.Center;
                strFmt.LineAlignment = StringAlignment.Near;
                strFmt.Trimming = StringTrimming.EllipsisCharacter;
                strFmt.FormatFlags = StringFormatFlags.NoWrap;

                string drawString = e.Item.Text;
                // AxisSelectListItem keeps its label in FullText because its base Text is set to
                // null.
                if (e.Item is AxisSelectListItem)
                {
                    drawString = (e.Item as AxisSelectListItem).FullText;
                }

                e.Graphics.DrawString(drawString, e.Item.Font, textBrush, textDrawArea, strFmt);
            }

            // DrawDefault is set to false so the base call does not paint the default item over
            // the custom drawing.
            e.DrawDefault = false;
            base.OnDrawItem(e);
        }

        /// <summary>
        /// アイテム表示対象にイメージを描画します。
        /// </summary>
        /// <param name="iconArea">アイテム領域からテキスト表示領域を引いた領域</param>
        /// <remarks>Windows標準実装と異なり、正方形だった場合縦長にならない</remarks>
        private void drawItemIcon(Rectangle iconArea, Rectangle bounds, Graphics graphics, ListViewItem drawItem, ListViewItemStates state)
        {
            // アイテムに画像が紐づいていない場合は処理をしない。
            if (drawItem.ImageList == null)
            {
                return;
            }

            // 描画対象イメージを取得。
            Image drawImage = null;
            // A valid ImageIndex takes priority; ImageKey is used only when the index is out of
            // range.
            if (0 <= drawItem.ImageIndex && drawItem.ImageIndex < drawItem.ImageList.Images.Count)
            {
                drawImage = drawItem.ImageList.Images[drawItem.ImageIndex];
            }
            else if (drawItem.ImageList.Images.ContainsKey(drawItem.ImageKey))
            {
                drawImage = drawItem.ImageList.Images[drawItem.ImageKey];
            }
            if (drawImage == null)
            {
                return;
            }

            /// 画像描画矩形取得
            Rectangle drawArea = getOverlapCenter(iconArea, drawImage.Width, drawImage.Height);

            // The image is scaled into the centered rectangle, so an image larger than the icon
            // area is drawn reduced rather than stretched.
            graphics.DrawImage(drawImage, drawArea);
        }

        /// <summary>
        /// Called after drawItemIcon and centered in the same area, so the axis-number image is
        /// drawn on top of the item image.
        /// </summary>
        private void drawAxisNo(Rectangle iconArea, Rectangle bounds, Graphics graphics, ListViewItem drawItem, ListViewItemStates state)
        {
            AxisSelectListItem axisListItem = drawItem as AxisSelectListItem;
            if (axisListItem == null)
            {
                return;
            }
            if (axisListItem.AxisNo == null)
            {
                return;
            }
            if (!mAxisNoImages.ContainsKey(axisListItem.AxisNo))
            {
                return;
            }

            Image drawImage = mAxisNoImages[axisListItem.AxisNo];
            /// 画像描画矩形取得
            Rectangle drawArea = getOverlapCenter(iconArea, drawImage.Width, drawImage.Height);

            graphics.DrawImage(drawImage, drawArea);
        }
        #endregion

        #region Utility
        /// <summary>
        /// An image that fits is kept at its own size. One that is too large is scaled by the
        /// smaller ratio and truncated. For example, a base of 40x30 and an image of 80x40 give
        /// ratios of 0.5 and 0.75, so the image becomes 40x20 at X+0, Y+5.
        /// </summary>
        public Rectangle getOverlapCenter(Rectangle baseRect, int overlapWidth, int overlapHeight)
        {
            if (overlapWidth < 0 || overlapHeight < 0)
            {
                // A negative size throws ArgumentException before any ratio is computed.
                throw new ArgumentException();
            }

            int newWidth = overlapWidth;
            int newHeight = overlapHeight;

            double widthRt = (double)baseRect.Width / (double)overlapWidth;
            double heightRt = (double)baseRect.Height / (double)overlapHeight;

            if (widthRt < 1 && widthRt < heightRt)
            /* 幅がはみ出す場合
             *  Widthベースで同率に縮尺。切り捨てて丸める
             */
            {
                newWidth = (int)Math.Truncate(newWidth * widthRt);
                newHeight = (int)Math.Truncate(newHeight * widthRt);
            }
            else if (heightRt < 1 && heightRt < widthRt)
            /* 高さがはみ出す場合
             * Heightを基準に計算し、Widthも算出＋丸める(切り捨て)
             */
            {
                newWidth = (int)Math.Truncate(newWidth * heightRt);
                newHeight = (int)Math.Truncate(newHeight * heightRt);
            }

            return new Rectangle()
            {
                X = baseRect.X + ((baseRect.Width / 2) - newWidth / 2),
                Y = baseRect.Y + ((baseRect.Height / 2) - newHeight / 2),
                Width = newWidth,
                Height = newHeight
            };
        }
        #endregion
    }
}
