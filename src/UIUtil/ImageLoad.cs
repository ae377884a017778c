/*
 * Keeps one instance that persists across scenes and maps sprite names to the sprites in its
 * SpriteList. InitImageLoad instantiates the prefab inside ResMgr's load callback and calls Init,
 * which fills the dictionary. NewSprite then looks sprites up by name, so lookups made before that
 * callback runs return null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UIUtil{
    [ExecuteInEditMode]
    public class ImageLoad : MonoBehaviour {
        public List<Sprite> SpriteList;

        private static ImageLoad instance;
        public static ImageLoad Instance
        {
            // A read before initialisation logs an error but still returns null, so callers must
            // check the result.
            get {
                if (instance == null)
                {
                    Debug.LogError("ImageLoad Instance null");
                }
                return instance;
            }
            set { instance = value; }
        }
        private Dictionary<string, Sprite> SpriteDic;
        public static void InitImageLoad()
        {
            ResMgr.Instance.Load("LoadImages", "ImageLoad", (GameObject objRes) =>
            {
                GameObject obj = GameObject.Instantiate(objRes);
                obj.name = "ImageLoad";
                obj.SetActive(true);
                GameObject.DontDestroyOnLoad(obj);
                // The static instance is set from the new object's own component before Init
                // builds the dictionary that NewSprite reads.
                instance = obj.GetComponent<ImageLoad>();
                instance.Init();
            });
        }
        public void Init() {
            SpriteDic = new Dictionary<string, Sprite>();
            if (SpriteList.Count == 0) {
                Debug.LogError("ImageLoad未加载！");
            }
            // Holds the name of the last sprite added; it is logged when a null entry appears, to
            // show which entry the gap follows.
            string spriteName = "";
            foreach (var item in SpriteList) {
                if (item == null) {
                    Debug.Log("<color=#ff0000>there are some empty images, please refresh atlas</color> (美术工具->刷新图集)");
                    Debug.Log("###Last spriteName is : " + spriteName);
                    continue;
                }
                // With duplicate names the first sprite in list order is kept, and later ones are
                // logged and skipped.
                if (SpriteDic.ContainsKey(item.name)) {
                    Debug.LogError("there are muti sprite named \"" + item.name + "\".");
                    continue;
                }
                spriteName = item.name;
                SpriteDic.Add(item.name, item);
            }
        }
        public Sprite NewSprite(string spriteName) {
            // This checks the static instance, not this object.
            if (!instance)
            {
                Debug.LogError("ImageLoad未实例！");
                return null;
            }
            if (!SpriteDic.ContainsKey(spriteName)) {
                return null;
            }
            return SpriteDic[spriteName];
        }
    }
}
