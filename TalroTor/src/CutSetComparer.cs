/*
 * Orders strings made of '*'-separated integer fields, each possibly marked with 'X', by comparing
 * the fields as numbers from left to right. A null sorts before any non-null string.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Class for comparing cut sets
/// </summary>

namespace TalroTor
{
    public class CutSetComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    // x and y are the same
                    return 0;
                }
                else
                {
                    // x is smaller than y
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    // x is larger than y
                    return 1;
                }
                else
                {
                    string[] arrx = x.Split('*');
                    string[] arry = y.Split('*');

                    // Only the shared leading fields are compared, so "1*2" and "1*2*5" compare
                    // equal. A field that is not an integer once 'X' is removed makes int.Parse
                    // throw.
                    for (int n = 0; n < Math.Min(arrx.Length, arry.Length); n++)
                    {
                        // Each 'X' becomes a space that Trim strips from the ends, so "X12" reads
                        // as 12. The first field that differs decides the result.
                        if (int.Parse(arrx[n].Replace('X', ' ').Trim()) > int.Parse(arry[n].Replace('X', ' ').Trim()))
                        {
                            return 1;
                        }
                        else if (int.Parse(arrx[n].Replace('X', ' ').Trim()) < int.Parse(arry[n].Replace('X', ' ').Trim()))
                        {
                            return -1;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    return 0;
                }
            }
        }
    }
}
