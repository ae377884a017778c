using UnityEngine;

/// <summary>
/// Asset that holds one GenericList, made from the Create menu.
/// </summary>
[CreateAssetMenu(menuName = ("Create New GenericListObject"), order = 888)]
public class GenericListObject : ScriptableObject
{
    public GenericList list;
}
