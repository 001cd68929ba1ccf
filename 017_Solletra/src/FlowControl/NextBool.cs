/*
 * Hands out booleans from a list in order and wraps back to the start after the last entry;
 * AllButNotEnd builds valueCount copies of a value followed by one opposite value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.FlowControl
{
    public class NextBool
    {
        /// <summary>
        /// Example: AllButNotEnd(true, 2) gives [true, true, false], so GetNext returns true, true,
        /// false, true, and so on.
        /// </summary>
        public static NextBool AllButNotEnd(bool value, int valueCount)
        {
            var boolList = new List<bool>(valueCount + 1);
            boolList.AddRange(Enumerable.Repeat(value, valueCount));
            boolList.Add(!value);
            return new NextBool(boolList);
        }

        public NextBool() : this(null) { }
        
        public NextBool(IList<bool> l)
        {
            BoolList = l;
        }

        public IList<bool> BoolList 
        {
            get;
            set;
        }

        private int NextIndex
        {
            get;
            set;
        }

        public bool GetNext()
        {
            // A null or empty list yields false without advancing.
            if (BoolList == null || BoolList.Count == 0)
            {
                return false;
            }

            var result = BoolList[NextIndex];
            ++NextIndex;
            if (NextIndex == BoolList.Count)
            {
                NextIndex = 0;
            }

            return result;
        }
    }
}
