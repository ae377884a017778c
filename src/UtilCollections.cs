/*
 * Extension and helper methods that return default values instead of failing on a null dictionary
 * or list.
 */
using System.Collections.Generic;
using UnityEngine;

public static class UtilCollections
{

    /// <summary>
    /// Returns default(TValue), for example 0 or null, when the dictionary is null or the key is
    /// missing.
    /// </summary>
    public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key)
    {
        if (dict == null)
        {
            return default(TValue);
        }
        TValue value;
        if (!dict.TryGetValue(key, out value))
        {
            value = default(TValue);
        }
        return value;
    }

    public static T RandomChoice<T>(List<T> lst)
    {
        if (lst == null)
        {
            return default(T);
        }
        int count = lst.Count;
        // The int overload of Random.Range excludes the maximum, so indices run from 0 to count -
        // 1. An empty list gives index 0 and the indexer throws.
        int index = Random.Range(0, count);
        return lst[index];
    }

}
