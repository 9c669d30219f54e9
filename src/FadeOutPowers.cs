/*
 * Returns thisTrans to the pool on touching a trigger tagged FadeOutTag4.
 */
using UnityEngine;
using EZ_Pooling;

public class FadeOutPowers : MonoBehaviour
{
    public Transform thisTrans;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "FadeOutTag4")
        {
            EZ_PoolManager.Despawn(thisTrans);
        }
    }
}
