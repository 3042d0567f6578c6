/*
 * Tests of the fighter's PlayerCtrl. Round places the players, spawns the manager objects and runs
 * one frame. Each test then sets fields, states or input directly and advances the game with
 * PlayerLoop. The tests read positions, animator values, tags, shown boxes and the current state
 * objects. Layered, Weapon, Upper and Shown are small helpers for building and reading these.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// The fighter: PlayerCtrl, its state machines, combat, catching, landing, movement.
public class FighterTests
{
	// A round as the boot scene and the spawner set it up: the first player is the main one, the others are bots.
	static PlayerCtrl[] Round(params Vector3[] at)
	{
		Fresh();
		Spawn("PlayerManager");
		Spawn("MgrMusic");
		// Only the first position gets true, for the main player. The others are tagged Untagged,
		// which the catching test reads back from the bots it did not grab.
		PlayerCtrl[] players = at.Select((p, i) => Player(p, i == 0)).ToArray();
		foreach (PlayerCtrl bot in players.Skip(1)) bot.tag = "Untagged";
		// In one frame the stub PlayerLoop runs Start on every enabled component and then one
		// Update, so every player begins the test already ticked once.
		PlayerLoop.RunFrame(Frame);
		return players;
	}

	static GameObject Layered(string layer, Vector3 pos, Vector3 size)
	{
		GameObject g = Box(layer, pos, size);
		g.layer = LayerMask.NameToLayer(layer);
		return g;
	}

	static T Weapon<T>(string name) where T : WponLogicBase
	{
		GameObject g = new GameObject(name);
		Rigidbody body = g.AddComponent<Rigidbody>();
		body.useGravity = false;
		T w = g.AddComponent<T>();
		// The logic's _wponRigid is wired to the new body by hand.
		w._wponRigid = body;
		return w;
	}

	static UpperStateMachine Upper(PlayerCtrl p) => p.AnimStates.Upper;

	static bool Shown(Transform box) => box.gameObject.activeSelf;

	[Fact]
	public void AwakeBuildsTheComponentsAndMachinesAndTicksThem()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		var u = Upper(p);
		Assert.All(new object[] { p.Joints, p.Balance, p.Pointer, p.PNJMove }, Assert.NotNull);
		// No ground box exists yet, so the player is not on ground.
		Assert.False(p.IsOnGround());
		Assert.Same(u.UpperIdle, u.CurState);
		Assert.Same(p.AnimStates.Lower.LowerIdle, p.AnimStates.Lower.CurState);
	}

	[Fact]
	public void HeadAtkWalksToTheTargetOnEitherSideBacksOffAndEndsWhenItDies()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(-10, 0, 0));
		PlayerCtrl p = ps[0], target = ps[1];
		Grid(40);
		// The target starts 10 units to the left. Entering HeadAtk must set animator speed 6 and
		// show the trail.
		p._target = target;
		p._nextAtkName = "Atk_Punch";
		Upper(p).SetCurState(Upper(p).HeadAtk);
		Assert.Equal((6f, true), (p.Animal.speed, p._trail.activeSelf));
		// The target first stays put, then jumps 5 left to x -15, then 15 right to x 0. After each
		// 60-frame second, the attacker must be 2 to 3.6 from it.
		foreach (Vector3 move in new[] { Vector3.zero, 5f * Vector3.left, 15f * Vector3.right })
		{
			target.transform.position += move;
			PlayerLoop.Run(1f);
			Assert.InRange(Vector3.Distance(p.transform.position, target.transform.position), 2f, 3.6f);
		}
		// Placed 1 unit away on either side, the target is too close. After 12 frames the attacker
		// must have backed off to 2.5 to 3.6.
		foreach (Vector3 side in new[] { Vector3.left, Vector3.right })
		{
			target.transform.position = p.transform.position + side;
			PlayerLoop.Run(0.2f);
			Assert.InRange(Vector3.Distance(p.transform.position, target.transform.position), 2.5f, 3.6f);
		}

		// After the target is over, 6 frames let the state end. The next 12 frames must leave the
		// position exactly the same, with the attack name, trail and animator speed reset.
		target.isGameOvered = true;
		PlayerLoop.Run(0.1f);
		Vector3 stopped = p.transform.position;
		PlayerLoop.Run(0.2f);
		Assert.Equal((stopped, null, false, 1f), (p.transform.position, p._nextAtkName, p._trail.activeSelf, p.Animal.speed));
	}

	[Fact]
	public void AutoJumpKickFliesAtTheTargetAndTheTurnedKickerStillChasesItWithAHeadAttack()
	{
		// The kicker starts 6 units to the right of its target.
		PlayerCtrl[] ps = Round(new Vector3(10, 0, 0), new Vector3(4, 0, 0));
		PlayerCtrl p = ps[0], target = ps[1];
		var u = Upper(p);
		Grid(30);
		p._autoOff = true;
		p._target = target;
		u.SetCurState(u.KickAtk);
		// After 6 frames of the kick, the kicker must be at x 5 to 8 and face -x, with right.x
		// below -0.9.
		PlayerLoop.Run(0.1f);
		Assert.InRange(p.transform.position.x, 5f, 8f);
		Assert.True(p.transform.right.x < -0.9f);

		// The target jumps to x -4, past the kicker. Within a second the turned kicker must still
		// reach 2 to 3.6 from it.
		target.transform.position = new Vector3(-4, 0, 0);
		p._nextAtkName = "Atk_Punch";
		u.SetCurState(u.HeadAtk);
		PlayerLoop.Run(1f);
		Assert.InRange(Vector3.Distance(p.transform.position, target.transform.position), 2f, 3.6f);
	}

	[Fact]
	public void HeavyPunchesAlternateArmsShowTheBoxEachTimeAndGoToHeadAtkForAHeadAttack()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		var u = Upper(p);
		string arms = "";
		int boxes = 0;
		// 180 frames with a heavy punch asked for every 15 frames give 12 punches, at frames 0,
		// 15, ... 165. The arm enabled just after each one is appended, and each hidden-to-shown
		// change of the box is counted.
		for (int frame = 0; frame < 180; frame++)
		{
			// Read before the call, so a box shown by SetToHeavyPunch itself still counts.
			bool shown = Shown(p._HeavyPunchBox);
			if (frame % 15 == 0) p.SetToHeavyPunch();
			PlayerLoop.RunFrame(Frame);
			if (frame % 15 == 0) arms += p._rightArm.enabled ? "R" : p._leftArm.enabled ? "L" : "-";
			if (Shown(p._HeavyPunchBox) && !shown) boxes++;
		}
		Assert.Equal(("RLRLRLRLRLRL", 12), (arms, boxes));
		u.SetCurState(u.UpperIdle);
		Assert.Equal((1f, 1f, false), (p.Animal.GetFloat("State"), p.Animal.speed, Shown(p._HeavyPunchBox)));

		// With Atk_Head set, entering HeavyPunch must switch straight on to HeadAtk, with State at
		// 1.
		p._atkName = "Atk_Head";
		u.SetCurState(u.HeavyPunch);
		Assert.Equal((u.HeadAtk, 1f), (u.CurState, p.Animal.GetFloat("State")));
	}

	[Fact]
	public void JumpKickChainsToTheQueuedAttackEndsOnItsTimerAndStopsWhenTheTargetDies()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(1, 0, 0));
		PlayerCtrl p = ps[0], other = ps[1];
		var u = Upper(p);
		Grid(30);
		// Only _lookTarget is set here, so this first kick is left to end on its timer.
		p._lookTarget = other;
		u.SetCurState(u.KickAtk);
		Assert.Equal((true, 6f), (Shown(p._JumpKickBox), p.Animal.GetFloat("State")));
		// 1.1 s is 66 frames. By then the box must be hidden and the recovery set to 0.5.
		PlayerLoop.Run(1.1f);
		Assert.Equal((false, 0.5f), (Shown(p._JumpKickBox), p._jumpKickRecovery));

		p._nextAtkName = "Atk_HeavyPunch1";
		u.SetCurState(u.KickAtk);
		PlayerLoop.RunFrame(Frame);
		// The other fighter's animator State is forced to 14 after one frame. 3 more frames (0.05
		// s) must bring the queued heavy punch.
		other.Animal.SetFloat("State", 14f);
		PlayerLoop.Run(0.05f);
		Assert.Same(u.HeavyPunch, u.CurState);

		p._nextAtkName = "Atk_Head";
		u.SetCurState(u.KickAtk);
		PlayerLoop.Run(0.05f);
		Assert.Same(u.HeadAtk, u.CurState);

		// With no queued attack but a _target, the kick must hold through 6 frames and then end
		// within one frame once the target is over.
		p._nextAtkName = null;
		p._target = other;
		u.SetCurState(u.KickAtk);
		PlayerLoop.Run(0.1f);
		Assert.Same(u.KickAtk, u.CurState);
		other.isGameOvered = true;
		PlayerLoop.RunFrame(Frame);
		Assert.Same(u.UpperIdle, u.CurState);
		Assert.False(Shown(p._JumpKickBox));
	}

	[Fact]
	public void CatchingGrabsTheBotInReachFallsBackWhenItBreaksFreeOrNobodyIsInReach()
	{
		// near is 0.6 away, far is 5 away, and behind is 0.9 away on the other side. Only near is
		// to be grabbed.
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(0.6f, 0, 0), new Vector3(5, 0, 0), new Vector3(-0.9f, 0, 0));
		PlayerCtrl p = ps[0], near = ps[1], far = ps[2], behind = ps[3];
		far.ChangePlayerState(PlayerState.BeCatchingState);
		behind.ChangePlayerState(PlayerState.BeCatchingState);
		p.ChangePlayerState(PlayerState.CatchingState);
		// Neither far nor behind is in reach, so the catch falls back to LandState and both keep
		// their Untagged tag.
		Assert.Equal((PlayerState.LandState, "Untagged", "Untagged"), (p.PlayerState, far.tag, behind.tag));

		near.ChangePlayerState(PlayerState.BeCatchingState);
		p.ChangePlayerState(PlayerState.CatchingState);
		// A grabbed bot is retagged BeCatcher, and the catch must still hold after 12 frames.
		Assert.Equal("BeCatcher", near.tag);
		PlayerLoop.Run(0.2f);
		Assert.Equal(PlayerState.CatchingState, p.PlayerState);

		// When the bot breaks free, one frame must put both fighters in LandState and leave the
		// catcher with no state object.
		near.ChangePlayerState(PlayerState.BalanceState);
		PlayerLoop.RunFrame(Frame);
		Assert.Equal((PlayerState.LandState, PlayerState.LandState, null), (p.PlayerState, near.PlayerState, p.CurPlayerState));

		near.ChangePlayerState(PlayerState.BeCatchingState);
		p.ChangePlayerState(PlayerState.CatchingState);
		((CatchingState)p.CurPlayerState).PutDown();
		Assert.Equal(PlayerState.LandState, p.PlayerState);
	}

	[Fact]
	public void JumpKickStateRagdollsJoinsTheTurretAndStandsAgain()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		// The turret carries the TurretHead tag, and the joint is expected at its exact position.
		GameObject turret = new GameObject("Turret") { tag = "TurretHead" };
		turret.transform.position = new Vector3(0, 3, 0);
		Transform hips = p.transform.Find("skeleton/model_02_0_skeleton:Hips");
		p.ChangePlayerState(PlayerState.JumpKick);
		Assert.NotNull(p.GetComponent<Ragdoll>());
		// 0.15 s is 9 frames. By then the animator must be off, with a CharacterJoint on the
		// turret's position tied to the hips' Rigidbody.
		PlayerLoop.Run(0.15f);
		Assert.False(p.Animal.enabled);
		CharacterJoint joint = Object.FindObjectOfType<CharacterJoint>();
		Assert.Same(hips.GetComponent<Rigidbody>(), joint.connectedBody);
		Assert.Equal((turret.transform.position, PlayerState.JumpKick), (joint.transform.position, p.PlayerState));
		// 84 more frames must reach Stand with no state object. The animator must be back on only
		// after another 36.
		PlayerLoop.Run(1.4f);
		Assert.Equal((PlayerState.Stand, null), (p.PlayerState, p.CurPlayerState));
		PlayerLoop.Run(0.6f);
		Assert.True(p.Animal.enabled);
	}

	[Fact]
	public void LandCheckBouncesOffNearGroundAndResumePowerDecaysToStanding()
	{
		// The player is at y 0.2. The ground box, 1 high around y -0.5, has its top at y 0.
		PlayerCtrl p = Round(new Vector3(0, 0.2f, 0))[0];
		Layered("Ground", new Vector3(0, -0.5f, 0), new Vector3(10, 1, 10));
		p.ChangePlayerState(PlayerState.LieDown);
		LandState land = (LandState)p.CurPlayerState;
		// A small downward speed. LandCheck must find the ground and bounce the player up to 0.3,
		// compared to 3 decimal places.
		p.Velocity = new Vector3(0, -0.01f, 0);
		Assert.True(land.LandCheck());
		Assert.Equal(0.3f, p.Velocity.y, 3);
		float last = p.Velocity.y;
		// ResumePower is called once per frame, at most 600 times, and the upward speed may only
		// fall. The loop ends once the player leaves LieDown, which must be for Standing.
		for (int i = 0; i < 600 && p.PlayerState == PlayerState.LieDown; i++)
		{
			land.ResumePower();
			Assert.True(p.Velocity.y <= last);
			last = p.Velocity.y;
			PlayerLoop.RunFrame(Frame);
		}
		Assert.Equal(PlayerState.Standing, p.PlayerState);

		// At y 1, a full unit above the ground top, LandCheck must find nothing.
		p.transform.position = new Vector3(0, 1f, 0);
		p.ChangePlayerState(PlayerState.LieDown);
		Assert.False(((LandState)p.CurPlayerState).LandCheck());
	}

	[Fact]
	public void WeaponIdleStatesSetTheFightTypeAndHideTheBagForTheirWeapon()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		var u = Upper(p);
		GameObject bag = p.animCtrl.sitCtrl.equipBag;
		p.Weapon = Weapon<SHWponLogic>("Sword");
		u.SetCurState(u.SHWponIdle);
		Assert.Equal((1, false), (p.Animal.GetInteger("FightSHType"), bag.activeSelf));
		u.SetCurState(u.UpperIdle);
		Assert.Equal(0, p.Animal.GetInteger("FightSHType"));
		// The bag is shown again by hand, so the next check sees only what the state just entered
		// did.
		bag.SetActive(true);
		u.SetCurState(u.SHWponIdle_Finger);
		Assert.Equal((1, false), (p.Animal.GetInteger("FightSHType"), bag.activeSelf));
		u.SetCurState(u.UpperIdle);
		bag.SetActive(true);

		// With a sword held, ranged idle must leave the bag shown. With a gun, sword idle must
		// leave it, ranged idle must hide it, and UpperIdle must show it again.
		u.SetCurState(u.RangedWponIdle);
		Assert.True(bag.activeSelf);
		p.Weapon = Weapon<RangedWponLogic>("Gun");
		u.SetCurState(u.SHWponIdle);
		Assert.True(bag.activeSelf);
		u.SetCurState(u.RangedWponIdle);
		Assert.False(bag.activeSelf);
		u.SetCurState(u.UpperIdle);
		Assert.True(bag.activeSelf);
	}

	[Fact]
	public void RangedAttackStartUsesAFreeSkillAndCountsTheShot()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		var u = Upper(p);
		RangedWponLogic gun = Weapon<RangedWponLogic>("Gun");
		p.Weapon = gun;
		// One free skill, skill index 3, and the first shot sound muted, so a volume of 1
		// afterwards shows the attack set it.
		p.myEntity.FreeSkillCount = 1;
		p.myEntity.isWpAtkStateHide = true;
		p.MyStateMgr.SkillManager.CurUsingSkillIndex = 3;
		AudioSource shot = MgrMusic.Instance.GetComponents<AudioSource>()[0];
		shot.volume = 0f;
		u.SetCurState(u.RangedWponAtk);
		// The free skill must be spent, curAtioname must become 4 and the static skill index must
		// take 3.
		Assert.Equal((0, 4, 3, 1f), (p.myEntity.FreeSkillCount, p.stateInfo.curAtioname, RangedSkillDynamicParam.currentUsingSkillIndex, shot.volume));
		u.SetCurState(u.UpperIdle);
		shot.volume = 0f;
		u.SetCurState(u.RangedWponAtk);
		// With no free skill left, the count stays 0 and the gun's CombatValue must be -0.01, to 5
		// places.
		Assert.Equal(-0.01f, gun.CombatValue, 5);
		Assert.Equal((0, 1f), (p.myEntity.FreeSkillCount, shot.volume));

		// With NeedOpenAutoSuperE set, the attack must start E instead: isStartE true, CurState
		// 204, and curAtioname left at 0.
		p.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE = true;
		p.stateInfo.curAtioname = 0;
		u.SetCurState(u.RangedWponAtk);
		Assert.Equal((true, 204, 0), (p.myEntity.logic.isStartE, p.myEntity.CurState, p.stateInfo.curAtioname));
	}

	[Fact]
	public void TheStickMovesTheSpawnedPlayerOnlyOnTheGroundAndEndingTheDragOrLiftingAnAutoFingerStopsIt()
	{
		Fresh();
		Spawn("GM");
		PlayerCtrl p = Level();
		// Before any ground exists, the stick must leave the velocity exactly zero.
		Joystick.Move(new Vector2(0, 1));
		Assert.Equal(Vector3.zero, p.Velocity);

		// A 20 by 20 ground whose top is level with the player's position.
		Layered("Ground", p.transform.position + 0.5f * Vector3.down, new Vector3(20, 1, 20));
		// A bot far off at (-8, 1.35, -8) lets the test check that the stick does not steer it.
		var bot = Spawn("AIFighter").GetComponent<PlayerCtrl>();
		bot.transform.position = new Vector3(-8, 1.35f, -8);
		PlayerLoop.RunFrame(Frame);
		Joystick.Move(new Vector2(0, 1));
		// 30 frames of forward stick must carry the player 2 to 3 units along z.
		PlayerLoop.Run(0.5f);
		Assert.InRange(p.transform.position.z, 2f, 3f);
		Assert.NotEqual(Vector3.forward, bot.CurMoveDirection);
		// After EndDrag, 12 frames must leave the position exactly the same.
		Joystick.EndDrag();
		Vector3 at = p.transform.position;
		PlayerLoop.Run(0.2f);
		Assert.Equal(at, p.transform.position);

		// Once the player is marked AI and Lift is called, the stick must not move it, and
		// IsStopMove must be set.
		p.IsAI = true;
		Joystick.Move(new Vector2(1, 0));
		Joystick.Lift();
		PlayerLoop.Run(0.2f);
		Assert.Equal((at, true), (p.transform.position, p.PNJMove.IsStopMove));

		// After Destroy and one frame, the stick must no longer set the removed player's move
		// direction.
		Object.Destroy(p.gameObject);
		PlayerLoop.RunFrame(Frame);
		Joystick.Move(new Vector2(-1, 0));
		Assert.NotEqual(Vector3.left, p.CurMoveDirection);
	}

	[Fact]
	public void OneMotionMovePushesTheBodyAlongTheCameraRelativeAxes()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		Rigidbody body = p.body.GetComponent<Rigidbody>();
		OneMotionMove motion = new OneMotionMove { playerCtrl = p };
		// The statics of GameCtrl.Process and InputManager set here outlive the test, so they are
		// put back at its end.
		GameCtrl.Process.changeToQUI = false;
		GameCtrl.Process.camCtrl.rotY2 = 90f;
		InputManager.xAxis = 0f;
		InputManager.yAxis = 1f;
		motion.CheckTrigger();
		motion.DoMotion();
		// Forward stick at camera yaw 90 must push along +x: the move speed times 1.5, over the
		// body's mass, within 0.001.
		Vector3 push = p.PNJMove.currentMoveSpeed * 1.5f * new Vector3(1, 0, 0) / body.mass;
		Assert.True(Vector3.Distance(push, body.velocity) < 0.001f);

		// With changeToQUI true and both move axes zero, neither the move nor the rotation may
		// give the body any velocity.
		GameCtrl.Process.changeToQUI = true;
		InputManager.moveX = 0f;
		InputManager.moveY = 0f;
		body.velocity = Vector3.zero;
		motion.CheckTrigger();
		motion.DoMotion();
		new OneMotionRotation { playerCtrl = p }.CheckTrigger();
		Assert.Equal(Vector3.zero, body.velocity);
		GameCtrl.Process.changeToQUI = false;
		GameCtrl.Process.camCtrl.rotY2 = 0f;
		InputManager.yAxis = 0f;
	}

	[Fact]
	public void StateCheckAnswersWaterAndGroundFromThePlayer()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		Assert.False(p.IsOnGround() || PlayerStateCheck.IsOnWater(p) || PlayerStateCheck.IsInWater(p));
		// A 4 by 4 ground with its top at y 0 under the player.
		Layered("Ground", new Vector3(0, -0.5f, 0), new Vector3(4, 1, 4));
		Assert.True(PlayerStateCheck.IsOnGround(p));
		// Water at x 20 with its top at y 0.3. A player moved there must be on water but not on
		// ground or in water. Raising the water so its top is at 0.8 must put the player in it.
		GameObject water = Layered("Water", new Vector3(20, -0.2f, 0), new Vector3(4, 1, 4));
		p.transform.position = new Vector3(20, 0, 0);
		Assert.Equal((true, false, false), (PlayerStateCheck.IsOnWater(p), PlayerStateCheck.IsOnGround(p), PlayerStateCheck.IsInWater(p)));
		water.transform.position = new Vector3(20, 0.3f, 0);
		Assert.True(PlayerStateCheck.IsInWater(p));
	}

	[Fact]
	public void ChangingToAStateWithNoClassLeavesThePlayerInNoSpecialState()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		p.ChangePlayerState(PlayerState.BalanceState);
		Assert.IsType<BalanceState>(p.CurPlayerState);
		// Standing has no state class, so PlayerState changes while CurPlayerState becomes null.
		// After 6 frames, Throw must get its ThrowState.
		p.ChangePlayerState(PlayerState.Standing);
		Assert.Equal(PlayerState.Standing, p.PlayerState);
		Assert.Null(p.CurPlayerState);
		PlayerLoop.Run(0.1f);
		p.ChangePlayerState(PlayerState.Throw);
		Assert.IsType<ThrowState>(p.CurPlayerState);
	}
}
