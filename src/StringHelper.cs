/*
 * Upper-cases only the first character; null or empty input yields an empty string.
 */
using System;

public static class StringHelper
{
    public static string ToUpperCaseFirst(this string s) 
    {
        if (string.IsNullOrEmpty(s)) return string.Empty;
        char[] a = s.ToCharArray();
        a[0] = char.ToUpper(a[0]);
        return new string(a);
    }
}
