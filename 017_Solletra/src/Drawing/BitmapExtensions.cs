namespace Solletra.Drawing
{
	/// <summary>
	/// A bitmap extensions.
	/// </summary>
	public static class BitmapExtensions
	{
		/// <summary>
		/// Transforms a System.Drawing.Bitmap instance into a byte array.
		/// </summary>
		/// <param name="bmp">The bitmap.</param>
		/// <param name="format">The bitmap format.</param>
		/// <returns></returns>
		public static byte[] ToByteArray(this System.Drawing.Bitmap bmp, System.Drawing.Imaging.ImageFormat format)
		{
			using (var stream = new System.IO.MemoryStream())
			{
				bmp.Save(stream, format);
				return stream.ToArray();
			}
		}
	}
}
