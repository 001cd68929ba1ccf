using System;

namespace Solletra.IncuCyte.Texts {
    /// <summary>
    /// Splits text into words or lines, skipping whitespace, any extra ignored characters, blank
    /// lines and comments starting with "//".
    /// </summary>
    public class StringParser {

        // Default constructor
        public StringParser() {
            sSrc = "";
            nAt = 0;
            sExtraCharsToIgnore = "";
        }

        // Constructor with initilising string to parse
        public StringParser(string sInit) {
            sSrc = sInit;
            nAt = 0;
            sExtraCharsToIgnore = "";
        }

        // Set the contents to parse
        public void SetContents(string sStr) {
            sSrc = sStr;
            nAt = 0;    // Reset the index
        }

        // Set extra characters to ignore when testing for whitespace
        public void SetExtraCharsToIgnore(string sIgnore) {
            sExtraCharsToIgnore = sIgnore;
        }

        // Check has parsed all contents
        public bool Done() {
            if(sSrc.Length == 0)
                return true;
            string sChar;

            do {
                if(nAt >= sSrc.Length)
                    return true;

                sChar = sSrc.Substring(nAt++, 1);
            }
            while(IsWhiteSpace(sChar));

            // Steps back onto the first non-whitespace character so NextWord still reads it.
            nAt--;    // Allow one to call NextWord + Done and get answer

            return nAt >= sSrc.Length;
        }

        // Go on to the next word
        public string NextWord() {
            string sChar = "";
            string sWord = "";

            while(true) {
                if(nAt >= sSrc.Length)
                    return "";

                sChar = sSrc.Substring(nAt++, 1);

                if(IsWhiteSpace(sChar))
                    continue;

                sWord = "";

                do {
                    sWord += sChar;

                    // At the end of input a space stands in, which ends the word.
                    sChar = nAt < sSrc.Length ? sSrc.Substring(nAt++, 1) : " ";
                }
                while(!IsWhiteSpace(sChar) && nAt < sSrc.Length);

                // When the loop stops because input ran out, the last character read is still part
                // of the word.
                if(!IsWhiteSpace(sChar))
                    sWord += sChar;

                sWord = sWord.Trim();

                // A word starting with "//" makes the parser skip to the end of the line, so the
                // rest of the line is ignored.
                if(sWord.StartsWith("//")) {
                    while(nAt < sSrc.Length && sChar != "\n") {
                        sChar = sSrc.Substring(nAt++, 1);
                    }
                    sWord = "";
                }

                if(sWord.Length != 0 && !sWord.StartsWith("//"))
                    return sWord;
            }
        }

        // Return upto but not including the next line
        public string NextLine() {
            string sChar = "";
            string sLine = "";

            do {
                if(nAt >= sSrc.Length)    // Anything left?
                    return "";

                sChar = sSrc.Substring(nAt++, 1);
            }
            while(IsWhiteSpace(sChar));
            // Get a line and check for comment stuff
            do {
                sLine = "";

                do {
                    sLine += sChar;

                    // At the end of input a "\n" stands in, which ends the line.
                    sChar = nAt < sSrc.Length ? sSrc.Substring(nAt++, 1) : "\n";
                }
                while((sChar != "\r" && sChar != "\n") && (nAt < sSrc.Length));

                if(!IsWhiteSpace(sChar)) {
                    sLine += sChar;
                }

                sLine = sLine.Trim();

                // A trailing blank or comment line at the end of input gives "" instead of looping
                // forever.
                if(nAt >= sSrc.Length && (sLine.Length == 0 || sLine.StartsWith("//")))
                    return "";
            }
            while(sLine.Length == 0 || sLine.StartsWith("//"));

            return sLine;
        }

        public void MoveToStartOfNextLine() {
            string sChar = "";

            do {
                if(nAt >= sSrc.Length)    // Anything left?
                    return;

                sChar = sSrc.Substring(nAt++, 1);
            }
            while(sChar != "\n");   // stop at the first new line

            // Move past a comment
            if(nAt + 2 <= sSrc.Length && sSrc.Substring(nAt, 2) == "//") {
                MoveToStartOfNextLine();
                return;
            }

            // Move past an empty line
            if(sSrc.Substring(nAt).Trim().StartsWith("\n")) {
                MoveToStartOfNextLine();
                return;
            }
        }

        // Check whether character is a whitespace character
        // Note that this currently also recognises newline and return, so a whole line may be ignored
        private bool IsWhiteSpace(string sChar) {
            // IndexOf("") returns 0, so at the end of a string an empty character counts as
            // whitespace; anything added through SetExtraCharsToIgnore is treated as whitespace
            // too.
            return !((" \t\r\n" + sExtraCharsToIgnore).IndexOf(sChar) == -1);
        }

        string sSrc;    // Source string
        int nAt;    // Current position in source string
        string sExtraCharsToIgnore;  // Any extra whitechars to recognise
    }
}
