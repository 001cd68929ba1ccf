/*
 * Pairs a character with its position and appends a readable description of both to a
 * StringBuilder.
 */
using System.Text;

namespace Solletra.SystemNamespaceExtensions
{
	public class CharAndIndex
	{
		public char Character;
		public int CharacterIndex;

		public CharAndIndex(char c, int index)
		{
			Character = c;
			CharacterIndex = index;
		}

		public void AppendDescription(StringBuilder sb)
		{
			int intChar = Character;
			// Example: 'A' at index 5 appends A(0x41)@5.
			sb.AppendFormat("{0}(0x{1})@{2}", Character, intChar.ToString("X"), CharacterIndex);
		}
	}
}
