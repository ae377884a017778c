using UnityEngine;

/// <summary>
/// Pairs a name with a GameObject, and Unity can serialize the pair.
/// </summary>
[System.Serializable]
public class Injection
{
    public string name;
    public GameObject value;
} 
