using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hierarchy helpers that Lua reaches through GameObjectUtilWrap.
/// </summary>
public static class GameObjectUtil
{
    public static GameObject[] GetChilds(GameObject go)
    {
        List<GameObject> childs = new List<GameObject>();
        foreach (Transform child in go.transform)
        {
            childs.Add(child.gameObject);
        }
        return childs.ToArray();
    }

    public static void RemoveAllChildren(GameObject go)
    {
        foreach (Transform child in go.transform)
        {
            Object.Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Instantiates prefab under parent, keeping its local placement; a null name keeps the clone's.
    /// </summary>
    public static GameObject AddChildToParent(GameObject parent, GameObject prefab, string name)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        if (name != null)
        {
            go.name = name;
        }
        return go;
    }

    public static string GetFullPath(Transform tran)
    {
        string path = tran.name;
        for (Transform t = tran.parent; t != null; t = t.parent)
        {
            path = t.name + "/" + path;
        }
        return path;
    }

    public static void SetLayerRecursive(Transform tran, int layerID)
    {
        tran.gameObject.layer = layerID;
        foreach (Transform child in tran)
        {
            SetLayerRecursive(child, layerID);
        }
    }

    /// <summary>
    /// A direct child, or a path of them separated by '/'.
    /// </summary>
    public static Transform FindChild(Transform parent, string name)
    {
        return parent.Find(name);
    }

    /// <summary>
    /// The first descendant with that name, searched depth first through the whole subtree.
    /// </summary>
    public static Transform FindName(Transform parent, string name)
    {
        foreach (Transform child in parent)
        {
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindName(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static Vector2 WorldToScenePoint(Vector3 pos)
    {
        return Camera.main.WorldToScreenPoint(pos);
    }

    /// <summary>
    /// Gives the scroll view's content the length size along its scroll axis and moves it back to
    /// the start.
    /// </summary>
    public static void ReSetScrollView(Transform tran, int size)
    {
        ScrollRect scroll = tran.GetComponent<ScrollRect>();
        scroll.StopMovement();
        RectTransform content = scroll.content;
        if (scroll.vertical)
        {
            content.sizeDelta = new Vector2(content.sizeDelta.x, size);
            scroll.verticalNormalizedPosition = 1;
        }
        else
        {
            content.sizeDelta = new Vector2(size, content.sizeDelta.y);
            scroll.horizontalNormalizedPosition = 0;
        }
    }
}
