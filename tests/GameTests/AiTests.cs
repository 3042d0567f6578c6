/*
 * Tests that build AI fighters from the AIFighter prefab, drive them through the stub PlayerLoop
 * and check what their behaviour tasks do. The checks cover the state ids the tasks send, how the
 * move tasks walk and hand over to the next task, how the flee task keeps its distance, which
 * contact events are raised, and whether shared variables convert from plain values. Fighter
 * changes the loaded prefab before instantiating it, so the copy's own Awake already sees those
 * changes. Status reads a task by calling its OnUpdate directly. ContactScene fills two static
 * lists through its handlers. Times given to PlayerLoop.Run become whole frames of 1/60 s by
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ARP.APR.Scripts;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Framework.Managers;
using UnityEngine;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// AI fighters: behaviour tasks run by a BehaviorTree on the AI fighter view, the APR controller, contacts, events.
public class AiTests
{
	// The AI fighter view with the given task list (null keeps the view's own tree), set up before its Awake, in a level
	// with the boot objects a fighter joins.
	static APRController Fighter(string[] tasks, Action<APRController> setup = null)
	{
		// Boot objects are spawned only while no PlayerManager exists, so a second fighter in the
		// same test, as in the flee test, joins the objects the first call made.
		if (!PlayerManager.Instance) foreach (string key in new[] { "GM", "PlayerManager" }) Spawn(key);
		GameObject prefab = Resources.Load<GameObject>("AIFighter");
		// The task list and the setup below change the loaded prefab itself, so the copy made by
		// Instantiate carries them into its own Awake.
		if (tasks != null) prefab.GetComponent<BehaviorTree>().taskTypes = new List<string>(tasks);
		setup?.Invoke(prefab.GetComponent<APRController>());
		return Object.Instantiate(prefab).GetComponent<APRController>();
	}

	/// <summary>
	/// Calls the first task's OnUpdate outside the tree's own tick, so every reading is one extra
	/// update, with whatever side effects that task has.
	/// </summary>
	static TaskStatus Status(APRController c) => c.GetComponent<BehaviorTree>().tasks[0].OnUpdate();

	[Fact]
	public void AttackTasksSendTheirStateInputsInTurn()
	{
		Fresh();
		var c = Fighter(new[] { "Behaviour_PlayPunch", "Behaviour_PlayHeadAtk", "Behaviour_PlayKickAtk", "Behaviour_PlayCatch",
			"Behaviour_PlayThrow", "Behaviour_PlayTornadoThrow", "Behaviour_PlayWpon" });
		// One entry per task above, in the same order, each holding the state ids that task may
		// send. The 3 rounds of 7 frames expect the tree to move on by one task per frame and to
		// wrap from the last task back to the first.
		int[][] expected = { new[] { 13, 14, 15, 16, 17 }, new[] { 3, 4, 5, 6, 7 }, new[] { 10, 11 }, new[] { 6 }, new[] { 1, 19 }, new[] { 20, 21 }, new[] { 12, 18 } };
		for (int round = 0; round < 3; round++)
			foreach (int[] ids in expected)
			{
				PlayerLoop.RunFrame(Frame);
				Assert.Contains(c.CurrentStateType, ids);
			}
	}

	[Fact]
	public void TasksWithADeadControllerOrNoneSucceedAndSendNothing()
	{
		Fresh();
		// Hp is set on the prefab, so the fighter is dead from its Awake on. The extra tree lives
		// on a bare object that has no controller.
		var c = Fighter(new[] { "Behaviour_PlayPunch", "Behaviour_PlayHeadAtk", "Behaviour_PlayKickAtk", "Behaviour_PlayThrow" }, p => p.Hp = 0);
		var go = new GameObject("Tree");
		// The object is deactivated first because the stub PlayerLoop.Refresh calls Awake only
		// once the object is applied. The task list is then filled before SetActive(true) wakes
		// the tree.
		go.SetActive(false);
		var tree = go.AddComponent<BehaviorTree>();
		tree.taskTypes.AddRange(new[] { "Behaviour_PlayThrow", "Behaviour_MoveToSafePoint" });
		go.SetActive(true);
		// At the default 1/60 s frame, 0.2 s is ceil(12 - 0.0001) = 12 frames. The small
		// subtraction keeps float noise such as 12.00001 from adding a 13th frame.
		PlayerLoop.Run(0.2f);
		Assert.Equal((0, TaskStatus.Success, TaskStatus.Success, TaskStatus.Success), (c.CurrentStateType, Status(c), tree.tasks[0].OnUpdate(), tree.tasks[1].OnUpdate()));
	}

	[Theory]
	[InlineData("Behaviour_PlayThrow", 1, 19)]
	[InlineData("Behaviour_PlayTornadoThrow", 20, 21)]
	public void BlockedThrowTaskBreaksTheBlockOnceThenThrowsAgain(string task, int throwId, int beachThrowId)
	{
		Fresh();
		var c = Fighter(new[] { task });
		c.StateInput(6, true); // a catch: the hands hold
		// The same wall that ContactScene places at the left hand.
		Box("Wall", new Vector3(-0.5f, 0.3f, 0.3f), 0.1f);
		// At timeScale 1, a frame of 0.02 advances t by exactly one fixed step. Any remainder left
		// by earlier frames is below 0.02, so exactly one FixedUpdate and one physics step run
		// before Update.
		PlayerLoop.RunFrame(Time.fixedDeltaTime); // the hand meets the wall, then the task runs
		// State 2 right after the blocked frame. Each of the next 6 frames must then show one of
		// the two throw ids.
		Assert.Equal(2, c.CurrentStateType);
		for (int i = 0; i < 6; i++)
		{
			PlayerLoop.RunFrame(Frame);
			Assert.Contains(c.CurrentStateType, new[] { throwId, beachThrowId });
		}
	}

	/// <summary>
	/// The ids PlayPunch sends, as in the first entry of expected in the first test. They show
	/// whether the second task has started.
	/// </summary>
	static readonly int[] punches = { 13, 14, 15, 16, 17 };

	[Fact]
	public void MoveToDropPointBoostsAndWalksToThePathEndBeforeTheNextTask()
	{
		Fresh();
		Grid(100).Scan();
		var c = Fighter(new[] { "Behaviour_MoveToDropPoint needAstar=true", "Behaviour_PlayPunch" }, p => p.Destination = new Vector3(10f, 0f, 0f));
		// 1 s is 60 frames. The second task must not have acted yet, so the move is still running.
		PlayerLoop.Run(1f);
		Assert.InRange(c.transform.position.x, 3.5f, 4.5f); // walk speed 2, doubled by TurboMove
		Assert.DoesNotContain(c.CurrentStateType, punches);
		// By 3 s, at about 4 units a second, the fighter can cover the 10 units, so it must stand
		// on the path end.
		PlayerLoop.Run(2f);
		// Assert.Equal on Vector3 uses the stub's exact Equals, not the 1e-5 tolerance of ==, so
		// the fighter must end exactly on the point.
		Assert.Equal(c.FindingPathFinalPoint, c.transform.position);
		Assert.True(Vector3.Distance(c.FindingPathFinalPoint, c.Destination) < 1f);
		Assert.Contains(c.CurrentStateType, punches);
	}

	[Fact]
	public void MoveToClimbPointRunsUntilTheMoverStopsThenTheNextTaskActs()
	{
		Fresh();
		Grid(100).Scan();
		var c = Fighter(new[] { "Behaviour_MoveToClimbPoint needAstar=true", "Behaviour_PlayPunch" }, p => p.Destination = new Vector3(3f, 0f, 0f));
		// 0.5 s is 30 frames. The mover must still be running then, and the second task must not
		// be acting yet.
		PlayerLoop.Run(0.5f);
		Assert.True(c.SM.NavMeshPlayer.IsMoving);
		Assert.DoesNotContain(c.CurrentStateType, punches);
		Assert.Equal(TaskStatus.Running, Status(c));
		// After 2 s more, the mover must have stopped on the path end, the task must report
		// Success and the punch task must have followed.
		PlayerLoop.Run(2f);
		Assert.False(c.SM.NavMeshPlayer.IsMoving);
		Assert.Equal(c.FindingPathFinalPoint, c.transform.position);
		Assert.Equal(TaskStatus.Success, Status(c));
		Assert.Contains(c.CurrentStateType, punches);
	}

	[Fact]
	public void MoveToSafePointFleesTheOpponentFromTheFirstFrameUntilDead()
	{
		Fresh();
		// null keeps the prefab's own tree. The threat gets an empty list, so it has no tasks of
		// its own.
		var c = Fighter(null);
		var threat = Fighter(new string[0]);
		c.transform.position = new Vector3(10f, 1f, 10f);
		threat.transform.position = new Vector3(7f, 1f, 10f);
		// was starts at 3, the gap between x 7 and x 10. The test requires the distance to grow or
		// hold, frame after frame, until Time.time (the scaled t outside a fixed step) reaches 2
		// s.
		for (float was = 3f, now; Time.time < 2f; was = now)
		{
			PlayerLoop.RunFrame(Frame);
			now = Vector3.Distance(c.transform.position, threat.transform.position);
			Assert.True(now >= was);
		}
		// The fighter must have moved more than 3 units along +x from its start at x 10.
		Assert.True(c.transform.position.x > 13f);
		Assert.Equal(Vector3.left, c.RuntimeData.CurrentEscapeDirection);
		threat.transform.position = c.transform.position + 3f * Vector3.right; // seen at the next search, SearchInterval 0.5
		// 0.6 s is 36 frames, longer than the 0.5 s search interval, so at least one search falls
		// after the threat has moved to the other side.
		PlayerLoop.Run(0.6f);
		Assert.Equal((Vector3.right, TaskStatus.Failure), (c.RuntimeData.CurrentEscapeDirection, Status(c)));
		// Status reads the new Hp at once, with no further frame run.
		c.Hp = 0;
		Assert.Equal(TaskStatus.Success, Status(c));
	}

	[Fact]
	public void TheAIFighterViewIsAFighterWhoseTreeABalanceHeavyPunchInterrupts()
	{
		Fresh();
		Spawn("MgrMusic");
		Spawn("GM");
		// Spawned as a whole object rather than through Fighter, so the tree keeps the prefab's
		// tasks.
		var bot = Spawn("AIFighter").GetComponent<PlayerCtrl>();
		bot.transform.position = new Vector3(3f, 1.35f, 0f);
		Level();
		BehaviorTree tree = bot.behaviorTree;
		Assert.True(bot.IsAI && bot.CompareTag("Player") && tree == bot.GetComponent<BehaviorTree>());
		Assert.Equal(2, PlayerManager.Instance.PlayerList.Count);
		// Runs one frame only when the first entry of the tree's first stack is a PlayPunch task.
		// Otherwise the state change follows at once.
		if (tree.stack[0][0] is Behaviour_PlayPunch) PlayerLoop.RunFrame(Frame);
		bot.ChangePlayerState(PlayerState.BalanceState);
		((BalanceState)bot.CurPlayerState).SetToHeavyPunch();
		Assert.Same(bot.AnimStates.Upper.HeavyPunch, bot.AnimStates.Upper.CurState);
		PlayerLoop.RunFrame(Frame); // the interrupted tree starts again from its first task instead of going on to the punch
		Assert.IsType<Behaviour_MoveToSafePoint>(tree.stack[0][0]);
	}

	/// <summary>
	/// Shared by the three contact tests. ContactScene clears both lists before each scene, and
	/// each entry is the argument array one event was raised with.
	/// </summary>
	static readonly List<object[]> handBlocks = new List<object[]>(), bloods = new List<object[]>();
	/// <summary>
	/// Static methods, so the delegates passed to add and to release are equal by method, and
	/// release can remove the one that was added.
	/// </summary>
	static void OnHand(object[] a) => handBlocks.Add(a);
	static void OnBlood(object[] a) => bloods.Add(a);

	// A bullet hits the body; then a wall meets the left hand, after the fighter has caught when asked.
	static APRController ContactScene(int state, bool caught, bool listen = true)
	{
		Fresh();
		handBlocks.Clear();
		bloods.Clear();
		var c = Fighter(caught ? new[] { "Behaviour_PlayCatch" } : new string[0]);
		// A state other than 0 is sent through the state machine before any box appears.
		if (state != 0) c.SM.StateInput(state, true);
		// The bullet box sits at the origin. Its name is what the blood event reports in the next
		// test.
		Box("Bullet", Vector3.zero, 0.2f);
		if (listen)
		{
			EventSys.Instance.notify.add<object[]>(Events.OnHandBlock, OnHand);
			EventSys.Instance.notify.add<object[]>(Events.OnGunBlood, OnBlood);
		}
		// The finally block releases both handlers even if a frame throws, so later tests start
		// with neither one registered.
		try
		{
			// Two runs of 0.1 s, 6 frames each: first the bullet contact, then the wall added at
			// the left hand.
			PlayerLoop.Run(0.1f);
			Box("Wall", new Vector3(-0.5f, 0.3f, 0.3f), 0.1f);
			PlayerLoop.Run(0.1f);
		}
		finally
		{
			EventSys.Instance.notify.release<object[]>(Events.OnHandBlock, OnHand);
			EventSys.Instance.notify.release<object[]>(Events.OnGunBlood, OnBlood);
		}
		return c;
	}

	[Fact]
	public void ContactsRaiseGunBloodAndHandBlockOfACatchingFighter()
	{
		ContactScene(0, true);
		// Exactly one event of each kind: the hand block carries true, and the gun blood carries
		// the bullet's name and 0.4.
		Assert.Equal(new object[] { true }, Assert.Single(handBlocks));
		Assert.Equal(new object[] { "Bullet", 0.4f }, Assert.Single(bloods));
	}

	[Fact]
	public void ImpactIgnoredInState9AndHandOfAFighterThatHasNotCaughtSilent()
	{
		// State 9 is sent and no catch task runs. Neither contact may raise anything, and the
		// fighter must stay in 9 without blocking.
		var c = ContactScene(9, false);
		Assert.Empty(handBlocks.Concat(bloods));
		Assert.Equal((9, false), (c.CurrentStateType, c.IsBlock()));
	}

	[Fact]
	public void ImpactWithNoBloodListenerStillHitsTheFighter()
	{
		APRController c = null;
		// listen is false, so neither event has a handler. c is set inside the lambda so that it
		// can be read after Logged returns.
		string log = Logged(() => c = ContactScene(0, false, false));
		Assert.Equal(12, c.CurrentStateType);
		// The missing listener must show in the log as an error from ImpactContact and not as an
		// exception. The hit still lands as state 12.
		Assert.Contains("[Error] ImpactContact", log);
		Assert.DoesNotContain("[Exception]", log);
	}

	/// <summary>
	/// Uses xUnit's default comparison. Vector2 and Vector3 go through their exact Equals. Color,
	/// Rect, Vector4, Vector2Int and Vector3Int have no Equals of their own in the stubs, so they
	/// are compared field by field through ValueType.Equals. The lists are compared item by item.
	/// </summary>
	static void Holds<T>(T expected, SharedVariable<T> shared) => Assert.Equal(expected, shared.Value);

	[Fact]
	public void SharedVariablesConvertFromTheirValues()
	{
		Fresh();
		var go = new GameObject("G");
		Collider col = go.AddComponent<BoxCollider>();
		Behaviour beh = go.AddComponent<BehaviorTree>();
		Transform tr = go.transform;
		var mat = new Material();
		var curve = new AnimationCurve();
		var gos = new List<GameObject> { go };
		var objs = new List<Object> { go };
		var trs = new List<Transform> { tr };
		var rect = new Rect(1, 2, 3, 4);
		var v2i = new Vector2Int(1, 2);
		var v3i = new Vector3Int(1, 2, 3);
		var v4 = new Vector4(1, 2, 3, 4);
		// Each cast uses the conversion of a Shared type from a plain value, and Holds reads the
		// value back through Value.
		Holds(true, (SharedBool)true); Holds(2.5f, (SharedFloat)2.5f); Holds(7, (SharedInt)7); Holds(7u, (SharedUInt)7u); Holds("s", (SharedString)"s");
		Holds(go, (SharedGameObject)go); Holds(tr, (SharedTransform)tr); Holds(mat, (SharedMaterial)mat); Holds(col, (SharedCollider)col);
		Holds(curve, (SharedAnimationCurve)curve); Holds(gos, (SharedGameObjectList)gos); Holds(objs, (SharedObjectList)objs); Holds(trs, (SharedTransformList)trs);
		// The LayerMask is checked through its int value field, 5.
		Holds(Color.red, (SharedColor)Color.red); Assert.Equal(5, ((SharedLayerMask)(LayerMask)5).Value.value); Holds(Quaternion.identity, (SharedQuaternion)Quaternion.identity);
		Holds(rect, (SharedRect)rect); Holds(Vector2.one, (SharedVector2)Vector2.one); Holds(Vector3.one, (SharedVector3)Vector3.one);
		Holds(v2i, (SharedVector2Int)v2i); Holds(v3i, (SharedVector3Int)v3i); Holds(v4, (SharedVector4)v4);
		Holds(beh, (SharedBehaviour)beh); Holds<Object>(go, (SharedObject)(Object)go);
	}
}
