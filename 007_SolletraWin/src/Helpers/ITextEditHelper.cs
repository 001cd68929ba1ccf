/*
 * Helpers for DevExpress text editors: showing a path in compact form and reading the text as
 * byte, short, int or long.
 */
using DevExpress.XtraEditors;

namespace Solletra.Win.Helpers
{
	public interface ITextEditHelper
	{
		void SetCompactPathString(TextEdit tb, string path);

		byte GetByte(TextEdit tb);
		short GetInt16(TextEdit tb);
		int GetInt32(TextEdit tb);
		long GetInt64(TextEdit tb);


	}
}
