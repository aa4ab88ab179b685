/*
 * Paints NiceButton instances into bitmaps with DrawToBitmap. Box measures the bounding box of the
 * pixels that pass a color test. The test uses it to check that a caption is wider than tall, and
 * that an image keeps its size unless ImageFull stretches it.
 */
using System;
using System.Drawing;
using Xunit;

namespace R8V11_Controller.Tests {
	/// <summary>
	/// The NiceButton of every dialog, painted into a bitmap the way its form paints it.
	/// </summary>
	public class ButtonTests {
		/// <summary>Width and height of the box around the painted pixels that match.</summary>
		static int[] Box(ZenviZo.NiceButton button, Func<Color, bool> match) {
			Bitmap picture = new Bitmap(button.Width, button.Height);
			button.DrawToBitmap(picture, new Rectangle(0, 0, button.Width, button.Height));
			// Bounds start inverted so the first match sets all four. With no match the result is
			// negative: a 200x60 button gives {-200, -60}.
			int left = picture.Width, top = picture.Height, right = -1, bottom = -1;
			for (int x = 0; x < picture.Width; x++)
				for (int y = 0; y < picture.Height; y++)
					if (match(picture.GetPixel(x, y))) {
						left = Math.Min(left, x);
						right = Math.Max(right, x);
						top = Math.Min(top, y);
						bottom = Math.Max(bottom, y);
					}
			return new[] { right - left + 1, bottom - top + 1 };
		}

		[Fact]
		public void CaptionRunsAcrossAndImageIsAnIconUnlessFull() {
			ZenviZo.NiceButton button = new ZenviZo.NiceButton();
			button.Size = new Size(200, 60);
			button.ForeColor = Color.Black;
			button.HeaderText = "WWWWWW";
			// Opaque, dark pixels count as caption.
			int[] text = Box(button, c => c.A == 255 && c.R < 100 && c.G < 100 && c.B < 100);
			Assert.True(text[1] > 0 && text[0] > text[1], "caption " + text[0] + "x" + text[1]);

			Bitmap red = new Bitmap(24, 24);
			using (Graphics g = Graphics.FromImage(red))
				g.Clear(Color.Red);
			button.HeaderText = "";
			button.Image = red;
			Func<Color, bool> isRed = c => c.R > 200 && c.G < 60 && c.B < 60;
			// With no caption, the 24x24 image is drawn at its own size.
			Assert.Equal(new[] { 24, 24 }, Box(button, isRed));

			button.ImageFull = ZenviZo.NiceButton.trueFalse.True;
			// With ImageFull, the red spans over 150 of the 200 pixels of width.
			Assert.True(Box(button, isRed)[0] > 150);
		}
	}
}
