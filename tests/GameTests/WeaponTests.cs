/*
 * Checks weapon hits, joint poses, body contacts, camera shake, bouncing blocks, the turret and
 * joint helpers by building scenes from prefabs or bare GameObjects and stepping frames. Armed
 * sets up GM, music and a level that has a main player and one placed fighter, then equips a
 * single-hand weapon on the main player; Round only spawns the player manager, for tests that
 * place their own players. Tagged boxes stand for contacts whose tag picks the reaction, and Shake
 * measures the camera's largest offset over a span of frames. Rotations are compared through Near,
 * so q and -q count as equal.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// Weapons, body contacts and the map's moving parts.
public class WeaponTests
{
	// A round as the spawner sets it up: the player manager, then players.
	static void Round()
	{
		Fresh();
		Spawn("PlayerManager");
	}

	/// <summary>
	/// A box collider whose object name and tag are both the given tag.
	/// </summary>
	static GameObject Tagged(string tag, Vector3 pos, float size)
	{
		var g = Box(tag, pos, size);
		g.tag = tag;
		return g;
	}

	// The main player holding a single-hand weapon from its shop view, and another fighter.
	static SHWponLogic Armed(string model, Vector3 otherAt, Vector3 weaponAt, out PlayerCtrl holder, out PlayerCtrl other)
	{
		Fresh();
		Spawn("GM");
		Spawn("MgrMusic");
		holder = Level(otherAt);
		// The placed fighter is the only player that isn't the main player.
		other = PlayerManager.Instance.PlayerList.Single(p => !p.IsMainPlayer);
		var w = Spawn(model).GetComponent<SHWponLogic>();
		// The weapon is moved to weaponAt before Equip, so a test can start it beside the other
		// fighter or away from it.
		w.transform.position = weaponAt;
		w.Equip(holder);
		return w;
	}

	/// <summary>
	/// An absolute dot product near 1 means the same rotation, whichever sign the quaternion has.
	/// </summary>
	static bool Near(Quaternion a, Quaternion b) => Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.99999f;

	[Fact]
	public void SingleHandSwingHitsAnotherPlayerBySpeed()
	{
		var w = Armed("ShopModel/Bat", new Vector3(4, 1.35f, 0), new Vector3(2, 2.5f, 0), out var holder, out var target);
		var joint = w.GetComponent<ConfigurableJoint>();
		Assert.Same(holder, w.Container);
		Assert.NotNull(w.GetComponent<ColliderDispatch>());
		// Equipping makes the main player the Container, adds ColliderDispatch, puts PointTrans at
		// (0.2, 0, -0.3) and drives the joint by slerp with spring 1.
		Assert.Equal((new Vector3(0.2f, 0f, -0.3f), RotationDriveMode.Slerp, 1f), (w.PointTrans.localPosition, joint.rotationDriveMode, joint.slerpDrive.positionSpring));
		float power = target.Balance.Power;
		// Swung at 6 m/s from x = 2 toward the fighter at x = 4, the bat lowers the fighter's
		// Power by 6 and gives it an x velocity of 6, so here the loss and the push both equal the
		// weapon's speed.
		w._wponRigid.velocity = new Vector3(6, 0, 0);
		PlayerLoop.Run(0.5f);
		Assert.Equal(power - 6f, target.Balance.Power, 3);
		Assert.Equal(6f, target.Velocity.x, 3);
		Assert.Same(holder, w.Container);
	}

	[Fact]
	public void HoldersOwnBodyAndADroppedWeaponDealNoDamage()
	{
		var w = Armed("ShopModel/Bat", new Vector3(4, 1.35f, 0), new Vector3(0, 2.5f, 0), out var holder, out var target);
		var joint = w.GetComponent<ConfigurableJoint>();
		float power = holder.Balance.Power;
		// The weapon starts just above the holder and barely moves; the holder's own power and
		// velocity must stay unchanged.
		w._wponRigid.velocity = new Vector3(0.1f, 0, 0);
		PlayerLoop.Run(0.3f);
		Assert.Same(holder, w.Container);
		Assert.Equal((power, 0f), (holder.Balance.Power, holder.Velocity.x));

		// The target is set to 40° first, so the identity afterwards shows that Drop resets it and
		// clears the Container.
		joint.targetRotation = Quaternion.Euler(0, 40, 0);
		w.Drop();
		Assert.True(w.Container == null && Near(Quaternion.identity, joint.targetRotation));
		w.transform.position = new Vector3(2, 2.5f, 0);
		// Even at 8 m/s into the fighter, the dropped bat changes nothing; this compares with the
		// holder's starting power, which the test takes to equal the fighter's.
		w._wponRigid.velocity = new Vector3(8, 0, 0);
		PlayerLoop.Run(0.5f);
		Assert.Equal((power, 0f), (target.Balance.Power, target.Velocity.x));
	}

	[Fact]
	public void FingerWeaponPushesItsHolderOutOfAnotherFighterInStateWepon()
	{
		var w = Armed("ShopModel/Hammer", new Vector3(3, 1.35f, 0), new Vector3(3, 2.5f, 0), out var holder, out _);
		// The hammer starts inside the other fighter at x = 3; in the Wepon state the holder's
		// body rises more than 0.5 within 0.5 s and OutterT turns positive.
		holder.ChangeState(PlayerCtrl.StateType.Wepon);
		float y = holder.body.transform.position.y;
		PlayerLoop.Run(0.5f);
		Assert.True(holder.body.transform.position.y > y + 0.5f && holder.OutterT > 0f);
		Assert.Equal(new Vector3(0.195f, -0.23f, 0.24f), w.PointTrans.localPosition);
	}

	[Fact]
	public void SingleHandAndFingerAttacksStrikeAndReturnToIdle()
	{
		foreach (var (model, finger) in new[] { ("ShopModel/Bat", false), ("ShopModel/Hammer", true) })
		{
			var w = Armed(model, new Vector3(4, 1.35f, 0), new Vector3(0, 2.5f, 0), out var holder, out _);
			holder.Weapon = w;
			var u = holder.AnimStates.Upper;
			// For both models, entering the attack state leaves the upper layer back in UpperIdle
			// at once, with curAtioname 4.
			u.SetCurState(finger ? u.SHWponAtk_Finger : u.SHWponAtk);
			Assert.Equal((u.UpperIdle, 4), (u.CurState, holder.stateInfo.curAtioname));
		}
	}

	[Fact]
	public void RangedWeaponPosesThroughItsJointDrives()
	{
		Round();
		// The main player is made directly here, with no level launcher.
		var holder = Player(Vector3.zero, true);
		var gun = Spawn(GameData.Weapon.Ak47);
		gun.SetActive(true);
		var logic = gun.GetComponent<RangedWponLogic>();
		var joint = logic.Joint;
		logic.Equip(holder);
		// SetTakePose drives the joint by slerp with spring 150.
		logic.SetTakePose(holder);
		Assert.Equal((RotationDriveMode.Slerp, 150f), (joint.rotationDriveMode, joint.slerpDrive.positionSpring));
		// With a 10° local yaw, SetAttackPose switches to per-axis drives (x spring 0, max force
		// 100, yz spring 0, slerp max 1) and targets 20°.
		gun.transform.localRotation = Quaternion.Euler(0, 10, 0);
		logic.SetAttackPose();
		Assert.Equal(RotationDriveMode.XYAndZ, joint.rotationDriveMode);
		Assert.Equal((0f, 100f, 0f, 1f), (joint.angularXDrive.positionSpring, joint.angularXDrive.maximumForce, joint.angularYZDrive.positionSpring, joint.slerpDrive.maximumForce));
		Assert.True(Near(Quaternion.Euler(0, 20, 0), joint.targetRotation));
		// Drop goes back to slerp with DropSpring and an identity target.
		logic.Drop();
		Assert.Equal((RotationDriveMode.Slerp, logic.DropSpring), (joint.rotationDriveMode, joint.slerpDrive.positionSpring));
		Assert.True(Near(Quaternion.identity, joint.targetRotation));
		// ActionFx(true) leaves exactly one active HitFx clone, placed at BulletPoint.
		logic.ActionFx(true);
		var fx = Object.FindObjectsOfType<Transform>().Single(t => t.name.StartsWith("HitFx(Clone)"));
		Assert.Equal((true, logic.BulletPoint.position), (fx.gameObject.activeSelf, fx.position));
	}

	[Fact]
	public void HandImpactKnocksOutAPlayerDetachesTheBallAndKillsAfterTheSpin()
	{
		Round();
		var victim = Player(new Vector3(0, 0, 0));
		var sticky = victim.gameObject.AddComponent<StickyNinjaCtrl>();
		sticky.isAttachBallToCheek = true;
		// The glove starts 6 m away, and 0.1 s there has no effect on the victim.
		var glove = Box("Glove", new Vector3(6, 1, 0), 0.4f);
		glove.AddComponent<HandImpact>();
		PlayerLoop.Run(0.1f);
		Assert.False(victim.isGameOvered);
		// Within 0.05 s of moving onto the victim: game over, the ball comes off the cheek and a
		// SpinBall appears, while the victim stays active until both are gone after 1.5 s.
		glove.transform.position = new Vector3(0, 1, 0);
		PlayerLoop.Run(0.05f);
		var ball = GameObject.Find("SpinBall");
		Assert.True(victim.isGameOvered && !sticky.isAttachBallToCheek && ball && victim.gameObject.activeSelf);
		PlayerLoop.Run(1.5f);
		Assert.False(victim.gameObject.activeSelf || ball);
	}

	static Transform MainCamera(PlayerCtrl p)
	{
		// A main camera 10 m up and 10 m back, assigned as the player's follower.
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 10, -10);
		p.CamFollower = cam.AddComponent<CameraFollow>();
		return cam.transform;
	}

	/// <summary>
	/// Largest distance the camera moves from where it stood at the call, over 1/60 s frames for
	/// the given seconds; 0 means no shake.
	/// </summary>
	static float Shake(Transform cam, float seconds)
	{
		var rest = cam.position;
		float max = 0f;
		for (float t = 0f; t < seconds; t += Frame)
		{
			PlayerLoop.RunFrame(Frame);
			max = Math.Max(max, (cam.position - rest).magnitude);
		}
		return max;
	}

	[Fact]
	public void FeetShakeTheCameraByTheTagLevelAtMostEverySixTenths()
	{
		Round();
		var p = Player(Vector3.zero, true);
		var cam = MainCamera(p);
		PlayerLoop.Run(0.1f);
		// Boxes are placed at the player's feet; a Finish tag gives no shake, and a Player tag
		// shakes by more than 0 and at most 0.1.
		Tagged("Finish", new Vector3(0, 0, 0), 0.2f);
		Assert.Equal(0f, Shake(cam, 0.1f));
		Tagged("Player", new Vector3(0.1f, 0, 0), 0.2f);
		float s = Shake(cam, 1.05f);
		Assert.True(s > 0f && s <= 0.1f);
		Assert.Equal(0f, Shake(cam, 0.2f));
		// Untagged gives no shake, and neither does the next Player box over 0.6 s.
		Tagged("Untagged", new Vector3(-0.1f, 0, 0), 0.2f);
		Assert.Equal(0f, Shake(cam, 0.1f));
		Tagged("Player", new Vector3(0, 0, 0.1f), 0.2f);
		Assert.Equal(0f, Shake(cam, 0.6f));
		// TurretHead shakes harder than Player, above 0.1 and at most 0.3.
		Tagged("TurretHead", new Vector3(0, 0, -0.1f), 0.2f);
		s = Shake(cam, 0.5f);
		Assert.True(s > 0.1f && s <= 0.3f);
	}

	[Fact]
	public void HandShakesOnFastBodiesHeadOnContactOnlyForTheMainPlayer()
	{
		Round();
		var p = Player(Vector3.zero, true);
		var cam = MainCamera(p);
		var hand = p.transform.Find("Arm_R/Hand_R").position;
		// A Player-tagged body at the right hand moving 5 m/s gives no shake; one moving 20 m/s
		// does.
		var slow = Tagged("Player", hand, 0.2f).AddComponent<Rigidbody>();
		slow.isKinematic = true;
		slow.velocity = new Vector3(5, 0, 0);
		Assert.Equal(0f, Shake(cam, 0.2f));
		var fast = Tagged("Player", hand, 0.2f).AddComponent<Rigidbody>();
		fast.isKinematic = true;
		fast.velocity = new Vector3(20, 0, 0);
		Assert.True(Shake(cam, 1.05f) > 0f);
		// A BeCatcher box at the head shakes the camera, and the 0.2 s that follow are still.
		Tagged("BeCatcher", p.transform.Find("Head").position, 0.1f);
		Assert.True(Shake(cam, 1.05f) > 0f);
		Assert.Equal(0f, Shake(cam, 0.2f));
		// With no main player set, a TurretHead contact at the head gives no shake.
		PlayerManager.Instance.mainPlayer = null;
		Tagged("TurretHead", p.transform.Find("Head").position, 0.1f);
		Assert.Equal(0f, Shake(cam, 0.7f));
		PlayerManager.Instance.mainPlayer = p;
		// With the main player restored but the camera 50 m further back, a head contact gives no
		// shake.
		cam.position = new Vector3(0, 10, -60);
		Tagged("BeCatcher", p.transform.Find("Head").position, 0.1f);
		Assert.Equal(0f, Shake(cam, 0.5f));
	}

	[Fact]
	public void BlockManagerPopsAnyBlockRescansAndLaunchesTheMainPlayer()
	{
		Round();
		// The main player stands at x = 30, far from both blocks, yet on the first frame it gets
		// an upward velocity equal to the manager's force of 7, which every block also takes.
		var astar = Grid(11);
		var p = Player(new Vector3(30, 0, 0), true);
		var root = new GameObject("Blocks");
		var blocks = Enumerable.Range(0, 2).Select(i =>
		{
			var b = Box("Block", new Vector3(i * 3, 0, 0), 1f);
			b.GetComponent<BoxCollider>().isTrigger = true;
			b.transform.SetParent(root.transform, false);
			return b.AddComponent<ElasticBlock>();
		}).ToArray();
		root.AddComponent<BlockManager>().force = 7f;
		astar.Scan();
		PlayerLoop.RunFrame(Frame);
		Assert.All(blocks, b => Assert.Equal(7f, b.force));
		Assert.Equal(7f, p.Velocity.y, 3);
		// One block pops to local y = 1, and after the rescan the nearest grid node to it sits at
		// 1.5; it falls back to 0 within 0.6 s.
		var up = blocks.Single(b => b.transform.localPosition.y == 1f);
		Assert.Equal(1.5f, astar.GetNearest(up.transform.position).position.y, 3);
		PlayerLoop.Run(0.6f);
		Assert.Equal(0f, up.transform.localPosition.y);
		var picked = new bool[2];
		// Over 40 s of frames, each block is seen raised at least once.
		for (int f = 0; f < 60 * 40; f++, PlayerLoop.RunFrame(Frame))
			for (int i = 0; i < 2; i++) picked[i] |= blocks[i].transform.localPosition.y > 0f;
		Assert.True(picked[0] && picked[1]);
	}

	// A turret placed in the level, its muzzle 2 m in front (the side it turns toward the player), and its bullet.
	static GunInScene Turret(Vector3 at, out GameObject bullet)
	{
		// The bullet template waits 50 m below the scene with gravity off; the muzzle sits 2 m
		// along the gun's -x.
		bullet = new GameObject("Bullet");
		bullet.transform.position = new Vector3(0, -50, 0);
		bullet.AddComponent<Animator>();
		bullet.AddComponent<Rigidbody>().useGravity = false;
		bullet.AddComponent<Collider2D>();
		bullet.AddComponent<GunBullet>();
		var gun = new GameObject("Gun");
		gun.transform.position = at;
		var muzzle = new GameObject("Muzzle").transform;
		muzzle.SetParent(gun.transform, false);
		muzzle.localPosition = new Vector3(-2, 0, 0);
		var t = gun.AddComponent<GunInScene>();
		(t.bulletPosition, t.bullet, t.rotateSpeed, t.cdMin, t.cdMax) = (muzzle, bullet, 3f, 0f, 1f);
		return t;
	}

	[Fact]
	public void TurretTurnsFasterAsItChargesThenFiresAtThePlayerAndReloads()
	{
		Fresh();
		Spawn("GM");
		var player = Level();
		var gun = Turret(new Vector3(3, 4.35f, 0), out var template);
		PlayerLoop.RunFrame(Frame);
		// After one frame the gun holds 3 bullet children between x = 2 and 3, plus one charged,
		// unparented bullet at the muzzle (1, 4.35, 0) with its collider off.
		Assert.Equal(3, gun.GetComponentsInChildren<GunBullet>().Length);
		Assert.All(gun.GetComponentsInChildren<GunBullet>(), b => Assert.InRange(b.transform.position.x, 2f, 3f));
		var charged = Object.FindObjectsOfType<GunBullet>().Single(b => b.transform.parent == null && b.gameObject != template);
		Assert.Equal(new Vector3(1, 4.35f, 0), charged.transform.position);
		Assert.False(charged.GetComponent<Collider2D>().enabled);
		// The turn over 0.1 s after a 0.2 s wait must exceed twice the turn over the first 0.1 s.
		Vector3 r0 = gun.transform.right;
		PlayerLoop.Run(0.1f);
		float early = Vector3.Angle(r0, gun.transform.right);
		PlayerLoop.Run(0.2f);
		Vector3 r1 = gun.transform.right;
		PlayerLoop.Run(0.1f);
		Assert.True(Vector3.Angle(r1, gun.transform.right) > early * 2f);
		// The collider turning on marks the shot; the bullet then closes on the player by more
		// than 0.2 m in 0.05 s.
		RunUntil(() => charged.GetComponent<Collider2D>().enabled);
		float d = Vector3.Distance(charged.transform.position, player.Position);
		PlayerLoop.Run(0.05f);
		Assert.True(Vector3.Distance(charged.transform.position, player.Position) < d - 0.2f);
		Assert.Equal(1f, charged.GetComponent<Animator>().speed);
		// Half a second later it flies along its right axis at 5 m/s, and the gun holds 3 bullets
		// again out of 6 in the scene.
		PlayerLoop.Run(0.5f);
		Vector3 v = charged.GetComponent<Rigidbody>().velocity;
		Assert.True(Vector3.Angle(v, charged.transform.right) < 1f);
		Assert.Equal(5f, v.magnitude, 3);
		Assert.Equal((3, 6), (gun.GetComponentsInChildren<GunBullet>().Length, Object.FindObjectsOfType<GunBullet>().Length));
	}

	[Fact]
	public void LibraryCallsDistanceAndJointTargetRotation()
	{
		Fresh();
		// Squared XZ distance with y ignored: (4-1)^2 + (6-2)^2 = 9 + 16 = 25.
		Assert.Equal(25f, FightTool.GetDisSqrXZ(new Vector3(1, 5, 2), new Vector3(4, -3, 6)));
		var joint = new GameObject("Joint").AddComponent<ConfigurableJoint>();
		// With axis z and secondary axis x, a 30° turn about the axis reads as -30° about x in the
		// target, and a 20° turn about the secondary axis adds 20° about y.
		joint.axis = new Vector3(0, 0, 1);
		joint.secondaryAxis = new Vector3(1, 0, 0);
		joint.SetTargetRotationLocal(Quaternion.AngleAxis(30, joint.axis), Quaternion.identity);
		Assert.True(Near(Quaternion.AngleAxis(-30, Vector3.right), joint.targetRotation));
		joint.SetTargetRotation(Quaternion.AngleAxis(30, joint.axis), Quaternion.AngleAxis(20, joint.secondaryAxis));
		Assert.True(Near(Quaternion.AngleAxis(20, Vector3.up) * Quaternion.AngleAxis(-30, Vector3.right), joint.targetRotation));
	}
}
