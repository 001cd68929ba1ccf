/*
 * Exposes a fixed pair of skin name strings.
 */
namespace DevExpress.UserSkins
{
	public class DevExpressSkins
	{
		public DevExpressSkins()
		{

		}

		public string[] SkinInfo1
		{
			get
			{
				// Each read returns a new array.
				return new string[] { "CustomSkin_Lilian", "customskin_lilian." };
			}
		}



	}
}
