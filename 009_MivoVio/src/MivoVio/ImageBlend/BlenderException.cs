/*
 * Thrown when the image blender fails, reporting its return code together with the message.
 */
using System;

namespace MivoVio.ImageBlend
{
	/// <summary>
	/// Summary description for BlenderException.
	/// </summary>
	[ Serializable ]
	public class BlenderException : VelveVo.InteropException
	{
        /// <summary>
        /// The base message puts the return code first, for example "Blender failure, return code:
        /// 3. " followed by the message.
        /// </summary>
        public BlenderException(int retCode, string message)
			: base("Blender failure, return code: " + retCode + ". " + message)
		{
		}
	}
}
