namespace Solletra.IncuCyte.Drawing
{
	public class IncuCyteImageFormatInfo
	{
		#region Singleton Impl
		/// <summary>
		/// Gets the instance of this singleton.
		/// </summary>
		/// <value>The info.</value>
		public static IncuCyteImageFormatInfo Jpeg
		{
			get
			{
				if (_jpeg == null)
				{
					_jpeg = new IncuCyteImageFormatInfo("Jpeg", "jpg");
				}

				return _jpeg;
			}
		}

		private static IncuCyteImageFormatInfo _jpeg;

		/// <summary>
		/// Gets the instance of this singleton.
		/// </summary>
		/// <value>The info.</value>
		public static IncuCyteImageFormatInfo Png
		{
			get
			{
				if (_png == null)
				{
					_png = new IncuCyteImageFormatInfo("Png", "png");
				}

				return _png;
			}
		}

		private static IncuCyteImageFormatInfo _png;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="IncuCyteImageFormatInfo"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="dotlessFileSuffix">The dotless file suffix.</param>
		public IncuCyteImageFormatInfo(string name, string dotlessFileSuffix)
		{
			SnAssert.NotNull(name, dotlessFileSuffix);

			_name = name;
			_dotlessFileSuffix = dotlessFileSuffix;
		}

		private string _name;
		private string _dotlessFileSuffix;

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the dotless file suffix.
		/// </summary>
		/// <value>The dotless file suffix.</value>
		public string DotlessFileSuffix
		{
			get { return _dotlessFileSuffix; }
		}
	}
}
