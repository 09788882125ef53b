/*
 * Renders and caches a face bitmap for every combination of the Disable, Selected and Hover flags,
 * layering per-status images or colors over a base color. Setting Size or BaseColor rebuilds every
 * cached face. Setting an entry in StatusImage or StatusColor raises Updated, which rebuilds only
 * the faces whose flags include that status. Faces are rebuilt in ascending flag order, so each
 * one can start from a copy of an already-built face with fewer flags. GetFaceImage reads the
 * cache with fallbacks, and debugCopyFaceImages draws the cache as a table onto the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using CalvaVik.SetupSystem.SS00001.Extensions;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
	public class ButtonTreeFaceInfo
	{
		private static readonly Size DefaultFaceSize = new Size(100, 20);
		private static readonly Color DefaultBaseColor = Color.White;

		private Size faceSize;

		public Size Size { get { return faceSize; } set { faceSize = value; updateFaceImage(); } }

		private Color faceBaseColor;

		public Color BaseColor { get { return faceBaseColor; } set { faceBaseColor = value; updateFaceImage(); } }

		public StatusInfo<Image> StatusImage { get; private set; }

		public StatusInfo<Color> StatusColor { get; private set; }

		private Dictionary<FaceStatus, Image> cacheFaceImages = new Dictionary<FaceStatus, Image>();

		internal ButtonTreeFaceInfo()
		{
			// Size and BaseColor are assigned while the cache is still empty, so their setters
			// rebuild nothing. That is why they can run before StatusImage and StatusColor exist,
			// even though buildStatusImage reads both.
			Size = DefaultFaceSize;
			BaseColor = DefaultBaseColor;
			StatusImage = new StatusInfo<Image>();
			StatusColor = new StatusInfo<Color>();
			StatusImage.Updated += (s, a) => updateFaceImage(a.Status);
			StatusColor.Updated += (s, a) => updateFaceImage(a.Status);

			var statusBits = new FaceStatus[]
			{
				FaceStatus.Disable,
				FaceStatus.Selected,
				FaceStatus.Hover,
			};

			var status = statusBits.AsEnumerable();

			// Each pass ORs every value so far with every single bit and drops duplicates. With
			// three bits, two passes give the seven non-zero combinations: the three single flags,
			// their three pairs, and all three together.
			for (int i = 1; i < statusBits.Length; i++)
			{
				status = status.SelectMany(o => statusBits, (o, b) => o | b).Distinct();
			}

			// All eight keys start with null images, and nothing is drawn until Size, BaseColor or
			// a status entry is set after construction.
			cacheFaceImages[FaceStatus.Normal] = null;

			foreach (var item in status)
			{
				cacheFaceImages[item] = null;
			}
		}

		internal Image GetFaceImage(FaceStatus status)
		{
			// Tries the exact status, then drops Hover, then Selected, then Disable, and returns
			// the first non-null cached face. For example, Disable|Hover tries Disable|Hover,
			// Disable, Disable again, then Normal.
			var targets = new FaceStatus[]
			{
				status,
				status & ~FaceStatus.Hover,
				status & ~(FaceStatus.Hover | FaceStatus.Selected),
				status & ~(FaceStatus.Hover | FaceStatus.Selected | FaceStatus.Disable),
			};

			return targets
				.Select(keyStatus => cacheFaceImages.GetValue(keyStatus))
				.FirstOrDefault(img => img != null);
		}

		internal void debugCopyFaceImages()
		{
			if (cacheFaceImages.Count <= 0) { return; }

			Func<FaceStatus, Image> getImage = status => cacheFaceImages[status];

			var size = new Size(Size.Width, Size.Height);
			var gap = 4;

			// The layout is a 200-pixel name column and a 4-pixel gap, then the cached face,
			// another gap, and the face after fallback. With the default 100x20 size and eight
			// keys, the image is 408 by 188 pixels.
			var clipBoardWidth = 204 + size.Width + gap + size.Width;
			var clipBoardHeight = cacheFaceImages.Count * size.Height + (cacheFaceImages.Count - 1) * gap;

			// Marks a missing image with a red outlined box crossed from corner to corner.
			var drawImageNull = new Action<Graphics, Rectangle>((grp, rect) =>
			{
				grp.DrawRectangle(Pens.Red, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
				grp.DrawLine(Pens.Red, new Point(rect.Left, rect.Top), new Point(rect.Right - 1, rect.Bottom - 1));
				grp.DrawLine(Pens.Red, new Point(rect.Left, rect.Bottom - 1), new Point(rect.Right - 1, rect.Top));
			});

			using (var clipBoardImage = new Bitmap(clipBoardWidth, clipBoardHeight))
			using (var grp = Graphics.FromImage(clipBoardImage))
			using (var sf = new StringFormat())
			{
				grp.FillRectangle(Brushes.White, 0, 0, clipBoardImage.Width, clipBoardImage.Height);

				var nameImageRect = new Rectangle(0, 0, 200, size.Height);
				var copyImageRect = new Rectangle(204, 0, size.Width, size.Height);
				var currentImageRect = new Rectangle(clipBoardWidth - size.Width, 0, size.Width, size.Height);

				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
				sf.FormatFlags = StringFormatFlags.NoWrap;

				// Draws one row per key in ascending flag order, showing the raw cache entry
				// beside what GetFaceImage returns.
				foreach (var entry in cacheFaceImages.OrderBy(entry => entry.Key))
				{
					var key = entry.Key;
					var copyImage = entry.Value;
					var currentImage = GetFaceImage(key);

					grp.DrawString(key.ToString(), Control.DefaultFont, Brushes.Black, nameImageRect, sf);

					if (copyImage != null)
						grp.DrawImage(copyImage, copyImageRect);
					else
						drawImageNull(grp, copyImageRect);

					if (currentImage != null)
						grp.DrawImage(currentImage, currentImageRect);
					else
						drawImageNull(grp, currentImageRect);

					nameImageRect.Offset(0, size.Height + gap);
					copyImageRect.Offset(0, size.Height + gap);
					currentImageRect.Offset(0, size.Height + gap);
				}

				Clipboard.SetImage(clipBoardImage);
			}
		}

		private void updateFaceImage(FaceStatus status)
		{
			// Selects every key that contains all bits of status. A change to Selected rebuilds
			// Selected, Disable|Selected, Selected|Hover and all three flags, while Normal (zero)
			// matches every key.
			var statuses = cacheFaceImages.Keys.Where(keyStatus => (keyStatus & status) == status);

			updateFaceImage(statuses);
		}

		private void updateFaceImage()
		{
			updateFaceImage(cacheFaceImages.Keys);
		}

		private void updateFaceImage(IEnumerable<FaceStatus> tagetStatuses)
		{
			// Ascending numeric order places every subset of a status before the status itself, so
			// buildStatusImage copies bases that were already rebuilt with the new settings.
			var statuses = tagetStatuses.Distinct().OrderBy(status => status).ToArray();

			foreach (var status in statuses)
			{
				var statusImage = cacheFaceImages.GetValue(status);

				if (statusImage != null) { statusImage.Dispose(); }

				cacheFaceImages[status] = buildStatusImage(status);
			}
		}

		private Image buildStatusImage(FaceStatus status)
		{
			var parts = new FaceStatus[]
			{
				FaceStatus.Hover,
				FaceStatus.Selected,
				FaceStatus.Disable,
			};

			// coats is a lazy query that both loops re-evaluate; it lists the set bits in Hover,
			// Selected, Disable order.
			var coats = parts.Where(coat => (status & coat) != 0);

			var baseImage = default(Image);

			var baseStatus = status;

			// Strips coats one at a time and stops at the first cached face for the remaining
			// bits. For all three flags it tries Disable|Selected, then Disable, then Normal. If
			// none is found, baseStatus ends at Normal.
			foreach (var coat in coats)
			{
				baseStatus = baseStatus & ~coat;

				baseImage = cacheFaceImages.GetValue(baseStatus);

				if (baseImage != null) { break; }
			}

			var buildImage = (baseImage != null)
				? new Bitmap(baseImage)
				: new Bitmap(Size.Width, Size.Height);

			using (var imgGrp = Graphics.FromImage(buildImage))
			{
				// Stretches the status image over the whole face when one is set, and otherwise
				// fills the face with the status color. It does nothing when the image is null and
				// the color is empty.
				var draw = new Action<Image, Color>((statusImage, statusColor) =>
				{
					if (statusColor.IsEmpty && statusImage == null) { return; }

					if (statusImage != null)
						imgGrp.DrawImage(statusImage, 0, 0, buildImage.Width, buildImage.Height);
					else
						using (var colorBrush = new SolidBrush(statusColor))
							imgGrp.FillRectangle(colorBrush, 0, 0, buildImage.Width, buildImage.Height);
				});

				if (baseImage == null)
				{
					using (var colorBrush = new SolidBrush(BaseColor))
						imgGrp.FillRectangle(colorBrush, 0, 0, buildImage.Width, buildImage.Height);

					draw(StatusImage[baseStatus], StatusColor[baseStatus]);
				}

				// Adds the stripped bits back in Disable, Selected, Hover order and draws the
				// layer for each accumulated status. Starting from Normal, all three flags draw
				// the Disable, Disable|Selected and full layers in turn.
				foreach (var coat in coats.Reverse())
				{
					if ((baseStatus | coat) == baseStatus) { continue; }

					baseStatus = baseStatus | coat;

					draw(StatusImage[baseStatus], StatusColor[baseStatus]);
				}
			}

			return buildImage;
		}

		[Flags]
		public enum FaceStatus
		{
			Normal = 0x00,
			Disable = 0x01,
			Selected = 0x02,
			Hover = 0x04,
		}

		public class StatusInfo<T>
		{
			private Dictionary<FaceStatus, T> faceStatusInfo = new Dictionary<FaceStatus, T>();

			internal StatusInfo() { }

			/// <summary>
			/// Setting a value raises Updated with its status, and the owning ButtonTreeFaceInfo
			/// handles that by rebuilding the affected faces.
			/// </summary>
			public T this[FaceStatus status]
			{
				get { return faceStatusInfo.GetValue(status); }
				set
				{
					faceStatusInfo[status] = value;
					if (Updated != null) { Updated(this, new FaceInfoEventArgs(status)); }
				}
			}

			internal event EventHandler<FaceInfoEventArgs> Updated;

			internal class FaceInfoEventArgs : EventArgs
			{
				public FaceInfoEventArgs(FaceStatus status)
				{
					Status = status;
				}

				public FaceStatus Status { get; private set; }
			}
		}
	}
}
