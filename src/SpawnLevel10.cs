/*
 * Spawns pooled objects through EZ_PoolManager at this object's current position with no rotation.
 * Each public method does exactly one spawn: a fixed prefab for keys, speed objects and mode
 * spawns, or a random entry from one of three arrays. Nothing here calls these methods itself, so
 * timing comes from their callers.
 */
using EZ_Pooling;
using UnityEngine;

public class SpawnLevel10 : MonoBehaviour
{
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

	public void SpawnNormal()
	{
		EZ_PoolManager.Spawn(this.normalSpawn, base.transform.position, Quaternion.identity);
	}

	public void SpawnBoard()
	{
		EZ_PoolManager.Spawn(this.boardSpawn, base.transform.position, Quaternion.identity);
	}

	public void SpawnFlappy()
	{
		EZ_PoolManager.Spawn(this.flappySpawn, base.transform.position, Quaternion.identity);
	}

	public void SpawnFlappyUpgrade()
	{
		EZ_PoolManager.Spawn(this.flappyUpgrade, base.transform.position, Quaternion.identity);
	}

	public void SpawnNormalObjs()
	{
		// The int overload of Random.Range excludes its upper bound, so an array of 4 gives
		// indices 0 to 3 and every entry can be chosen. GetLength(0) equals Length for these
		// one-dimensional arrays, and an empty array makes the indexing throw.
		EZ_PoolManager.Spawn(this.objNormal[Random.Range(0, this.objNormal.GetLength(0))], base.transform.position, Quaternion.identity);
	}

	public void SpawnBoardObjs()
	{
		EZ_PoolManager.Spawn(this.objBoard[Random.Range(0, this.objBoard.GetLength(0))], base.transform.position, Quaternion.identity);
	}

	public void SpawnFlappyObjs()
	{
		EZ_PoolManager.Spawn(this.objFlappy[Random.Range(0, this.objFlappy.GetLength(0))], base.transform.position, Quaternion.identity);
	}

	/// <summary>
	/// These are the candidate prefabs for the three random spawners and are filled in the
	/// Inspector.
	/// </summary>
	public Transform[] objNormal;

	public Transform[] objBoard;

	public Transform[] objFlappy;

	public Transform objSpeed2;

	public Transform objSpeed3;

	public Transform objSpeed1;

	public Transform normalSpawn;

	public Transform boardSpawn;

	public Transform flappySpawn;

	public Transform flappyUpgrade;

	public Transform secretKey;

	public Transform secretDemonKey;

	/// <summary>
	/// spawnValue is static, so one value starting at 3.75 is shared by every instance.
	/// </summary>
	public static float spawnValue = 3.75f;
}
