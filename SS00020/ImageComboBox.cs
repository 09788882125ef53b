/*
 * Owner-draws each ComboBox item as an icon, taken from the item property that ImageMember names,
 * followed by the item's display text. The constructor fixes the draw mode to OwnerDrawFixed, and
 * the hiding DrawMode property always reports that mode and ignores assignments.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 画像アイテム(<see cref="Image"/>)の描画を行う<see cref="ComboBox"/>を定義する。
    /// </summary>
    /// <remarks>
    /// コントロールの描画を独自に行うコントロールであるため、<see cref="DrawMode"/> の値を代入しても、オーナードロー・固定のモードでしか動作しない。
    /// </remarks>
    public class ImageComboBox : ComboBox
    {
        //=====================================================================
        public ImageComboBox()
        {
            InitializeComponent();
            // Set on the base property, because the hiding DrawMode setter below discards values.
            base.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 項目に表示する画像イメージアイテムのプロパティ名を取得または設定する。
        /// </summary>
        [Category("Data")]
        [Description("このコントロール内の項目に表示するアイコンイメージを表す、アイテムオブジェクトのプロパティを示します")]
        public string ImageMember { get; set; }


        /// <summary>
        /// 操作席が所有しコントロールが描画される方法を取得する。
        /// </summary>
        [Browsable(false)]
        public new DrawMode DrawMode
        {
            // Hides ComboBox.DrawMode, so code typed as ImageComboBox always reads OwnerDrawFixed,
            // while code holding the control as a ComboBox reaches the base property.
            get
            {
                return DrawMode.OwnerDrawFixed;
            }
            set
            {
            }
        }

        //=====================================================================

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative index has no item to draw and goes to the base handler.
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }

            object item = this.Items[e.Index];
            // Disabled items get no background fill.
            if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled)
            {
                e.DrawBackground();
            }

            // Item properties come from the DataSource binding, or from the item itself when the
            // items were added directly.
            PropertyDescriptorCollection props = (this.DataSource != null) ? this.BindingContext[this.DataSource].GetItemProperties() : TypeDescriptor.GetProperties(item);
            // ImageMember must name a property of the item type, or no descriptor is found; when it
            // is not set, no icon is drawn.
            PropertyDescriptor imageMemberProp = (this.ImageMember != null) ? props[this.ImageMember] : null;

            Image image = (imageMemberProp != null) ? imageMemberProp.GetValue(item) as Image : null;
            if (null != image)
            {
                // The icon box is a square whose side equals the row height; each image dimension
                // is capped to it separately, then centered. In a 16-pixel row, a 10x10 image is
                // drawn with an offset of 3 each way, and a 24x24 image is drawn at 16x16.
                Rectangle imageRect = e.Bounds;
                imageRect.Width = imageRect.Height;
                Rectangle imageDrawRect = new Rectangle();
                imageDrawRect.Width = image.Size.Width;
                imageDrawRect.Height = image.Size.Height;

                if (imageRect.Width < imageDrawRect.Width)
                {
                    imageDrawRect.Width = imageRect.Width;
                }
                if (imageRect.Height < imageDrawRect.Height)
                {
                    imageDrawRect.Height = imageRect.Height;
                }

                imageDrawRect.X = imageRect.X + ((imageRect.Width - imageDrawRect.Width) / 2);
                imageDrawRect.Y = imageRect.Y + ((imageRect.Height - imageDrawRect.Height) / 2);

                e.Graphics.DrawImage(image, imageDrawRect);
            }

            string text = this.GetItemText(item);
            if (text != null)
            {
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    // The text always starts one row height to the right, whether or not an icon
                    // was drawn, so the texts of all items line up.
                    var imageWidth = e.Bounds.Height; // 画像サイズは行高さを正方形にしたものとする
                    Rectangle textRect = e.Bounds;
                    textRect.X += imageWidth;
                    textRect.Width -= imageWidth;
                    // A row narrower than its height leaves no room, and its text is skipped.
                    if (0 < textRect.Width)
                    {
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Near;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString(text, this.Font, brush, textRect, stringFormat);
                    }
                }
            }

            // Drawn last, so the focus rectangle sits on top of the icon and the text.
            e.DrawFocusRectangle();
        }

        //=====================================================================

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
