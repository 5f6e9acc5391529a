/*
 * Orders strings shortest first and breaks ties with string.CompareTo; null sorts before any
 * string and equals another null. For example, "zz" sorts before "aaa".
 */
using System.Collections.Generic;

namespace Cyreza.Lib.CsMissingMethods.String
{
    public class StringComparerWithLength : IComparer<string>
    {
        public int Compare(string s1, string s2)
        {
            if (null == s1)
            {
                if (null == s2) return 0;
                return -1;
            }

            if (null == s2)
                return 1;

            int lengthComparison = s1.Length.CompareTo(s2.Length);
            if (0 != lengthComparison)
                return lengthComparison;

            return s1.CompareTo(s2);
        }
    }
}
