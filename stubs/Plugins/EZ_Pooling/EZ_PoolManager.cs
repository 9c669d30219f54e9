// Stand-in for the EZ_Pooling add-on: EZ_PoolManager spawns prefab instances and reuses despawned ones (plain working replacement).
using System.Collections.Generic;
using UnityEngine;

namespace EZ_Pooling
{
    public class EZ_PoolManager : MonoBehaviour
    {
        private readonly Dictionary<Transform, List<Transform>> pools = new Dictionary<Transform, List<Transform>>();
        private readonly HashSet<Transform> despawned = new HashSet<Transform>();

        // The scene's manager keeps the pools, so they end with the scene whose objects they hold.
        private static EZ_PoolManager Instance()
        {
            EZ_PoolManager manager = FindObjectOfType<EZ_PoolManager>();
            if (manager == null)
            {
                manager = new GameObject("EZ_PoolManager").AddComponent<EZ_PoolManager>();
            }
            return manager;
        }

        public static Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
        {
            EZ_PoolManager manager = Instance();
            List<Transform> pool;
            if (!manager.pools.TryGetValue(prefab, out pool))
            {
                pool = new List<Transform>();
                manager.pools[prefab] = pool;
            }
            pool.RemoveAll(t => t == null);
            foreach (Transform free in pool)
            {
                if (manager.despawned.Remove(free))
                {
                    free.position = position;
                    free.rotation = rotation;
                    free.gameObject.SetActive(true);
                    return free;
                }
            }
            Transform spawned = Instantiate(prefab, position, rotation);
            spawned.gameObject.SetActive(true);
            pool.Add(spawned);
            return spawned;
        }

        public static void Despawn(Transform instance)
        {
            instance.gameObject.SetActive(false);
            Instance().despawned.Add(instance);
        }
    }
}
