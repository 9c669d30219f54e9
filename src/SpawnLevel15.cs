using System.Collections;
using EZ_Pooling;
using UnityEngine;

/// <summary>
/// Endless spawner of levels 15 and 18. Spawn starts a loop that places one random obstacle from objs every
/// spawnValue seconds; the level script changes spawnValue while the loop runs to speed it up.
/// Every spawn goes through EZ_PoolManager at this transform's position with no rotation.
/// </summary>
public class SpawnLevel15 : MonoBehaviour
{
	public void Spawn()
	{
		base.StartCoroutine(this.SpawnEnum());
	}

	private IEnumerator SpawnEnum()
	{
		while (true)
		{
			// The integer Random.Range excludes its upper bound, so the index runs from 0 to
			// Length-1. An empty array yields index 0 and fails.
			EZ_PoolManager.Spawn(this.objs[Random.Range(0, this.objs.GetLength(0))], base.transform.position, Quaternion.identity);
			// Read on every round, so a new spawnValue applies from the next obstacle on.
			yield return new WaitForSeconds(SpawnLevel15.spawnValue);
		}
	}

	public void SecretKey()
	{
		EZ_PoolManager.Spawn(this.secretKey, base.transform.position, Quaternion.identity);
	}

	public void SecretDemonKey()
	{
		EZ_PoolManager.Spawn(this.secretDemonKey, base.transform.position, Quaternion.identity);
	}

	public void SpawnSpeed1()
	{
		EZ_PoolManager.Spawn(this.objSpeed1, base.transform.position, Quaternion.identity);
	}

	public void SpawnSpeed2()
	{
		EZ_PoolManager.Spawn(this.objSpeed2, base.transform.position, Quaternion.identity);
	}

	public void SpawnSpeed3()
	{
		EZ_PoolManager.Spawn(this.objSpeed3, base.transform.position, Quaternion.identity);
	}

	public Transform[] objs;

	public Transform objSpeed1;

	public Transform objSpeed2;

	public Transform objSpeed3;

	public Transform secretKey;

	public Transform secretDemonKey;

	/// <summary>
	/// Static, so one value is shared by all instances and survives scene loads; each level sets it before its first Spawn.
	/// </summary>
	public static float spawnValue = 2.9f;
}
