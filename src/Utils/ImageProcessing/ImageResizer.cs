using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Utils.ImageProcessing
{
	/// <summary>
	/// Scales pictures
	/// </summary>
	public static class ImageResizer
	{
		/// <summary>
		/// Returns a new picture scaled to a percentage of each side, never under one pixel
		/// </summary>
		/// <param name="source">Picture to scale</param>
		/// <param name="percent">Percentage of each side</param>
		/// <returns>The scaled picture</returns>
		public static Bitmap Resize(Bitmap source, int percent)
		{
			Bitmap vResult = new Bitmap(Math.Max(1, source.Width * percent / 100), Math.Max(1, source.Height * percent / 100));
			using (Graphics vGraphics = Graphics.FromImage(vResult))
			{
				vGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				vGraphics.DrawImage(source, 0, 0, vResult.Width, vResult.Height);
			}
			return vResult;
		}
	}
}
