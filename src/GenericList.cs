/*
 * Stores a list of named values of mixed types in a form Unity can serialize. Each TypeItem
 * records a name, a typeIndex and an index. The typeIndex selects one of five typed lists, and the
 * index is a position inside that list. GetItem resolves an item to its name and value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TypeItem
{
    /// <summary>
    /// The two arrays run in parallel, and their order must match the order of the typed lists in
    /// GenericList.dataList.
    /// </summary>
    public static string[] typeNameList = { "int", "string", "AnimationCurve", "GameObject", "Comp" };
    public static Type[] typeList = { typeof(int), typeof(string), typeof(AnimationCurve), typeof(GameObject), typeof(Component) };
    public string name;             //元素名称
    public int typeIndex;           //元素类型（索引)
    /// <summary>
    /// Position within the typed list that typeIndex selects, not within itemList.
    /// </summary>
    public int index;               //元素类型（子集索引）

    public string typeName
    {
        get
        {
            return typeNameList[typeIndex];
        }
    }

    public System.Type type
    {
        get
        {
            return typeList[typeIndex];
        }
    }
}

[System.Serializable]
public class GenericList
{
    /// <summary>
    /// Not serialized by Unity. It is rebuilt in the constructor, and again in GetItem because
    /// deserializing replaces the typed lists, so that typeIndex can pick the matching typed list.
    /// </summary>
    public List<IList> dataList;

    public List<TypeItem> itemList = new List<TypeItem>();
    
    public List<int> intList = new List<int>();                        //包含的int类型的元素列表
    public List<string> stringList = new List<string>();                        //包含的string类型的元素列表
    public List<AnimationCurve> curveList = new List<AnimationCurve>();             //包含的AnimationCurve类型的元素列表
    public List<GameObject> gameObjectList = new List<GameObject>();    //包含的GameObject类型的元素列表
    public List<Component> gameComponent = new List<Component>();    //包含的gameComponent类型的元素列表
    


    public GenericList()
    {
        // Order is int, string, curve, GameObject, Component, matching TypeItem.typeList. Example:
        // typeIndex 1 selects stringList.
        this.dataList = new List<IList>() {
            intList,
            stringList,
            curveList,
            gameObjectList,
            gameComponent };
    }

    public int Count
    {
        get
        {
            return itemList.Count;
        }
    }

    /// <summary>
    /// Example: an item with typeIndex 3 and index 2 returns its name and gameObjectList[2]. An
    /// index outside either list throws ArgumentOutOfRangeException.
    /// </summary>
    public object[] GetItem(int index)
    {
        TypeItem item = this.itemList[index];
        this.dataList = new List<IList>() { intList, stringList, curveList, gameObjectList, gameComponent };
        object value = dataList[item.typeIndex][item.index];
        return new object[] { item.name, value };
    }
}
