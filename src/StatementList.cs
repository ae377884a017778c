/*
 * Provides one lazily created StatementList instance, plus static helpers that return a new empty
 * string list or a Color32 array of the requested length.
 */
using System.Collections.Generic;
using UnityEngine;


public class StatementList
{
    private static StatementList instance;
    private StatementList() { }
    public static StatementList Instance
    {
        get
        {
            if (instance == null)
                instance = new StatementList();
            return instance;
        }
    }
    public static List<string> StatementString()
    {
        return new List<string>();
    }
    public static Color32[] StatementColor32Array(int num)
    {
        // Each element is default Color32, with every channel zero.
        return new Color32[num];
    }
    
}
