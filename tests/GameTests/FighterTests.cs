using System.Linq;
using System.Reflection;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The fighter (issue 4): PlayerCtrl, its state machines, combat, catching, landing, movement.
public class FighterTests
{
	const float Frame = 1f / 60f;

	static GameObject Spawn(string key) => Object.Instantiate(Resources.Load<GameObject>(key));

	// A round as the boot scene and the spawner set it up: the first player is the main one, the others are bots.
	static PlayerCtrl[] Round(params Vector3[] at)
	{
		PlayerLoop.Reset();
		Spawn("PlayerManager");
		Spawn("MgrMusic");
		PlayerCtrl[] players = at.Select(p =>
		{
			PlayerCtrl c = Spawn("Player").GetComponent<PlayerCtrl>();
			c.transform.position = p;
			PlayerManager.Instance.PlayerList.Add(c);
			return c;
		}).ToArray();
		PlayerManager.Instance.mainPlayer = players[0];
		foreach (PlayerCtrl bot in players.Skip(1)) bot.tag = "Untagged";
		PlayerLoop.RunFrame(Frame);
		return players;
	}

	static GameObject Block(string layer, Vector3 pos, Vector3 size)
	{
		GameObject g = new GameObject(layer) { layer = LayerMask.NameToLayer(layer) };
		g.transform.position = pos;
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}

	static void Grid()
	{
		AstarPath astar = new GameObject("Astar").AddComponent<AstarPath>();
		astar.data.gridGraph.width = astar.data.gridGraph.depth = 30;
	}

	static T Weapon<T>(string name) where T : WponLogicBase
	{
		GameObject g = new GameObject(name);
		Rigidbody body = g.AddComponent<Rigidbody>();
		body.useGravity = false;
		T w = g.AddComponent<T>();
		w._wponRigid = body;
		return w;
	}

	static UpperStateMachine Upper(PlayerCtrl p) => p.AnimStates.Upper;

	static bool Shown(Transform box) => box.gameObject.activeSelf;

	[Fact]
	public void AwakeBuildsTheComponentsAndMachinesAndTicksThem()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		Assert.NotNull(p.Joints);
		Assert.NotNull(p.Balance);
		Assert.NotNull(p.Pointer);
		Assert.NotNull(p.PNJMove);
		Assert.Same(Upper(p).UpperIdle, Upper(p).CurState);
		Assert.Same(p.AnimStates.Lower.LowerIdle, p.AnimStates.Lower.CurState);
		Assert.Equal("State_HeavyPunch", Upper(p).HeavyPunch.Name);

		Upper(p).SetCurState(Upper(p).HeavyPunch);
		Assert.Equal(5f, p.Animal.GetFloat("State"));
		Assert.Equal(2f, p.Animal.speed);
		PlayerLoop.Run(0.1f);
		Assert.True(Shown(p._HeavyPunchBox));
		Upper(p).SetCurState(Upper(p).UpperIdle);
		Assert.Equal(1f, p.Animal.GetFloat("State"));
		Assert.Equal(1f, p.Animal.speed);
		Assert.False(Shown(p._HeavyPunchBox));
	}

	[Fact]
	public void HeadAtkWalksToTheTargetBacksOffAndEndsWhenItDies()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(10, 0, 0));
		PlayerCtrl p = ps[0], target = ps[1];
		Grid();
		p._target = target;
		p._nextAtkName = "Atk_Punch";
		Upper(p).SetCurState(Upper(p).HeadAtk);
		Assert.Equal(6f, p.Animal.speed);
		Assert.True(p._trail.activeSelf);
		PlayerLoop.Run(1f);
		float d = Vector3.Distance(p.transform.position, target.transform.position);
		Assert.InRange(d, 2f, 3.6f);

		target.isGameOvered = true;
		PlayerLoop.Run(0.1f);
		Vector3 stopped = p.transform.position;
		PlayerLoop.Run(0.2f);
		Assert.Equal(stopped, p.transform.position);
		Assert.Null(p._nextAtkName);
		Assert.False(p._trail.activeSelf);
		Assert.Equal(1f, p.Animal.speed);
	}

	[Fact]
	public void HeavyPunchAlternatesArmsShowsTheBoxAndGoesToHeadAtkForAHeadAttack()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		Upper(p).SetCurState(Upper(p).HeavyPunch);
		PlayerLoop.RunFrame(Frame);
		Assert.True(p._rightArm.enabled);
		Assert.False(p._leftArm.enabled);
		Assert.False(Shown(p._HeavyPunchBox));
		PlayerLoop.Run(0.06f);
		Assert.True(Shown(p._HeavyPunchBox));
		PlayerLoop.Run(0.1f);
		Assert.False(Shown(p._HeavyPunchBox));
		Assert.False(p._rightArm.enabled);

		Upper(p).SetCurState(Upper(p).HeavyPunch);
		PlayerLoop.RunFrame(Frame);
		Assert.True(p._leftArm.enabled);

		p._atkName = "Atk_Head";
		Upper(p).SetCurState(Upper(p).HeavyPunch);
		Assert.Same(Upper(p).HeadAtk, Upper(p).CurState);
		Assert.Equal(1f, p.Animal.GetFloat("State"));
		PlayerLoop.Run(1.2f);
		Assert.False(p._trail.activeSelf);
	}

	[Fact]
	public void JumpKickChainsToTheQueuedAttackOrEndsOnItsTimer()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(1, 0, 0));
		PlayerCtrl p = ps[0], other = ps[1];
		Grid();
		p._lookTarget = other;
		Upper(p).SetCurState(Upper(p).KickAtk);
		Assert.True(Shown(p._JumpKickBox));
		Assert.Equal(6f, p.Animal.GetFloat("State"));
		PlayerLoop.Run(1.1f);
		Assert.False(Shown(p._JumpKickBox));
		Assert.Equal(0.5f, p._jumpKickRecovery);

		p._nextAtkName = "Atk_HeavyPunch1";
		Upper(p).SetCurState(Upper(p).KickAtk);
		PlayerLoop.RunFrame(Frame);
		other.Animal.SetFloat("State", 14f);
		PlayerLoop.Run(0.05f);
		Assert.Same(Upper(p).HeavyPunch, Upper(p).CurState);

		p._nextAtkName = "Atk_Head";
		Upper(p).SetCurState(Upper(p).KickAtk);
		PlayerLoop.Run(0.05f);
		Assert.Same(Upper(p).HeadAtk, Upper(p).CurState);
	}

	[Fact]
	public void JumpKickGoesBackToIdleWhenTheTargetDiesMidAttack()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(1, 0, 0));
		PlayerCtrl p = ps[0], target = ps[1];
		p._lookTarget = p._target = target;
		Upper(p).SetCurState(Upper(p).KickAtk);
		PlayerLoop.Run(0.1f);
		Assert.Same(Upper(p).KickAtk, Upper(p).CurState);
		target.isGameOvered = true;
		PlayerLoop.RunFrame(Frame);
		Assert.Same(Upper(p).UpperIdle, Upper(p).CurState);
		Assert.False(Shown(p._JumpKickBox));
	}

	[Fact]
	public void CatchingGrabsTheBotInReachAndFallsBackWhenItBreaksFree()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(0.6f, 0, 0), new Vector3(5, 0, 0));
		PlayerCtrl p = ps[0], near = ps[1], far = ps[2];
		near.ChangePlayerState(PlayerState.BeCatchingState);
		far.ChangePlayerState(PlayerState.BeCatchingState);
		p.ChangePlayerState(PlayerState.CatchingState);
		Assert.Equal("BeCatcher", near.tag);
		Assert.Equal("Untagged", far.tag);
		PlayerLoop.Run(0.2f);
		Assert.Equal(PlayerState.CatchingState, p.PlayerState);

		near.ChangePlayerState(PlayerState.BalanceState);
		PlayerLoop.RunFrame(Frame);
		Assert.Equal(PlayerState.LandState, p.PlayerState);
		Assert.Equal(PlayerState.LandState, near.PlayerState);
		Assert.Null(p.CurPlayerState);

		near.ChangePlayerState(PlayerState.BeCatchingState);
		p.ChangePlayerState(PlayerState.CatchingState);
		((CatchingState)p.CurPlayerState).PutDown();
		Assert.Equal(PlayerState.LandState, p.PlayerState);
	}

	[Fact]
	public void CatchingWithNobodyInReachFallsBackToLand()
	{
		PlayerCtrl[] ps = Round(Vector3.zero, new Vector3(3, 0, 0));
		ps[1].ChangePlayerState(PlayerState.BalanceState);
		ps[0].ChangePlayerState(PlayerState.CatchingState);
		PlayerLoop.Run(0.1f);
		Assert.Equal(PlayerState.LandState, ps[0].PlayerState);
		Assert.Equal("Untagged", ps[1].tag);
	}

	class Patrol : Action
	{
		public bool stopped;
		public override TaskStatus OnUpdate() => TaskStatus.Running;
		public override void OnInterrupt() { stopped = true; base.OnInterrupt(); }
	}

	[Fact]
	public void BalanceSetToHeavyPunchInterruptsTheTreeAndPunches()
	{
		PlayerCtrl bot = Round(Vector3.zero, new Vector3(4, 0, 0))[1];
		Patrol patrol = new Patrol();
		bot.behaviorTree = bot.gameObject.AddComponent<BehaviorTree>();
		bot.behaviorTree.tasks.Add(patrol);
		PlayerLoop.Run(0.1f);
		bot.ChangePlayerState(PlayerState.BalanceState);
		((BalanceState)bot.CurPlayerState).SetToHeavyPunch();
		Assert.True(patrol.stopped);
		Assert.Same(Upper(bot).HeavyPunch, Upper(bot).CurState);
	}

	[Fact]
	public void JumpKickStateRagdollsJoinsTheTurretAndStandsAgain()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		GameObject turret = new GameObject("Turret") { tag = "TurretHead" };
		turret.transform.position = new Vector3(0, 3, 0);
		Transform hips = p.transform.Find("skeleton/model_02_0_skeleton:Hips");
		p.ChangePlayerState(PlayerState.JumpKick);
		Assert.NotNull(p.GetComponent<Ragdoll>());
		Assert.NotNull(hips.GetComponent<FootSomething>());
		PlayerLoop.Run(0.15f);
		Assert.False(p.Animal.enabled);
		Assert.NotNull(hips.Find("joint/colsphere(Clone)").GetComponent<SphereCollider>());
		CharacterJoint joint = Object.FindObjectOfType<CharacterJoint>();
		Assert.Same(hips.GetComponent<Rigidbody>(), joint.connectedBody);
		Assert.Equal(turret.transform.position, joint.transform.position);
		Assert.Equal(PlayerState.JumpKick, p.PlayerState);
		PlayerLoop.Run(1.4f);
		Assert.Equal(PlayerState.Stand, p.PlayerState);
		Assert.Null(p.CurPlayerState);
		PlayerLoop.Run(0.6f);
		Assert.True(p.Animal.enabled);
	}

	[Fact]
	public void LandCheckBouncesOffNearGroundAndResumePowerDecaysToStanding()
	{
		PlayerCtrl p = Round(new Vector3(0, 0.2f, 0))[0];
		Block("Ground", new Vector3(0, -0.5f, 0), new Vector3(10, 1, 10));
		p.ChangePlayerState(PlayerState.LieDown);
		LandState land = (LandState)p.CurPlayerState;
		p.Velocity = new Vector3(0, -0.01f, 0);
		Assert.True(land.LandCheck());
		Assert.Equal(0.3f, p.Velocity.y, 3);
		float last = p.Velocity.y;
		for (int i = 0; i < 600 && p.PlayerState == PlayerState.LieDown; i++)
		{
			land.ResumePower();
			Assert.True(p.Velocity.y <= last);
			last = p.Velocity.y;
			PlayerLoop.RunFrame(Frame);
		}
		Assert.Equal(PlayerState.Standing, p.PlayerState);

		p.transform.position = new Vector3(0, 1f, 0);
		p.ChangePlayerState(PlayerState.LieDown);
		Assert.False(((LandState)p.CurPlayerState).LandCheck());
	}

	[Fact]
	public void WeaponIdleStatesSetTheFightTypeAndHideTheBagForTheirWeapon()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		GameObject bag = p.animCtrl.sitCtrl.equipBag;
		p.Weapon = Weapon<SHWponLogic>("Sword");
		Upper(p).SetCurState(Upper(p).SHWponIdle);
		Assert.Equal(1, p.Animal.GetInteger("FightSHType"));
		Assert.False(bag.activeSelf);
		Upper(p).SetCurState(Upper(p).UpperIdle);
		Assert.Equal(0, p.Animal.GetInteger("FightSHType"));
		bag.SetActive(true);
		Upper(p).SetCurState(Upper(p).SHWponIdle_Finger);
		Assert.False(bag.activeSelf);
		Upper(p).SetCurState(Upper(p).UpperIdle);
		bag.SetActive(true);

		Upper(p).SetCurState(Upper(p).RangedWponIdle);
		Assert.True(bag.activeSelf);
		p.Weapon = Weapon<RangedWponLogic>("Gun");
		Upper(p).SetCurState(Upper(p).SHWponIdle);
		Assert.True(bag.activeSelf);
		Upper(p).SetCurState(Upper(p).RangedWponIdle);
		Assert.False(bag.activeSelf);
		Upper(p).SetCurState(Upper(p).UpperIdle);
		Assert.True(bag.activeSelf);
	}

	[Fact]
	public void RangedAttackStartUsesAFreeSkillAndCountsTheShot()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		RangedWponLogic gun = Weapon<RangedWponLogic>("Gun");
		p.Weapon = gun;
		p.myEntity.FreeSkillCount = 1;
		p.myEntity.isWpAtkStateHide = true;
		p.MyStateMgr.SkillManager.CurUsingSkillIndex = 3;
		Upper(p).SetCurState(Upper(p).RangedWponAtk);
		Assert.Equal(0, p.myEntity.FreeSkillCount);
		Assert.Equal(4, p.stateInfo.curAtioname);
		Assert.Equal(3, RangedSkillDynamicParam.currentUsingSkillIndex);
		Upper(p).SetCurState(Upper(p).UpperIdle);
		Upper(p).SetCurState(Upper(p).RangedWponAtk);
		Assert.Equal(-0.01f, gun.CombatValue, 5);
		Assert.Equal(0, p.myEntity.FreeSkillCount);

		p.myEntity.logic.MyAutoBattle.NeedOpenAutoSuperE = true;
		p.stateInfo.curAtioname = 0;
		Upper(p).SetCurState(Upper(p).RangedWponAtk);
		Assert.True(p.myEntity.logic.isStartE);
		Assert.Equal(204, p.myEntity.CurState);
		Assert.Equal(0, p.stateInfo.curAtioname);
	}

	[Fact]
	public void JoystickMovesAGroundedPlayerAndStopAutoMoveStopsIt()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		PlayerMoveComponent move = new PlayerMoveComponent();
		move.Init(p);
		MethodInfo joystick = typeof(PlayerMoveComponent).GetMethod("OnJoystickMove", BindingFlags.NonPublic | BindingFlags.Instance);
		joystick.Invoke(move, new object[] { new Vector2(0, 1) });
		Assert.Equal(Vector3.zero, p.Velocity);

		Block("Ground", new Vector3(0, -0.5f, 0), new Vector3(20, 1, 20));
		joystick.Invoke(move, new object[] { new Vector2(0, 1) });
		Assert.Equal(new Vector3(0, 0, 1), p.CurMoveDirection);
		PlayerLoop.Run(0.5f);
		Assert.InRange(p.transform.position.z, 2f, 3f);
		move.StopAutoMove();
		Assert.True(p.PNJMove.IsStopMove);
		Assert.Equal(PNJState.Idle, p.CurAnimalState);
		Vector3 at = p.transform.position;
		PlayerLoop.Run(0.2f);
		Assert.Equal(at, p.transform.position);
	}

	[Fact]
	public void OneMotionMovePushesTheBodyAlongTheCameraRelativeAxes()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		Rigidbody body = p.body.GetComponent<Rigidbody>();
		OneMotionMove motion = new OneMotionMove { playerCtrl = p };
		GameCtrl.Process.changeToQUI = false;
		GameCtrl.Process.camCtrl.rotY2 = 90f;
		InputManager.xAxis = 0f;
		InputManager.yAxis = 1f;
		motion.CheckTrigger();
		motion.DoMotion();
		Vector3 push = p.PNJMove.currentMoveSpeed * 1.5f * new Vector3(1, 0, 0) / body.mass;
		Assert.True(Vector3.Distance(push, body.velocity) < 0.001f);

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
		Assert.False(p.IsOnGround());
		Assert.False(PlayerStateCheck.IsOnWater(p));
		Assert.False(PlayerStateCheck.IsInWater(p));
		Block("Ground", new Vector3(0, -0.5f, 0), new Vector3(4, 1, 4));
		Assert.True(PlayerStateCheck.IsOnGround(p));
		GameObject water = Block("Water", new Vector3(20, -0.2f, 0), new Vector3(4, 1, 4));
		p.transform.position = new Vector3(20, 0, 0);
		Assert.True(PlayerStateCheck.IsOnWater(p));
		Assert.False(PlayerStateCheck.IsOnGround(p));
		Assert.False(PlayerStateCheck.IsInWater(p));
		water.transform.position = new Vector3(20, 0.3f, 0);
		Assert.True(PlayerStateCheck.IsInWater(p));
	}

	[Fact]
	public void ChangingToAStateWithNoClassLeavesThePlayerInNoSpecialState()
	{
		PlayerCtrl p = Round(Vector3.zero)[0];
		p.ChangePlayerState(PlayerState.BalanceState);
		Assert.IsType<BalanceState>(p.CurPlayerState);
		p.ChangePlayerState(PlayerState.Standing);
		Assert.Equal(PlayerState.Standing, p.PlayerState);
		Assert.Null(p.CurPlayerState);
		PlayerLoop.Run(0.1f);
		p.ChangePlayerState(PlayerState.Throw);
		Assert.IsType<ThrowState>(p.CurPlayerState);
	}
}
