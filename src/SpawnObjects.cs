/*
 * Spawns pooled prefabs through EZ_PoolManager, with one public, parameterless method per
 * Transform slot, so any of them can be wired to a Unity or animation event. Every call uses this
 * object's position at that moment and Quaternion.identity, so spawned objects do not take on the
 * spawner's rotation. The methods keep no state of their own beyond the Inspector-assigned slots.
 * The spawned instance is neither returned nor stored, so any later despawn must happen outside
 * this class.
 */
using UnityEngine;
using EZ_Pooling;

public class SpawnObjects : MonoBehaviour {

	/// <summary>
	/// Each Transform here is a prefab reference set in the Inspector and passed as-is to
	/// EZ_PoolManager.Spawn; a slot left empty means its method passes null.
	/// </summary>
	public Transform FlappyTeleport;
	public Transform DoubleJump;
	/// <summary>
	/// There are eight boost slots. Slots 01 to 04 are used by the SpeedBoostNNSpawn methods and
	/// slots 05 to 08 by the SpeedBoostNNSpawnAll methods, so the number in a SpawnAll name is not
	/// the slot it uses.
	/// </summary>
	public Transform SpeedBoost01;
	public Transform SpeedBoost02;
	public Transform SpeedBoost03;
	public Transform SpeedBoost04;
	public Transform SpeedBoost05;
	public Transform SpeedBoost06;
	public Transform SpeedBoost07;
	public Transform SpeedBoost08;

	/// <summary>
	/// Level markers, each with its own spawn method.
	/// </summary>
	public Transform SecretDemonKey;
	public Transform SecretKey;
	public Transform EndLevel;

	/// <summary>
	/// One slot per vehicle kind, each with a matching spawn method.
	/// </summary>
	public Transform NormalVehicle;
	public Transform BoardVehicle;
	public Transform FlappyVehicle;
	public Transform SpaceshipVehicle;
	public Transform FlyingCarVehicle;

	/// <summary>
	/// The Normal, Board and Flappy sets have fifteen numbered slots each and the Wave set has
	/// five. Method NN of a set always uses slot NN of the same set; for example, NormalSpawn07
	/// uses NormalSpawnTrans07.
	/// </summary>
	public Transform NormalSpawnTrans01;
	public Transform NormalSpawnTrans02;
	public Transform NormalSpawnTrans03;
	public Transform NormalSpawnTrans04;
	public Transform NormalSpawnTrans05;
	public Transform NormalSpawnTrans06;
	public Transform NormalSpawnTrans07;
	public Transform NormalSpawnTrans08;
	public Transform NormalSpawnTrans09;
	public Transform NormalSpawnTrans10;
	public Transform NormalSpawnTrans11;
	public Transform NormalSpawnTrans12;
	public Transform NormalSpawnTrans13;
	public Transform NormalSpawnTrans14;
	public Transform NormalSpawnTrans15;
	
	/// <summary>
	/// Board set, used only by BoardSpawn01 to BoardSpawn15.
	/// </summary>
	public Transform BoardSpawnTrans01;
	public Transform BoardSpawnTrans02;
	public Transform BoardSpawnTrans03;
	public Transform BoardSpawnTrans04;
	public Transform BoardSpawnTrans05;
	public Transform BoardSpawnTrans06;
	public Transform BoardSpawnTrans07;
	public Transform BoardSpawnTrans08;
	public Transform BoardSpawnTrans09;
	public Transform BoardSpawnTrans10;
	public Transform BoardSpawnTrans11;
	public Transform BoardSpawnTrans12;
	public Transform BoardSpawnTrans13;
	public Transform BoardSpawnTrans14;
	public Transform BoardSpawnTrans15;

	/// <summary>
	/// Flappy set, used only by FlappySpawn01 to FlappySpawn15.
	/// </summary>
	public Transform FlappySpawnTrans01;
	public Transform FlappySpawnTrans02;
	public Transform FlappySpawnTrans03;
	public Transform FlappySpawnTrans04;
	public Transform FlappySpawnTrans05;
	public Transform FlappySpawnTrans06;
	public Transform FlappySpawnTrans07;
	public Transform FlappySpawnTrans08;
	public Transform FlappySpawnTrans09;
	public Transform FlappySpawnTrans10;
	public Transform FlappySpawnTrans11;
	public Transform FlappySpawnTrans12;
	public Transform FlappySpawnTrans13;
	public Transform FlappySpawnTrans14;
	public Transform FlappySpawnTrans15;

	/// <summary>
	/// The Wave set has only five slots, so only WaveSpawn01 to WaveSpawn05 exist.
	/// </summary>
	public Transform WaveSpawnTrans01;
	public Transform WaveSpawnTrans02;
	public Transform WaveSpawnTrans03;
	public Transform WaveSpawnTrans04;
	public Transform WaveSpawnTrans05;

	/// <summary>
	/// transform.position is read at call time, so moving the spawner between calls changes where
	/// each new instance appears.
	/// </summary>
	public void SecretDemonKeySpawn()
	{
		// Quaternion.identity gives a world-aligned rotation, whatever the spawner's own rotation
		// is.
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
	/// Nothing here despawns an earlier vehicle, so each call requests another one at the current
	/// position.
	/// </summary>
	public void NormalVehicleSpawn()
	{
		EZ_PoolManager.Spawn(NormalVehicle, transform.position, Quaternion.identity);
	}

	public void BoardVehicleSpawn()
	{
		EZ_PoolManager.Spawn(BoardVehicle, transform.position, Quaternion.identity);
	}

	public void FlappyVehicleSpawn()
	{
		EZ_PoolManager.Spawn(FlappyVehicle, transform.position, Quaternion.identity);
	}

	public void SpaceshipVehicleSpawn()
	{
		EZ_PoolManager.Spawn(SpaceshipVehicle, transform.position, Quaternion.identity);
	}
	
	public void FlyingCarVehicleSpawn()
	{
		EZ_PoolManager.Spawn(FlyingCarVehicle, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Pickup spawns request a fresh instance on every call; an earlier one is not moved.
	/// </summary>
	public void DoubleJumpSpawn()
	{
		EZ_PoolManager.Spawn(DoubleJump, transform.position, Quaternion.identity);
	}

	public void FlappyTeleportSpawn()
	{
		EZ_PoolManager.Spawn(FlappyTeleport, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// SpeedBoost01Spawn to SpeedBoost04Spawn map one to one onto slots 01 to 04.
	/// </summary>
	public void SpeedBoost01Spawn()
	{
		EZ_PoolManager.Spawn(SpeedBoost01, transform.position, Quaternion.identity);
	}

	public void SpeedBoost02Spawn()
	{
		EZ_PoolManager.Spawn(SpeedBoost02, transform.position, Quaternion.identity);
	}

	public void SpeedBoost03Spawn()
	{
		EZ_PoolManager.Spawn(SpeedBoost03, transform.position, Quaternion.identity);
	}

	public void SpeedBoost04Spawn()
	{
		EZ_PoolManager.Spawn(SpeedBoost04, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// This uses SpeedBoost05, not SpeedBoost01. The SpawnAll methods are offset by four:
	/// 01SpawnAll uses 05, 02 uses 06, 03 uses 07 and 04 uses 08.
	/// </summary>
	public void SpeedBoost01SpawnAll()
	{
		EZ_PoolManager.Spawn(SpeedBoost05, transform.position, Quaternion.identity);
	}
	
	public void SpeedBoost02SpawnAll()
	{
		EZ_PoolManager.Spawn(SpeedBoost06, transform.position, Quaternion.identity);
	}
	
	public void SpeedBoost03SpawnAll()
	{
		EZ_PoolManager.Spawn(SpeedBoost07, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Last method of the offset group: SpeedBoost04SpawnAll spawns SpeedBoost08.
	/// </summary>
	public void SpeedBoost04SpawnAll()
	{
		EZ_PoolManager.Spawn(SpeedBoost08, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Normal set methods. Any serialized event or animation event bound to one of them by name
	/// stops working if that method is renamed.
	/// </summary>
	public void NormalSpawn01() {
		EZ_PoolManager.Spawn(NormalSpawnTrans01, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn02() {
		EZ_PoolManager.Spawn(NormalSpawnTrans02, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn03() {
		EZ_PoolManager.Spawn(NormalSpawnTrans03, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn04() {
		EZ_PoolManager.Spawn(NormalSpawnTrans04, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn05() {
		EZ_PoolManager.Spawn(NormalSpawnTrans05, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn06() {
		EZ_PoolManager.Spawn(NormalSpawnTrans06, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn07() {
		EZ_PoolManager.Spawn(NormalSpawnTrans07, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn08() {
		EZ_PoolManager.Spawn(NormalSpawnTrans08, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn09() {
		EZ_PoolManager.Spawn(NormalSpawnTrans09, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn10() {
		EZ_PoolManager.Spawn(NormalSpawnTrans10, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn11() {
		EZ_PoolManager.Spawn(NormalSpawnTrans11, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn12() {
		EZ_PoolManager.Spawn(NormalSpawnTrans12, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn13() {
		EZ_PoolManager.Spawn(NormalSpawnTrans13, transform.position, Quaternion.identity);
	}
	
	public void NormalSpawn14() {
		EZ_PoolManager.Spawn(NormalSpawnTrans14, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Highest Normal index; a sixteenth variant would need both a new field and a new method.
	/// </summary>
	public void NormalSpawn15() {
		EZ_PoolManager.Spawn(NormalSpawnTrans15, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Board set methods, each bound to the Board slot with the same number.
	/// </summary>
	public void BoardSpawn01() {
		EZ_PoolManager.Spawn(BoardSpawnTrans01, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn02() {
		EZ_PoolManager.Spawn(BoardSpawnTrans02, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn03() {
		EZ_PoolManager.Spawn(BoardSpawnTrans03, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn04() {
		EZ_PoolManager.Spawn(BoardSpawnTrans04, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn05() {
		EZ_PoolManager.Spawn(BoardSpawnTrans05, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn06() {
		EZ_PoolManager.Spawn(BoardSpawnTrans06, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn07() {
		EZ_PoolManager.Spawn(BoardSpawnTrans07, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn08() {
		EZ_PoolManager.Spawn(BoardSpawnTrans08, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn09() {
		EZ_PoolManager.Spawn(BoardSpawnTrans09, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn10() {
		EZ_PoolManager.Spawn(BoardSpawnTrans10, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn11() {
		EZ_PoolManager.Spawn(BoardSpawnTrans11, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn12() {
		EZ_PoolManager.Spawn(BoardSpawnTrans12, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn13() {
		EZ_PoolManager.Spawn(BoardSpawnTrans13, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn14() {
		EZ_PoolManager.Spawn(BoardSpawnTrans14, transform.position, Quaternion.identity);
	}
	
	public void BoardSpawn15() {
		EZ_PoolManager.Spawn(BoardSpawnTrans15, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Flappy set methods, each bound to the Flappy slot with the same number.
	/// </summary>
	public void FlappySpawn01() {
		EZ_PoolManager.Spawn(FlappySpawnTrans01, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn02() {
		EZ_PoolManager.Spawn(FlappySpawnTrans02, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn03() {
		EZ_PoolManager.Spawn(FlappySpawnTrans03, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn04() {
		EZ_PoolManager.Spawn(FlappySpawnTrans04, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn05() {
		EZ_PoolManager.Spawn(FlappySpawnTrans05, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn06() {
		EZ_PoolManager.Spawn(FlappySpawnTrans06, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn07() {
		EZ_PoolManager.Spawn(FlappySpawnTrans07, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn08() {
		EZ_PoolManager.Spawn(FlappySpawnTrans08, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn09() {
		EZ_PoolManager.Spawn(FlappySpawnTrans09, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn10() {
		EZ_PoolManager.Spawn(FlappySpawnTrans10, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn11() {
		EZ_PoolManager.Spawn(FlappySpawnTrans11, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn12() {
		EZ_PoolManager.Spawn(FlappySpawnTrans12, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn13() {
		EZ_PoolManager.Spawn(FlappySpawnTrans13, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn14() {
		EZ_PoolManager.Spawn(FlappySpawnTrans14, transform.position, Quaternion.identity);
	}
	
	public void FlappySpawn15() {
		EZ_PoolManager.Spawn(FlappySpawnTrans15, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Wave set methods, each bound to the Wave slot with the same number.
	/// </summary>
	public void WaveSpawn01() {
		EZ_PoolManager.Spawn(WaveSpawnTrans01, transform.position, Quaternion.identity);
	}
	
	public void WaveSpawn02() {
		EZ_PoolManager.Spawn(WaveSpawnTrans02, transform.position, Quaternion.identity);
	}
	
	public void WaveSpawn03() {
		EZ_PoolManager.Spawn(WaveSpawnTrans03, transform.position, Quaternion.identity);
	}
	
	public void WaveSpawn04() {
		EZ_PoolManager.Spawn(WaveSpawnTrans04, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Last Wave method; WaveSpawnTrans05 is the top of that set.
	/// </summary>
	public void WaveSpawn05() {
		EZ_PoolManager.Spawn(WaveSpawnTrans05, transform.position, Quaternion.identity);
	}
}
