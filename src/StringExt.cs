using System;
using UnityEngine;

/**
 * Desc: 一些字符串扩展函数
 */

 

 

public static class StringExt
{
    /// <summary>
    /// 转换成Color256
    /// </summary>
    public static Color ToColor(this string In)
    { 
        byte R, G, B;
        
        // Six digits are read as RRGGBB with alpha 1. For example, "FF8000" gives (1, 0.5, 0).
        if (In.Length == 6)
        {
            var rgb = int.Parse(In, System.Globalization.NumberStyles.HexNumber);
            R = Convert.ToByte((rgb >> 16) & 255);
            G = Convert.ToByte((rgb >> 8) & 255);
            B = Convert.ToByte(rgb & 255);
            return new Color(R / 255.0f, G / 255.0f, B / 255.0f);
        }
        // Any other length is read as RRGGBBAA. int.Parse with HexNumber rejects a "#" prefix, and
        // a shorter string simply shifts the channels.
        var rgba = int.Parse(In, System.Globalization.NumberStyles.HexNumber);
        byte A;
        R = Convert.ToByte((rgba >> 24) & 255);
        G = Convert.ToByte((rgba >> 16) & 255);
        B = Convert.ToByte((rgba >> 8) & 255);
        A = Convert.ToByte(rgba & 255);
        return new Color(R / 255.0f, G / 255.0f, B / 255.0f, A / 255.0f);
    }
    /// <summary>
    /// Trims this instance of.
    /// </summary>
    /// <returns>The instance of.</returns>
    /// <param name="s">S.</param>
    /// <param name="left">Left.</param>
    public static string TrimLeft(this string s, string left)
    {
        // Drops everything up to and including the first occurrence of left. For example, "a/b/c"
        // with "/" gives "b/c". If left is not found, the string is returned unchanged.
        var index = s.IndexOf(left);
        if (index == -1)
        {
            return s;
        }
        return s.Substring(index + left.Length);
    }

    /// <summary>
    /// Trim the instance of 
    /// </summary>
    /// <returns>The instance of.</returns>
    /// <param name="s">S.</param>
    /// <param name="right">Right.</param>
    public static string TrimRight(this string s, string right)
    {
        // Cuts at the last occurrence of right. For example, "a/b/c" with "/" gives "a/b".
        var index = s.LastIndexOf(right);
        if (index == -1)
        {
            return s;
        }
        return s.Substring(0, index);
    }
    /// <summary>
    /// Trims both.
    /// </summary>
    /// <returns>The both.</returns>
    /// <param name="s">S.</param>
    /// <param name="left">Left.</param>
    /// <param name="right">Right.</param>
    public static string TrimBoth(this string s, string left, string right)
    {
        s = TrimLeft(s, left);
        s = TrimRight(s, right);
        return s;
    }
}
