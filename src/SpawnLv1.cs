/*
 * Spawns pooled copies of its assigned prefabs at this object's current world position through
 * EZ_PoolManager. Each public method passes exactly one Transform field and places one instance
 * with identity rotation. Nothing spawns until a caller invokes one of these methods.
 */
using UnityEngine;
using EZ_Pooling;

public class SpawnLv1 : MonoBehaviour
{
    /// <summary>
    /// Every field is a prefab Transform set in the inspector, and a field left empty makes its
    /// spawn method pass null to EZ_PoolManager.Spawn.
    /// </summary>
    public Transform SecretDemonKey;
    public Transform SecretKey;
    public Transform EndLevel;
    public Transform normalPowers;
    public Transform flappyPowers;
    public Transform boardPowers;
    public Transform flappyOBJ;
    public Transform flappyOBJ2;
    public Transform flappyOBJ3;
    public Transform flappyOBJ4;
    public Transform flappyOBJ5;
    public Transform flappyOBJ6;
    public Transform flappyOBJ7;
    public Transform spikeOBJ;
    public Transform spike2OBJ;
    public Transform bolderOBJ;
    public Transform bolder2OBJ;
    public Transform spikeDropOBJ;
    public Transform boostOBJ;
    public Transform boost2OBJ;
    public Transform boost3OBJ;
    public Transform boost4OBJ;
    public Transform boardSpike1OBJ;
    public Transform boardSpike2OBJ;
    public Transform boardCube1OBJ;
    public Transform boardCube2OBJ;
    public Transform boardCube3OBJ;
    public Transform boardCube4OBJ;

    /// <summary>
    /// The position is read at call time, so moving this spawner between calls moves where the next
    /// object appears.
    /// </summary>
    public void SecretDemonKeySpawn()
    {
        // Quaternion.identity gives a world-aligned rotation, ignoring how this spawner is
        // rotated.
        EZ_PoolManager.Spawn(SecretDemonKey, transform.position, Quaternion.identity);
    }

    public void SecretKeySpawn()
    {
        EZ_PoolManager.Spawn(SecretKey, transform.position, Quaternion.identity);
    }

    public void EndLevelSpawn()
    {
        EZ_PoolManager.Spawn(EndLevel, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// The three power methods differ only in which prefab they pass: normalPowers, flappyPowers or
    /// boardPowers.
    /// </summary>
    public void normalPower()
    {
        EZ_PoolManager.Spawn(normalPowers, transform.position, Quaternion.identity);
    }

    public void FlappyPower()
    {
        EZ_PoolManager.Spawn(flappyPowers, transform.position, Quaternion.identity);
    }

    public void BoardPower()
    {
        EZ_PoolManager.Spawn(boardPowers, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// FlappySpawn1 to FlappySpawn7 map one-to-one to flappyOBJ through flappyOBJ7, and
    /// FlappySpawn1 uses the field without a number.
    /// </summary>
    public void FlappySpawn1()
    {
        EZ_PoolManager.Spawn(flappyOBJ, transform.position, Quaternion.identity);
    }

    public void FlappySpawn2()
    {
        EZ_PoolManager.Spawn(flappyOBJ2, transform.position, Quaternion.identity);
    }

    public void FlappySpawn3()
    {
        EZ_PoolManager.Spawn(flappyOBJ3, transform.position, Quaternion.identity);
    }

    public void FlappySpawn4()
    {
        EZ_PoolManager.Spawn(flappyOBJ4, transform.position, Quaternion.identity);
    }

    public void FlappySpawn5()
    {
        EZ_PoolManager.Spawn(flappyOBJ5, transform.position, Quaternion.identity);
    }

    public void FlappySpawn6()
    {
        EZ_PoolManager.Spawn(flappyOBJ6, transform.position, Quaternion.identity);
    }

    public void FlappySpawn7()
    {
        EZ_PoolManager.Spawn(flappyOBJ7, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// boostNormalSpawn1 to boostNormalSpawn4 pick boostOBJ to boost4OBJ, numbered the same way.
    /// </summary>
    public void boostNormalSpawn1()
    {
        EZ_PoolManager.Spawn(boostOBJ, transform.position, Quaternion.identity);
    }

    public void boostNormalSpawn2()
    {
        EZ_PoolManager.Spawn(boost2OBJ, transform.position, Quaternion.identity);
    }

    public void boostNormalSpawn3()
    {
        EZ_PoolManager.Spawn(boost3OBJ, transform.position, Quaternion.identity);
    }

    public void boostNormalSpawn4()
    {
        EZ_PoolManager.Spawn(boost4OBJ, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// Each call spawns a new instance, so two calls in one frame give two overlapping objects at
    /// the same spot.
    /// </summary>
    public void spikeSpawn()
    {
        EZ_PoolManager.Spawn(spikeOBJ, transform.position, Quaternion.identity);
    }

    public void spike2Spawn()
    {
        EZ_PoolManager.Spawn(spike2OBJ, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// bolderSpawn and bolderSpawn2 use bolderOBJ and bolder2OBJ respectively.
    /// </summary>
    public void bolderSpawn()
    {
        EZ_PoolManager.Spawn(bolderOBJ, transform.position, Quaternion.identity);
    }

    public void bolderSpawn2()
    {
        EZ_PoolManager.Spawn(bolder2OBJ, transform.position, Quaternion.identity);
    }

    public void spikeDropSpawn()
    {
        EZ_PoolManager.Spawn(spikeDropOBJ, transform.position, Quaternion.identity);
    }

    /// <summary>
    /// The board spike and cube methods follow the same pattern, with the number in each method
    /// name matching its field.
    /// </summary>
    public void boardSpike1Spawn()
    {
        EZ_PoolManager.Spawn(boardSpike1OBJ, transform.position, Quaternion.identity);
    }

    public void boardSpike2Spawn()
    {
        EZ_PoolManager.Spawn(boardSpike2OBJ, transform.position, Quaternion.identity);
    }

    public void boardCube1Spawn()
    {
        EZ_PoolManager.Spawn(boardCube1OBJ, transform.position, Quaternion.identity);
    }

    public void boardCube2Spawn()
    {
        EZ_PoolManager.Spawn(boardCube2OBJ, transform.position, Quaternion.identity);
    }

    public void boardCube3Spawn()
    {
        EZ_PoolManager.Spawn(boardCube3OBJ, transform.position, Quaternion.identity);
    }

    public void boardCube4Spawn()
    {
        // Spawned objects are not tracked here; returning them to the pool is left to code such as
        // FadeOutPowers.
        EZ_PoolManager.Spawn(boardCube4OBJ, transform.position, Quaternion.identity);
    }
}
