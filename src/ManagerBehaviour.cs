using UnityEngine;

/// <summary>
/// Base of the managers on the root object that survives scene loads. Each manager is reached
/// through its static Instance, set in Awake. The root is built once, by the Boot scene, which is
/// never loaded again.
/// </summary>
public abstract class ManagerBehaviour<T> : MonoBehaviour where T : ManagerBehaviour<T>
{
    public static T Instance { get; private set; }

    protected void Awake()
    {
        Instance = (T)this;
    }

    /// <summary>
    /// Keeps the whole root, as GameManager and ServerManager do in their own Start.
    /// </summary>
    protected void Start()
    {
        DontDestroyOnLoad(transform.root.gameObject);
    }
}
