/*
 * Static extension helpers for Unity objects and plain data: per-axis and whole position setters,
 * a local reset, recursive child search and parent component search on Transform and GameObject;
 * pointer and selection callbacks bound through EventTrigger.Get; dictionary and array additions;
 * splitting strings into typed arrays, lists, Vector3, Color and enums and joining them back;
 * decimal rounding by a precision value; a circle point helper; and log filtering. GameObject
 * overloads forward to or repeat their Transform counterparts. Most parsing and lookup paths
 * report failures through LogError and return a fallback value (zero, false, default(T) or a new
 * child object) rather than throwing.
 */
namespace CustomET
{
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// 扩展工具
    /// </summary>
    public static class ExtensionTool
    {
        #region transform
        // local position
        /// <summary>设置物体本地位置的x分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="x">x值</param>
        public static void SetLocalPosX(this Transform tran, float x)
        {
            // Transform.localPosition returns a struct copy, so one axis cannot be assigned alone;
            // the whole vector is rebuilt from the current values of the other two axes. The Y and
            // Z setters below follow the same pattern.
            tran.localPosition = new Vector3(x, tran.localPosition.y, tran.localPosition.z);
        }

        /// <summary>设置物体本地位置的x分量</summary>
        /// <param name="go">物体</param>
        /// <param name="x">x值</param>
        public static void SetLocalPosX(this GameObject go, float x)
        {
            go.transform.localPosition = new Vector3(x, go.transform.localPosition.y, go.transform.localPosition.z);
        }

        /// <summary>设置物体世界位置的x分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="x">x值</param>
        public static void SetPosX(this Transform tran, float x)
        {
            // The world-space variant: Unity converts the new world position back into
            // localPosition through the parent chain, so for a rotated or scaled parent, several
            // local axes may change.
            tran.position = new Vector3(x, tran.position.y, tran.position.z);
        }

        /// <summary>设置物体世界位置的x分量</summary>
        /// <param name="go">物体</param>
        /// <param name="x">x值</param>
        public static void SetPosX(this GameObject go, float x)
        {
            go.transform.position = new Vector3(x, go.transform.position.y, go.transform.position.z);
        }

        /// <summary>设置物体本地位置的y分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="y">y值</param>
        public static void SetLocalPosY(this Transform tran, float y)
        {
            tran.localPosition = new Vector3(tran.localPosition.x, y, tran.localPosition.z);
        }

        /// <summary>设置物体本地位置的y分量</summary>
        /// <param name="go">物体</param>
        /// <param name="y">y值</param>
        public static void SetLocalPosY(this GameObject go, float y)
        {
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, y, go.transform.localPosition.z);
        }

        /// <summary>设置物体世界位置的y分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="y">y值</param>
        public static void SetPosY(this Transform tran, float y)
        {
            tran.position = new Vector3(tran.position.x, y, tran.position.z);
        }

        /// <summary>设置物体世界位置的y分量</summary>
        /// <param name="go">物体</param>
        /// <param name="y">y值</param>
        public static void SetPosY(this GameObject go, float y)
        {
            go.transform.position = new Vector3(go.transform.position.x, y, go.transform.position.z);
        }

        /// <summary>设置物体本地位置的z分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="z">z值</param>
        public static void SetLocalPosZ(this Transform tran, float z)
        {
            tran.localPosition = new Vector3(tran.localPosition.x, tran.localPosition.y, z);
        }

        /// <summary>设置物体本地位置的z分量</summary>
        /// <param name="go">物体</param>
        /// <param name="z">z值</param>
        public static void SetLocalPosZ(this GameObject go, float z)
        {
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, z);
        }

        /// <summary>设置物体世界位置的z分量</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="z">z轴分量</param>
        public static void SetPosZ(this Transform tran, float z)
        {
            tran.position = new Vector3(tran.position.x, tran.position.y, z);
        }

        /// <summary>设置物体世界位置的z分量</summary>
        /// <param name="go">物体</param>
        /// <param name="z">z值</param>
        public static void SetPosZ(this GameObject go, float z)
        {
            go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, z);
        }

        /// <summary>查找子物体信息（根据名字）</summary>
        /// <param name="tran">要找的物体</param>
        /// <param name="name">子物体名字</param>
        /// <returns></returns>
        public static Transform FindChildByName(this Transform tran, string name)
        {
            // FindChild returns null for a null parent, an empty or null name, or no match
            // anywhere in the hierarchy below tran.
            Transform target = FindChild(tran, name);

            if (target == null)
            {
                LogError("Cannot find the child named \"" + name + "\" below parent \"" + tran.name + "\". System built a \"nullGameObject\".");
                // On a miss, a new empty object named nullGameObject is made a child of tran, so
                // callers always get a non-null Transform. Each failed lookup adds another such
                // object to the scene.
                target = new GameObject("nullGameObject").transform;
                // Assigning Transform.parent keeps the new object's world position, so its local
                // values are relative to wherever tran sits.
                target.parent = tran;
            }

            return target;
        }

        /// <summary>查找子物体（根据名字）</summary>
        /// <param name="go">要找的物体</param>
        /// <param name="name">子物体名字</param>
        /// <returns></returns>
        public static GameObject FindChildByName(this GameObject go, string name)
        {
            // Forwards to the Transform version, so a missing child also yields the nullGameObject
            // fallback here.
            return FindChildByName(go.transform, name).gameObject;
        }

        /// <summary>递归查找子物体</summary>
        /// <param name="parent">要找物体的父物体</param>
        /// <param name="name">子物体名字</param>
        /// <returns></returns>
        static Transform FindChild(Transform parent, string name)
        {
            //如果传入的物体为空
            if (parent == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            //查找子物体
            Transform child = parent.Find(name);
            // Transform.Find checks only direct children (or a slash-separated path), so a direct
            // child of parent wins over any deeper match. Otherwise the loop below descends
            // depth-first, and the first child branch that holds a match wins over later branches.
            if (child != null)    //如果找到
                return child;

            //在所有的子物体中查找，然后进行递归
            for (int i = 0; i < parent.childCount; i++)
            {
                child = FindChild(parent.GetChild(i), name);
                if (child != null)  //如果找到返回
                    return child;
            }
            return null;    //如果到这里说明没有找到目标物体
        }

        /// <summary>递归查找父物体中是否挂载脚本(T = MonoBehaviour)</summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="tran">要寻找的此物体的物体</param>
        /// <returns></returns>
        public static T FindComponentInParents<T>(this Transform tran)
        {
            // The assignment runs before the first test, so tran itself is never checked, only its
            // ancestors. The walk stops after the root, whose parent is null.
            while ((tran = tran.parent) != null)
            {
                T result = tran.GetComponent<T>();
                // Equals(null) also catches the placeholder the editor gives for a missing component.
                if (result != null && !result.Equals(null))
                {
                    return result;
                }
            }
            // If no ancestor has T, the result is default(T), which is null for component and
            // interface types.
            return default(T);
        }

        /// <summary>递归查找父物体中是否挂载脚本(T = MonoBehaviour)</summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="go">物体</param>
        /// <returns></returns>
        public static T GetComponentInParents<T>(this GameObject go)
        {
            // Same ancestor walk as FindComponentInParents, starting from the GameObject's
            // transform and excluding the object itself.
            return go.transform.FindComponentInParents<T>();
        }

        /// <summary>重置物体自身的transform信息</summary>
        /// <param name="tran">物体信息</param>
        public static void ResetLocalTransformation(this Transform tran)
        {
            // Resets to the identity local transform: origin, no rotation, unit scale. Because
            // these are local values, the world result still depends on the parent.
            tran.localPosition = new Vector3(0, 0, 0);
            tran.localEulerAngles = new Vector3(0, 0, 0);
            tran.localScale = new Vector3(1, 1, 1);
        }

        /// <summary>重置物体自身的transform信息</summary>
        /// <param name="go">物体信息</param>
        public static void ResetLocalTransformation(this GameObject go)
        {
            go.transform.ResetLocalTransformation();
        }

        /// <summary>设置本地物体的坐标</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="x">x值</param>
        /// <param name="y">y值</param>
        /// <param name="z">z值</param>
        public static void SetLocalPos(this Transform tran, float x, float y, float z)
        {
            tran.localPosition = new Vector3(x, y, z);
        }

        /// <summary>设置本地物体的坐标</summary>
        /// <param name="go">物体</param>
        /// <param name="x">x值</param>
        /// <param name="y">y值</param>
        /// <param name="z">z值</param>
        public static void SetLocalPos(this GameObject go, float x, float y, float z)
        {
            go.transform.localPosition = new Vector3(x, y, z);
        }

        /// <summary>设置物体的世界坐标</summary>
        /// <param name="tran">物体信息</param>
        /// <param name="x">x值</param>
        /// <param name="y">y值</param>
        /// <param name="z">z值</param>
        public static void SetPos(this Transform tran, float x, float y, float z)
        {
            tran.position = new Vector3(x, y, z);
        }

        /// <summary>设置物体的世界坐标</summary>
        /// <param name="go">物体</param>
        /// <param name="x">x值</param>
        /// <param name="y">y值</param>
        /// <param name="z">z值</param>
        public static void SetPos(this GameObject go, float x, float y, float z)
        {
            go.transform.position = new Vector3(x, y, z);
        }

        #endregion // !transform

        #region event

        /// <summary>
        /// 设置单击事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetClickEventListener(this GameObject go, string goName, EventTrigger.PointerEventDelegate callBack)
        {
            // If go's own name equals goName (string.CompareTo, a culture-sensitive comparison),
            // go is used; otherwise the hierarchy is searched. An unmatched name binds the
            // callback to a newly created nullGameObject child instead of failing.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            // This uses plain assignment, not +=, so a second call sets a new onClick value
            // instead of combining with the first.
            EventTrigger.Get(target).onClick = callBack;
            // Returns the object that received the callback, which may be go, the found child or
            // the fallback object.
            return target;
        }

        /// <summary>
        /// 设置单击事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetClickEventListener(this GameObject go, EventTrigger.PointerEventDelegate callBack)
        {
            // No lookup is done here: the callback goes on go itself.
            EventTrigger.Get(go).onClick = callBack;
        }

        /// <summary>
        /// 设置按下事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetDownEventListener(this GameObject go, string goName, EventTrigger.PointerEventDelegate callBack)
        {
            // Uses the same name-or-search lookup as the click variant and the same fallback on a
            // miss, and binds onDown.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onDown = callBack;
            return target;
        }

        /// <summary>
        /// 设置按下事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetDownEventListener(this GameObject go, EventTrigger.PointerEventDelegate callBack)
        {
            EventTrigger.Get(go).onDown = callBack;
        }

        /// <summary>
        /// 设置弹起事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetUpEventListener(this GameObject go, string goName, EventTrigger.PointerEventDelegate callBack)
        {
            // Uses the same lookup rule and binds onUp.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onUp = callBack;
            return target;
        }

        /// <summary>
        /// 设置弹起事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetUpEventListener(this GameObject go, EventTrigger.PointerEventDelegate callBack)
        {
            EventTrigger.Get(go).onUp = callBack;
        }

        /// <summary>
        /// 设置进入事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetEnterEventListener(this GameObject go, string goName, EventTrigger.PointerEventDelegate callBack)
        {
            // Uses the same lookup rule and binds onEnter.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onEnter = callBack;
            return target;
        }

        /// <summary>
        /// 设置进入事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetEnterEventListener(this GameObject go, EventTrigger.PointerEventDelegate callBack)
        {
            EventTrigger.Get(go).onEnter = callBack;
        }

        /// <summary>
        /// 设置退出事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetExitEventListener(this GameObject go, string goName, EventTrigger.PointerEventDelegate callBack)
        {
            // Uses the same lookup rule and binds onExit.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onExit = callBack;
            return target;
        }

        /// <summary>
        /// 设置退出事件监听
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetExitEventListener(this GameObject go, EventTrigger.PointerEventDelegate callBack)
        {
            EventTrigger.Get(go).onExit = callBack;
        }

        /// <summary>
        /// 设置选中物体事件
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetSelectEventListener(this GameObject go, string goName, EventTrigger.VoidDelegate callBack)
        {
            // Selection callbacks take EventTrigger.VoidDelegate rather than the pointer delegate.
            // The lookup works as above.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onSelect = callBack;
            return target;
        }

        /// <summary>
        /// 设置选中物体事件
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetSelectEventListener(this GameObject go, EventTrigger.VoidDelegate callBack)
        {
            EventTrigger.Get(go).onSelect = callBack;
        }

        /// <summary>
        /// 设置更新选中物体事件
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="goName">子物体名字</param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        public static GameObject SetUpdateSelectEventListener(this GameObject go, string goName, EventTrigger.VoidDelegate callBack)
        {
            // Uses the same lookup as the select variant, binding onUpdateSelect.
            GameObject target = go.name.CompareTo(goName) == 0 ? go : go.FindChildByName(goName);
            EventTrigger.Get(target).onUpdateSelect = callBack;
            return target;
        }

        /// <summary>
        /// 设置更新选中物体事件
        /// </summary>
        /// <param name="go">物体</param>
        /// <param name="callBack">回调函数</param>
        public static void SetUpdateSelectEventListener(this GameObject go, EventTrigger.VoidDelegate callBack)
        {
            EventTrigger.Get(go).onUpdateSelect = callBack;
        }
        #endregion // !event

        #region list&array

        /// <summary>
        /// 尝试添加字典数据
        /// </summary>
        /// <typeparam name="TKey">键类型</typeparam>
        /// <typeparam name="TValue">值类型</typeparam>
        /// <param name="dict">字典</param>
        /// <param name="key">要添加的键</param>
        /// <param name="value">要添加的值</param>
        /// <returns></returns>
        public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            // On a duplicate key, the stored value is left untouched, an error is logged and false
            // is returned. The Add path is reached only for new keys, so it cannot throw for a
            // duplicate.
            if (dict.ContainsKey(key))
            {
                LogError("The key \"" + key + " already exist.");
                return false;
            }
            else
            {
                dict.Add(key, value);
                return true;
            }
        }

        /// <summary>
        /// 添加或覆盖键
        /// </summary>
        /// <typeparam name="TKey">键类型</typeparam>
        /// <typeparam name="TValue">值类型</typeparam>
        /// <param name="dict">字典</param>
        /// <param name="key">要添加的键</param>
        /// <param name="value">要添加的值</param>
        public static void AddOrReplace<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            // An existing key gets its value overwritten; a new key is inserted. Either way, the
            // key maps to value afterwards and nothing is logged.
            if (dict.ContainsKey(key))
            {
                dict[key] = value;
            }
            else
            {
                dict.Add(key, value);
            }
        }

        /// <summary>往数组中添加成员</summary>
        /// <typeparam name="T">数组类型</typeparam>
        /// <param name="array">数组</param>
        /// <param name="newItem">成员类型</param>
        /// <returns></returns>
        public static T[] AddItem<T>(this T[] array, T newItem)
        {
            T[] newArray;
            // A null array is treated as empty, giving a one-element array.
            if (array == null)
            {
                newArray = new T[1];
                newArray[0] = newItem;
            }
            else
            {
                // A new array one longer is allocated each call and the input is left unchanged,
                // so callers must keep the returned array. For example, [a, b] plus c gives a new
                // [a, b, c].
                newArray = new T[array.Length + 1];
                for (int i = 0; i < array.Length; i++)
                    newArray[i] = array[i];
                newArray[array.Length] = newItem;
            }
            return newArray;
        }

        #endregion

        #region 转换

        #region string2

        /// <summary>将字符串分割成数组</summary>
        /// <typeparam name="T">要转换的类型</typeparam>
        /// <param name="str">字符串</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static T[] ToArray<T>(this string str, char split)
        {
            // Null or empty input returns null, not an empty array.
            if (string.IsNullOrEmpty(str)) return null;
            // String.Split keeps empty entries, so "1,,3" yields three parts, the middle one
            // empty.
            string[] tempArray = str.Split(split);
            T[] array = new T[tempArray.Length];
            for (int i = 0; i < tempArray.Length; i++)
            {
                try
                {
                    // Convert.ChangeType performs the conversion. A part that cannot convert
                    // becomes default(T) and is logged, so "1,x,3" as int gives [1, 0, 3] with one
                    // error, and the array length always equals the part count.
                    array[i] = (T)System.Convert.ChangeType(tempArray[i], typeof(T));
                }
                catch
                {
                    array[i] = default(T);
                    LogError("The string \"" + tempArray[i] + "\" connot be parsed to " + typeof(T).Name + ".");
                }
            }
            return array;
        }

        /// <summary>将字符串分割成Vector3数组</summary>
        /// <param name="str">字符串</param>
        /// <param name="v3Split">Vector3分割符</param>
        /// <param name="coordinateSplit">Vector3坐标分割符</param>
        /// <returns></returns>
        public static Vector3[] ToArray(this string str, char v3Split, char coordinateSplit)
        {
            // Null or empty input returns null. Otherwise, each v3Split part becomes one Vector3
            // parsed with coordinateSplit, for example "1,2,3;4,5,6" with ';' and ',' gives
            // (1,2,3) and (4,5,6).
            if (string.IsNullOrEmpty(str)) return null;
            string[] tempStringArray = str.Split(v3Split);
            Vector3[] vector3Array = new Vector3[tempStringArray.Length];
            for (int i = 0; i < tempStringArray.Length; i++)
            {
                try
                {
                    // ToVector3 itself logs and substitutes zeros for bad components, so a
                    // malformed part usually still yields a vector rather than reaching the catch.
                    vector3Array[i] = tempStringArray[i].ToVector3(coordinateSplit);
                }
                catch
                {
                    vector3Array[i] = new Vector3();
                    LogError("The string \"" + tempStringArray[i] + "\" connot be parsed to Vector3.");
                }
            }
            return vector3Array;
        }

        #endregion

        #region string2List

        /// <summary>将字符串分割成列表</summary>
        /// <typeparam name="T">要转换的类型</typeparam>
        /// <param name="str">字符串</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static List<T> ToList<T>(this string str, char split)
        {
            // Works like ToArray<T>, but fills a List: null or empty input returns null, and
            // failed parts add default(T) so the count matches the part count.
            if (string.IsNullOrEmpty(str)) return null;
            string[] tempArray = str.Split(split);
            List<T> list = new List<T>();
            for (int i = 0; i < tempArray.Length; i++)
            {
                try
                {
                    // Uses the same Convert.ChangeType conversion; "a,b" as string gives ["a",
                    // "b"].
                    list.Add((T)System.Convert.ChangeType(tempArray[i], typeof(T)));
                }
                catch
                {
                    list.Add(default(T));
                    LogError("The string \"" + tempArray[i] + "\" connot be parsed to " + typeof(T).Name + ".");
                }
            }
            return list;
        }

        /// <summary>将字符串分割成Vector3列表</summary>
        /// <param name="str">字符串</param>
        /// <param name="v3Split">Vector3分割符</param>
        /// <param name="coordinateSplit">Vector3坐标分割符</param>
        /// <returns></returns>
        public static List<Vector3> ToList(this string str, char v3Split, char coordinateSplit)
        {
            // This is the list form of the Vector3 splitter, with the same null return and
            // zero-vector fallback for parts that fail.
            if (string.IsNullOrEmpty(str)) return null;
            string[] tempStringArray = str.Split(v3Split);
            List<Vector3> vector3List = new List<Vector3>();
            for (int i = 0; i < tempStringArray.Length; i++)
            {
                try
                {
                    vector3List.Add(tempStringArray[i].ToVector3(coordinateSplit));
                }
                catch
                {
                    vector3List.Add(new Vector3());
                    LogError("The string \"" + tempStringArray[i] + "\" connot be parsed to Vector3.");
                }
            }
            return vector3List;
        }

        #endregion

        #region array2string

        /// <summary>
        /// 将数组变成字符串
        /// </summary>
        /// <typeparam name="T">数组类型</typeparam>
        /// <param name="tArray">数组</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static string ToString<T>(this T[] tArray, char split)
        {
            // A null array returns null, while an empty array returns "". Every element must be
            // non-null, because ToString is called on each one.
            if (tArray == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0, length = tArray.Length; i < length; i++)
            {
                // The separator goes before every element but the first, so [1, 2, 3] with ','
                // gives "1,2,3" with no trailing separator.
                if (i != 0)
                    sb.Append(split);
                sb.Append(tArray[i].ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将Vector3数组转换成字符串
        /// </summary>
        /// <param name="v3">Vector3</param>
        /// <param name="v3Split">Vector3分割符</param>
        /// <param name="coordinateSplit">坐标分割符</param>
        /// <returns></returns>
        public static string ToString(this Vector3[] v3, char v3Split, char coordinateSplit)
        {
            if (v3 == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0, length = v3.Length; i < length; i++)
            {
                if (i != 0)
                    sb.Append(v3Split);
                // Each vector is written by ToString(Vector3, char), so [(1,2,3), (4,5,6)] with
                // ';' and ',' gives "1,2,3;4,5,6", the format ToArray(str, ';', ',') reads back. A
                // '.' coordinate separator makes that call log and return null, which appends
                // nothing.
                sb.Append(v3[i].ToString(coordinateSplit));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将数组变成没有分割符的字符串
        /// </summary>
        /// <typeparam name="T">数组类型</typeparam>
        /// <param name="tArray">数组</param>
        /// <returns></returns>
        public static string ToStringWithoutSplit<T>(this T[] tArray)
        {
            // Elements are concatenated with nothing between them, so [1, 23] gives "123", which
            // cannot be split back unambiguously.
            if (tArray == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0, length = tArray.Length; i < length; i++)
            {
                sb.Append(tArray[i].ToString());
            }
            return sb.ToString();
        }

        #endregion

        #region list2string

        /// <summary>
        /// 将列表变成字符串
        /// </summary>
        /// <typeparam name="T">列表类型</typeparam>
        /// <param name="tList">列表</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static string ToString<T>(this List<T> tList, char split)
        {
            // This is the List form of the separated join, with the same null-in, null-out and
            // non-null element rules.
            if (tList == null) return null;
            int length = tList.Count;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                if (i != 0)
                    sb.Append(split);
                sb.Append(tList[i].ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将Vector3列表转换成字符串
        /// </summary>
        /// <param name="v3">Vector3</param>
        /// <param name="v3Split">Vector3分割符</param>
        /// <param name="coordinateSplit">坐标分割符</param>
        /// <returns></returns>
        public static string ToString(this List<Vector3> v3, char v3Split, char coordinateSplit)
        {
            // This is the List form of the Vector3 join, giving the same text as the array version
            // for the same vectors.
            if (v3 == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0, length = v3.Count; i < length; i++)
            {
                if (i != 0)
                    sb.Append(v3Split);
                sb.Append(v3[i].ToString(coordinateSplit));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将列表变成没有分割符的字符串
        /// </summary>
        /// <typeparam name="T">列表类型</typeparam>
        /// <param name="tList">列表</param>
        /// <returns></returns>
        public static string ToStringWithoutSplit<T>(this List<T> tList)
        {
            // This is the List form of the unseparated join.
            if (tList == null) return null;
            int length = tList.Count;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(tList[i].ToString());
            }
            return sb.ToString();
        }

        #endregion

        #region string2

        /// <summary>
        /// 将字符串转换为整数
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static int ToInt(this string str)
        {
            int result;
            // int.TryParse fails for null, empty, decimals and out-of-range text; for example,
            // "12a" or "1.5" both give 0 with an error logged.
            if (!int.TryParse(str, out result))
            {
                result = 0;
                LogError("The string \"" + str + "\" connot be parsed to int.");
            }
            return result;
        }

        /// <summary>
        /// 将字符串转换为浮点类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static float ToFloat(this string str)
        {
            float result;
            // A failed float parse yields 0 and logs, so callers cannot tell a bad string from a
            // real "0".
            if (!float.TryParse(str, out result))
            {
                result = 0;
                LogError("The string \"" + str + "\" connot be parsed to float.");
            }
            return result;
        }

        /// <summary>
        /// 将字符串转换为布尔类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static bool ToBool(this string str)
        {
            bool result;
            // bool.TryParse accepts "true" and "false" in any letter case, with surrounding
            // whitespace allowed. Text such as "1" or "yes" gives false with an error.
            if (!bool.TryParse(str, out result))
            {
                result = false;
                LogError("The string \"" + str + "\" connot be parsed to bool.");
            }
            return result;
        }

        /// <summary>
        /// 将字符串转换为Vector3类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static Vector3 ToVector3(this string str, char split)
        {
            // '.' is refused as a separator because it is the decimal point in the components,
            // which would split "1.5" into two parts.
            if (split.CompareTo('.') == 0) { LogError("the char \".\" cannot be split."); return new Vector3(); }
            // ToArray returns null for null or empty text, which is replaced by an empty array so
            // all three components fall back to 0.
            string[] strArray = ToArray<string>(str, split) ?? new string[0];
            // Missing components default to 0 and extra parts are ignored, so "4,5" gives (4,5,0)
            // and "1,2,3,9" gives (1,2,3).
            float x = strArray.Length > 0 ? ToFloat(strArray[0]) : 0f;
            float y = strArray.Length > 1 ? ToFloat(strArray[1]) : 0f;
            float z = strArray.Length > 2 ? ToFloat(strArray[2]) : 0f;
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// 将Vector3类型转换成字符串
        /// </summary>
        /// <param name="v3">Vector3</param>
        /// <param name="split">分隔符（不能为“.”）</param>
        /// <returns></returns>
        public static string ToString(this Vector3 v3, char split)
        {
            // '.' is rejected here for the same reason as in ToVector3, so the output can be read
            // back by ToVector3 with the same separator.
            if (split.CompareTo('.') == 0) { LogError("the char \".\" cannot be split."); return null; }
            // For example, (1.5, 2, 3) with ',' gives "1.5,2,3".
            return ToString<string>(new string[3] { v3.x.ToString(), v3.y.ToString(), v3.z.ToString() }, split);
        }

        /// <summary>
        /// 将字符串转换成颜色
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="split">分隔符</param>
        /// <returns></returns>
        public static Color ToColor(this string str, char split)
        {
            // The input is 0 to 255 values per channel in r, g, b, a order, divided by 255 into
            // Color's 0 to 1 range.
            if (split.CompareTo('.') == 0) { LogError("the char \".\" cannot be split."); return new Color(); }
            string[] strArray = ToArray<string>(str, split) ?? new string[0];
            float r = strArray.Length > 0 ? ToFloat(strArray[0]) : 0f;
            float g = strArray.Length > 1 ? ToFloat(strArray[1]) : 0f;
            float b = strArray.Length > 2 ? ToFloat(strArray[2]) : 0f;
            // A missing alpha defaults to 0, not 255, so "255,128,0" gives r 1, g about 0.502, b 0
            // and alpha 0, which is fully transparent.
            float a = strArray.Length > 3 ? ToFloat(strArray[3]) : 0f;
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        /// <summary>
        /// 将颜色类型转换成字符串
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="split">分隔符（不能为“.”）</param>
        /// <returns></returns>
        public static string ToString(this Color color, char split)
        {
            if (split.CompareTo('.') == 0) { LogError("the char \".\" cannot be split."); return null; }
            // Scales channels back to 0 to 255 without rounding, so values can print with
            // fractions such as "127.5".
            return ToString<string>(new string[4] {
                                            (color.r * 255f).ToString(),
                                            (color.g * 255f).ToString(),
                                            (color.b * 255f).ToString(),
                                            (color.a * 255f).ToString()}, split);

        }

        /// <summary>
        /// 将字符串转换为指定枚举
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static T ToEnum<T>(this string str)
        {
            // A non-enum T is rejected before parsing, with default(T) returned and an error
            // logged.
            if (!typeof(T).IsEnum)
            {
                LogError("The \"" + typeof(T).Name + "\" is not a enum type.");
                return default(T);
            }
            T result;
            try
            {
                // Enum.Parse is case-sensitive here and also accepts numeric strings, even for
                // values with no named member. Null, empty or unknown text throws, which the catch
                // turns into default(T) plus a log.
                result = (T)System.Enum.Parse(typeof(T), str);
            }
            catch
            {
                result = default(T);
                LogError("The string \"" + str + "\" connot be parsed to Enum \"" + typeof(T).Name + "\".");
            }
            return result;
        }

        #endregion

        #endregion // !转换

        #region 精度方法

        /// <summary>
        /// 获取精度确定的整数（以1为精度）
        /// </summary>
        /// <param name="value">浮点数</param>
        /// <param name="precision">精度</param>
        /// <returns></returns>
        public static float SetPrecision(this float value, float precision = 0.0000001f)
        {
            // Rounds through the decimal string and parses it back, for example 3.14159 with
            // precision 0.01 gives "3.14" and then 3.14f. The float may still not hold that
            // decimal exactly.
            return float.Parse(value.SetPrecisionToString(precision));
        }

        /// <summary>
        /// 获取精度确定的字符串（以1为精度）
        /// </summary>
        /// <param name="value">浮点数</param>
        /// <param name="precision">精度</param>
        /// <returns></returns>
        public static string SetPrecisionToString(this float value, float precision = 0.0000001f)
        {
            string result;
            // A precision of 1 or more truncates toward zero to a multiple of a whole step. A
            // precision below 1 rounds to a number of decimal places.
            if (precision >= 1)
            {
                int temp = 10;
                int i = (int)precision;
                // Each pass clears the units digit of i and widens temp, so the step is the
                // precision with its units digit dropped when it has two or more digits; a
                // precision of 100 stays 100.
                for (; i / temp >= 1; i /= 10, i *= 10, temp *= 10) ;
                // Integer division truncates toward zero; for example, value 1234.7 with precision
                // 100 gives 1234 / 100 * 100 = 1200, and -1234.7 gives -1200.
                int res = (int)value / i * i;
                result = res.ToString();
            }
            else
            {
                string numStr;
                // Small precisions print in exponent form, as the default 1E-07 does. The exponent
                // is turned into "0." followed by that many zeros, "0.0000000" for 1E-07, because
                // only the count of decimal places is used.
                if (precision.ToString().Contains("E"))
                {
                    numStr = "0.";
                    for (int i = 0; i < -int.Parse(precision.ToString().Split('E')[1]); i++)
                        numStr += "0";
                }
                else
                {
                    // Only the length of the fractional part counts, so 0.01 and 0.05 both mean
                    // two decimal places.
                    numStr = precision.ToString();
                }

                // tempStrs[0] is the integer part with any sign, and tempStrs[1] is the fractional
                // digits, if any.
                string[] tempStrs = value.ToString().Split('.');
                string[] precisionStr = numStr.Split('.');
                if (tempStrs.Length > 1)
                {
                    // This rounds half up on the first dropped digit. With two places, 3.14159
                    // gives "3.14". 2.996 gives 99 + 1 = 100, which is wider than two digits, so
                    // the leading 1 is carried into the integer part, away from zero: "3.00", and
                    // -2.996 gives "-3.00".
                    if (tempStrs[1].Length > precisionStr[1].Length)
                    {
                        if (tempStrs[1].ToCharArray()[precisionStr[1].Length] >= '5')
                        {
                            int t = int.Parse(tempStrs[1].Substring(0, precisionStr[1].Length)) + 1;
                            tempStrs[1] = t.ToString().PadLeft(precisionStr[1].Length, '0');
                            if (tempStrs[1].Length > precisionStr[1].Length)
                            {
                                tempStrs[1] = tempStrs[1].Substring(1);
                                tempStrs[0] = tempStrs[0].StartsWith("-") ? (int.Parse(tempStrs[0]) - 1).ToString() : (int.Parse(tempStrs[0]) + 1).ToString();
                            }
                        }
                        else
                        {
                            // If the first dropped digit is below 5, the extra digits are simply
                            // cut off: 2.71828 with three places gives "2.718".
                            tempStrs[1] = tempStrs[1].Substring(0, precisionStr[1].Length);
                        }
                    }
                    else
                    {
                        // If there are fewer digits than places, zeros are padded to the right:
                        // 2.5 with three places gives "2.500".
                        for (int i = precisionStr[1].Length - tempStrs[1].Length; i > 0; i--)
                        {
                            tempStrs[1] += "0";
                        }
                    }
                    result = tempStrs[0] + "." + tempStrs[1];
                }
                else
                {
                    // An integral value prints with no '.', so zeros are appended: 7 with two
                    // places gives "7.00". The zero string allows up to 34 places.
                    string s = "0000000000000000000000000000000000";
                    result = value.ToString() + "." + s.Substring(0, precisionStr[1].Length);
                }
            }

            return result;
        }
        #endregion // !精度方法

        #region 计算方法
        /// <summary>
        /// Returns the point at angle theta in radians on a circle of the given radius around
        /// center, in the XY plane. The result's z is always 0 whatever center.z is; center (1,1),
        /// radius 2 and theta π/2 give about (1,3,0).
        /// </summary>
        public static Vector3 CalculateAngleToPoint(this Vector3 center, float radius, float theta)
        {
            return new Vector3(center.x + radius * Mathf.Cos(theta), center.y + radius * Mathf.Sin(theta), 0);
        }

        #endregion
        #region Debug

        /// <summary>
        /// Every helper in this class reports failures here, with the message wrapped in a
        /// rich-text colour tag for the Unity console.
        /// </summary>
        static void LogError(string msg)
        {
            Debug.LogError("<color=#00ff00ff>" + "Error: " + msg + "</color>");
        }

        public static void DebugOpen(int openType)
        {
            // Logging is re-enabled first, so modes 1 to 3 and any unlisted value turn it back on
            // after an earlier 0.
            Debug.unityLogger.logEnabled = true;
            if (openType == 0)
            {
                // Mode 0 disables all logging through the default logger.
                Debug.unityLogger.logEnabled = false;
            }
            else if (openType == 1)
            {
                // Mode 1 keeps only errors (exceptions also still pass the filter).
                Debug.unityLogger.filterLogType = LogType.Error;
            }
            else if (openType == 2)
            {
                // Mode 2 keeps warnings, asserts and errors.
                Debug.unityLogger.filterLogType = LogType.Warning;

            }
            else if (openType == 3)
            {
                // Mode 3 allows every log type. Any other openType leaves the previous filter
                // unchanged.
                Debug.unityLogger.filterLogType = LogType.Log;
            }
        }
        #endregion
    }
}
