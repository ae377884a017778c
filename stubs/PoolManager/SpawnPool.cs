// Replacement for the PoolManager object pool (PathologicalGames), written from its callers: a
// working pool. Spawn reuses a despawned instance or makes one, Despawn deactivates and keeps it;
// preloading, instance limits (FIFO reuse), IsSpawned and the list members. Spawned and despawned
// instances get the messages OnSpawn and OnDespawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PathologicalGames
{
    public class PrefabsDict : Dictionary<string, Transform>
    {
    }

    [Serializable]
    public class PrefabPool
    {
        public Transform prefab;
        public int preloadAmount = 1;
        /// <summary>
        /// These three fields are never read, so Preload makes every instance at once; PoolManager
        /// can spread preloading over frames and after a delay.
        /// </summary>
        public bool preloadTime;
        public int preloadFrames = 2;
        public float preloadDelay;
        public bool limitInstances;
        public int limitAmount = 100;
        public bool limitFIFO;
        /// <summary>
        /// The culling fields are never read, so despawned instances are kept however many pile up;
        /// PoolManager destroys those above cullAbove after cullDelay seconds.
        /// </summary>
        public bool cullDespawned;
        public int cullAbove = 50;
        public int cullDelay = 60;
        public int cullMaxPerPass = 5;
        public bool _logMessages;
        public SpawnPool spawnPool;

        internal readonly List<Transform> spawnedList = new List<Transform>();
        internal readonly List<Transform> despawnedList = new List<Transform>();

        public PrefabPool() { }
        public PrefabPool(Transform prefab) { this.prefab = prefab; }

        public bool logMessages { get { return _logMessages || spawnPool != null && spawnPool.logMessages; } }
        public List<Transform> spawned { get { return new List<Transform>(spawnedList); } }
        public List<Transform> despawned { get { return new List<Transform>(despawnedList); } }
        public int totalCount { get { return spawnedList.Count + despawnedList.Count; } }

        public Transform SpawnNew() { return SpawnNew(Vector3.zero, Quaternion.identity); }

        /// <summary>Makes a new instance, spawned; null past the limit.</summary>
        public Transform SpawnNew(Vector3 pos, Quaternion rot)
        {
            if (limitInstances && totalCount >= limitAmount) return null;
            var inst = Object.Instantiate(prefab, pos, rot);
            inst.name = prefab.name + (totalCount + 1).ToString("000");
            if (spawnPool != null && !spawnPool.dontReparent) inst.SetParent(spawnPool.group, true);
            spawnedList.Add(inst);
            return inst;
        }

        public bool Contains(Transform transform) { return spawnedList.Contains(transform) || despawnedList.Contains(transform); }

        internal Transform SpawnInstance(Vector3 pos, Quaternion rot, bool instantiateIfNeeded = true)
        {
            Transform inst;
            if (despawnedList.Count > 0)
            {
                inst = despawnedList[0];
                despawnedList.RemoveAt(0);
                spawnedList.Add(inst);
            }
            else if (limitInstances && limitFIFO && totalCount >= limitAmount && spawnedList.Count > 0)
            {
                inst = spawnedList[0];
                spawnPool.Despawn(inst);
                return SpawnInstance(pos, rot, instantiateIfNeeded);
            }
            else if (instantiateIfNeeded) inst = SpawnNew(pos, rot);
            else return null;
            if (inst == null)
            {
                if (logMessages) Debug.Log(string.Format("SpawnPool {0} ({1}): the limit of {2} instances is reached", spawnPool.poolName, prefab.name, limitAmount));
                return null;
            }
            inst.position = pos;
            inst.rotation = rot;
            inst.gameObject.SetActive(true);
            return inst;
        }

        internal void DespawnInstance(Transform xform)
        {
            spawnedList.Remove(xform);
            despawnedList.Add(xform);
            // Only components on the root object get OnDespawn here, and with no argument;
            // PoolManager broadcasts OnDespawned to the children too and passes the pool.
            xform.gameObject.SendMessage("OnDespawn", null, SendMessageOptions.DontRequireReceiver);
            xform.gameObject.SetActive(false);
        }

        internal void Preload()
        {
            while (totalCount < preloadAmount)
            {
                var inst = SpawnNew();
                if (inst == null) break;
                DespawnInstance(inst);
            }
        }
    }

    public class SpawnPool : MonoBehaviour, IList<Transform>
    {
        internal static readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

        public string poolName = "";
        public bool matchPoolScale;
        public bool matchPoolLayer;
        public bool dontReparent;
        public bool _dontDestroyOnLoad;
        public bool logMessages;
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();
        public Dictionary<object, bool> prefabsFoldOutStates = new Dictionary<object, bool>();
        /// <summary>
        /// Never read here, so a spawned particle system is not despawned when it finishes.
        /// </summary>
        public float maxParticleDespawnTime = 300f;
        public PrefabsDict prefabs = new PrefabsDict();
        public Dictionary<object, bool> _editorListItemStates = new Dictionary<object, bool>();

        readonly List<PrefabPool> prefabPoolList = new List<PrefabPool>();
        readonly List<Transform> spawned = new List<Transform>();

        public bool dontDestroyOnLoad
        {
            get { return _dontDestroyOnLoad; }
            set
            {
                _dontDestroyOnLoad = value;
                if (value) DontDestroyOnLoad(gameObject);
            }
        }

        public Transform group { get; private set; }
        public Dictionary<string, PrefabPool> prefabPools { get { return prefabPoolList.ToDictionary(p => p.prefab.name); } }

        void Awake()
        {
            if (_dontDestroyOnLoad) DontDestroyOnLoad(gameObject);
            group = transform;
            if (poolName == "") poolName = name.Replace("Pool", "").Replace("(Clone)", "");
            pools[poolName] = this;
            foreach (var p in _perPrefabPoolOptions) CreatePrefabPool(p);
        }

        void OnDestroy()
        {
            SpawnPool registered;
            if (pools.TryGetValue(poolName, out registered) && registered == this) pools.Remove(poolName);
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null)
            {
                Debug.LogWarning(string.Format("SpawnPool {0}: a PrefabPool for {1} already exists", poolName, prefabPool.prefab.name));
                return;
            }
            prefabPool.spawnPool = this;
            prefabPoolList.Add(prefabPool);
            prefabs[prefabPool.prefab.name] = prefabPool.prefab;
            prefabPool.Preload();
        }

        /// <summary>Takes an existing instance of the named prefab into the pool.</summary>
        public void Add(Transform instance, string prefabName, bool despawn, bool parent)
        {
            var pool = prefabPoolList.Find(p => p.prefab.name == prefabName);
            if (pool == null)
            {
                Debug.LogError(string.Format("SpawnPool {0}: no PrefabPool for {1}", poolName, prefabName));
                return;
            }
            if (parent) instance.SetParent(group, true);
            pool.spawnedList.Add(instance);
            spawned.Add(instance);
            if (despawn) Despawn(instance);
        }

        public void Add(Transform item) { throw new NotSupportedException("Use SpawnPool.Spawn() to add instances to the pool"); }
        public bool Remove(Transform item) { throw new NotSupportedException("Use SpawnPool.Despawn() to take instances out of the pool"); }

        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent) { return Spawn(prefab, pos, rot, parent, true); }

        Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent, bool instantiateIfNeeded)
        {
            var pool = GetPrefabPool(prefab);
            if (pool == null)
            {
                pool = new PrefabPool(prefab);
                CreatePrefabPool(pool);
            }
            var inst = pool.SpawnInstance(pos, rot, instantiateIfNeeded);
            if (inst == null) return null;
            if (parent != null) inst.SetParent(parent, true);
            else if (!dontReparent && inst.parent != group) inst.SetParent(group, true);
            if (matchPoolScale) inst.localScale = Vector3.one;
            if (matchPoolLayer) inst.gameObject.layer = gameObject.layer;
            spawned.Add(inst);
            // Only components on the root object get OnSpawn here, and with no argument;
            // PoolManager broadcasts OnSpawned to the children too and passes the pool.
            inst.gameObject.SendMessage("OnSpawn", null, SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        public Transform Spawn(Transform prefab) { return Spawn(prefab, Vector3.zero, Quaternion.identity, null); }
        public Transform Spawn(Transform prefab, Transform parent) { return Spawn(prefab, Vector3.zero, Quaternion.identity, parent); }
        public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab, pos, rot, null); }
        public Transform Spawn(GameObject prefab) { return Spawn(prefab.transform); }
        public Transform Spawn(GameObject prefab, Transform parent) { return Spawn(prefab.transform, parent); }
        public Transform Spawn(GameObject prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab.transform, pos, rot); }
        public Transform Spawn(GameObject prefab, Vector3 pos, Quaternion rot, Transform parent) { return Spawn(prefab.transform, pos, rot, parent); }
        public Transform Spawn(string prefabName) { return Spawn(prefabs[prefabName]); }
        public Transform Spawn(string prefabName, Transform parent) { return Spawn(prefabs[prefabName], parent); }
        public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot) { return Spawn(prefabs[prefabName], pos, rot); }
        public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent) { return Spawn(prefabs[prefabName], pos, rot, parent); }

        /// <summary>Without instantiateIfNeeded only a despawned instance is reused.</summary>
        public Transform Spawn(string prefabName, bool instantiateIfNeeded)
        {
            return Spawn(prefabs[prefabName], Vector3.zero, Quaternion.identity, null, instantiateIfNeeded);
        }

        public AudioSource Spawn(AudioSource prefab) { return Spawn(prefab, Vector3.zero, Quaternion.identity, null); }
        public AudioSource Spawn(AudioSource prefab, Transform parent) { return Spawn(prefab, Vector3.zero, Quaternion.identity, parent); }
        public AudioSource Spawn(AudioSource prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab, pos, rot, null); }

        public AudioSource Spawn(AudioSource prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            var inst = Spawn(prefab.transform, pos, rot, parent);
            if (inst == null) return null;
            var source = inst.GetComponent<AudioSource>();
            // The instance stays spawned after the sound ends; PoolManager despawns it once the
            // AudioSource stops playing.
            source.Play();
            return source;
        }

        public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab, pos, rot, null); }

        public ParticleSystem Spawn(ParticleSystem prefab, Vector3 pos, Quaternion rot, Transform parent)
        {
            var inst = Spawn(prefab.transform, pos, rot, parent);
            if (inst == null) return null;
            var particles = inst.GetComponent<ParticleSystem>();
            // The instance stays spawned after the particles finish; PoolManager despawns it once
            // they are done or after maxParticleDespawnTime.
            particles.Play();
            return particles;
        }

        public void Despawn(Transform instance)
        {
            var pool = prefabPoolList.Find(p => p.spawnedList.Contains(instance));
            if (pool == null)
            {
                Debug.LogError(string.Format("SpawnPool {0}: {1} was not spawned by this pool", poolName, instance.name));
                return;
            }
            pool.DespawnInstance(instance);
            spawned.Remove(instance);
        }

        public void Despawn(Transform instance, Transform parent)
        {
            Despawn(instance);
            instance.SetParent(parent, true);
        }

        public void Despawn(Transform instance, float seconds) { StartCoroutine(DespawnLater(instance, seconds, null)); }
        public void Despawn(Transform instance, float seconds, Transform parent) { StartCoroutine(DespawnLater(instance, seconds, parent)); }

        IEnumerator DespawnLater(Transform instance, float seconds, Transform parent)
        {
            yield return new WaitForSeconds(seconds);
            if (!IsSpawned(instance)) yield break;
            Despawn(instance);
            if (parent != null) instance.SetParent(parent, true);
        }

        public void DespawnAll()
        {
            foreach (var inst in spawned.ToArray()) Despawn(inst);
        }

        public bool IsSpawned(Transform instance) { return spawned.Contains(instance); }
        public PrefabPool GetPrefabPool(Transform prefab) { return prefabPoolList.Find(p => p.prefab == prefab); }
        public PrefabPool GetPrefabPool(GameObject prefab) { return GetPrefabPool(prefab.transform); }

        /// <summary>The prefab of a spawned or despawned instance.</summary>
        public Transform GetPrefab(Transform instance)
        {
            var pool = prefabPoolList.Find(p => p.Contains(instance));
            return pool != null ? pool.prefab : null;
        }

        public GameObject GetPrefab(GameObject instance)
        {
            var prefab = GetPrefab(instance.transform);
            return prefab != null ? prefab.gameObject : null;
        }

        public override string ToString() { return string.Join(", ", spawned.Select(t => t.name).ToArray()); }

        public Transform this[int index]
        {
            get { return spawned[index]; }
            set { throw new NotSupportedException("The pool's list is read-only"); }
        }

        public bool Contains(Transform item) { return spawned.Contains(item); }
        public void CopyTo(Transform[] array, int arrayIndex) { spawned.CopyTo(array, arrayIndex); }
        public IEnumerator<Transform> GetEnumerator() { return spawned.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int IndexOf(Transform item) { return spawned.IndexOf(item); }
        public void Insert(int index, Transform item) { throw new NotSupportedException("The pool's list is read-only"); }
        public void RemoveAt(int index) { throw new NotSupportedException("The pool's list is read-only"); }
        public void Clear() { DespawnAll(); }
        public int Count { get { return spawned.Count; } }
        public bool IsReadOnly { get { return true; } }
    }

    /// <summary>An instance placed in the scene beforehand: it joins its pool when it starts.</summary>
    public class PreRuntimePoolItem : MonoBehaviour
    {
        public string poolName = "";
        public string prefabName = "";
        public bool despawnOnStart = true;
        public bool doNotReparent = false;

        void Start()
        {
            SpawnPool pool;
            if (!SpawnPool.pools.TryGetValue(poolName, out pool))
            {
                Debug.LogError(string.Format("PreRuntimePoolItem {0}: no pool named {1}", name, poolName));
                return;
            }
            pool.Add(transform, prefabName, despawnOnStart, !doNotReparent);
        }
    }
}
