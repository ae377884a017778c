using UnityEngine;

/// <summary>
/// Holds the objects a UI view refers to, for its Lua script to read by index.
/// </summary>
public class UIRefRoot : MonoBehaviour
{
    public Object[] Objects;
}
