/*
 * Paints a Label as an image centered in a square at the left, whose side equals the client
 * height, followed by the text vertically centered on one line in the remaining width. It replaces
 * the Label's own painting, so the control's alignment properties are not applied.
 */
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
	public class ImageBeforeTextLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
			Label dest = this;

			int offsetheight = 0;

			if (dest.Image != null)
			{
				Rectangle rectangle = dest.ClientRectangle;
				rectangle.X += offsetheight;
				rectangle.Width = rectangle.Height;
				Rectangle inboundCenter = rectangle.GetInboundCenter(dest.Image.Width, dest.Image.Height);
				e.Graphics.DrawImage(dest.Image, inboundCenter);
				// The text area starts after the square, so a label 20 pixels high places its text
				// from x = 20.
				offsetheight += rectangle.Width;
			}
			if (dest.Text != null)
			{
				Rectangle rectangle = dest.ClientRectangle;
				rectangle.X += offsetheight;
				rectangle.Width -= offsetheight;
				using (Brush brush = new SolidBrush(dest.ForeColor))
				using (StringFormat stringFormat = new StringFormat())
				{
					stringFormat.Alignment = StringAlignment.Near;
					stringFormat.LineAlignment = StringAlignment.Center;
					stringFormat.Trimming = StringTrimming.None;
					stringFormat.FormatFlags = StringFormatFlags.NoWrap;
					e.Graphics.DrawString(dest.Text, dest.Font, brush, rectangle, stringFormat);
				}
			}
        }
    }
}
