namespace Solletra.IncuCyte.Server.DatabaseLoader
{
    using System;


    /// <summary>
    /// Class StringParser - Reads strings as "words" whose end is marked by 
    /// white space. Used to read those data row values in the DatabaseLoader
    /// file that are just space delimited lists.
    /// </summary>
    public class StringParser
    {
        #region Data
        private string sSrc;				// source string

        private int nAt;					// pos in source string

        /// <summary>
        /// Applies to every later read, including words already being scanned.
        /// </summary>
        private string sExtraCharsToIgnore;	// caller may optionally specify 
        // additional chars to ignore (yuk)
        #endregion Data

        #region Construction
        public StringParser()
        {
            sSrc = "";
            nAt = 0;
            sExtraCharsToIgnore = "";
        }

		public StringParser(string sInit)
		{
			sSrc = sInit;
			nAt = 0;
			sExtraCharsToIgnore = "";
		}
        #endregion Construction
        #region Methods
        // Set the source string.
        public void SetContents(string sStr)
        {
            sSrc = sStr;
            nAt = 0;
        }

        // By default, StringParser treats only space, tab, CR and LF as
        // "white space," that is characters to ignore. Use this method to
        // add to this list.
        public void SetExtraCharsToIgnore(string sIgnore)
        {
            sExtraCharsToIgnore = sIgnore;
        }

        // Returns true if there are no more words in the string.
        public bool Done()
        {
            // Leaves the position right on the next non-blank character, so NextWord reads it
            // without skipping it.
            if (sSrc.Length == 0)
            {
                return true;
            }

            string sChar = "";

            do
            {
                if (nAt >= sSrc.Length)
                {
                    return true;
                }

                // Done still moves the position forward over leading blanks.
                sChar = sSrc.Substring(nAt++, 1);
            } while (IsWhiteSpace(sChar) == true);

            // we want to consume all of the white space, but leave nAt point
            // to the first non-white space character so it will get read by
            // the next Word() function. Furthermore, we must not advance
            // nAt beyond the end of sSrc.
            nAt--;

            return (nAt >= sSrc.Length);
        }

        // Advance string beyond current word (if any) and return the next
        // word that is found.
        // Skips // comments and any extra ignored chars supplied
        // through SetExtraCharsToIgnore.
        public string NextWord()
        {
            string sChar = "";
            string sStr = "";

            while (true)
            {
                // find the next non-white space character...
                do
                {
                    if (nAt >= sSrc.Length)
                    {
                        return "";
                    }

                    sChar = sSrc.Substring(nAt++, 1);
                } while (IsWhiteSpace(sChar) == true);

                // ...now read characters until you find whitespace...
                sStr = "";
                do
                {
                    sStr += sChar;
                    // Reads one character past the word and stops at the last character of the
                    // source. A final character that is not a separator is added below, so "ab" at
                    // the end yields "ab".
                    sChar = sSrc.Substring(nAt++, 1);
                } while (IsWhiteSpace(sChar) == false && nAt < sSrc.Length);

                // ...add the ending trailing character if we didn't hit the end...
                if (IsWhiteSpace(sChar) == false)
                {
                    sStr += sChar;
                }

                sStr = sStr.Trim();

                // ...extract the rest of a comment...
                if (sStr.StartsWith("//"))
                {
                    // keep reading till you get to end of line or just end of text
                    do
                    {
                        // Reading on to the next newline includes the newline itself.
                        sChar = sSrc.Substring(nAt++, 1);
                    } while (nAt < sSrc.Length && sChar != "\n");

                    sStr = "";
                }

                // ...return it, or go off an look for another word if this is a comment
                if (!(sStr.Length == 0 || sStr.StartsWith("//")))
                {
                    break;
                }
            }

            return (sStr);
        }

        public string NextLine()
        {
            string sChar = "";

            // Leading blank characters are skipped first, so the line returned starts at a visible
            // character.
            do
            {
                if (nAt >= sSrc.Length)
                {
                    return "";
                }

                sChar = sSrc.Substring(nAt++, 1);
            } while (IsWhiteSpace(sChar) == true);

            string sStr;
            do
            {
                sStr = "";
                do
                {
                    sStr += sChar;
                    sChar = sSrc.Substring(nAt++, 1);
                } while (sChar != "\r" && sChar != "\n" && nAt < sSrc.Length);

                // ...add the ending trailing character if we didn't hit the end...
                if (IsWhiteSpace(sChar) == false)
                {
                    sStr += sChar;
                }

                sStr = sStr.Trim();
            } while (sStr.Length == 0 || sStr.StartsWith("//"));

            return (sStr);
        }

        public void MoveToStartOfNextLine()
        {
            string sChar = "";

            // .consume until find CR NL or the end
            do
            {
                if (nAt >= sSrc.Length)
                {
                    return;
                }

                sChar = sSrc.Substring(nAt++, 1);
            } while (sChar != "\n");

            // ...if line we are "transitioning to" is a comment, skipt it
            if (nAt + 2 <= sSrc.Length)
            {
                if (sSrc.Substring(nAt, 2) == "//")
                {
                    MoveToStartOfNextLine();
                    return;
                }
            }

            // ...if line we are "transitioning to" is blank, skip it
            if (sSrc.Substring(nAt).Trim().StartsWith("\n"))
            {
                MoveToStartOfNextLine();
                return;
            }
        }

        // Returns true if sChar is space, tab, CR or LF.
        // Also returns true if sChar is in the optional list of extra specified characters.
        private bool IsWhiteSpace(string sChar)
        {
            // The extra characters are joined to the standard four. IndexOf with a string argument
            // also returns 0 for an empty string.
            return (!((" \t\r\n" + sExtraCharsToIgnore).IndexOf(sChar) == -1));
        }
        #endregion Methods

	}
}
