using System;
using System.Collections.Generic;
using System.IO;
using ARP.APR.Scripts;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Framework.Managers;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// AI fighters (issue 7): behaviour tasks run by a BehaviorTree on the AI fighter view, the APR controller, contacts, events.
public class AiTests
{
	// Loads the AI fighter view with the given task list (null keeps the view's own tree) and places it in the scene.
	static APRController Fighter(string[] tasks, Vector3 pos = default, Action<APRController> setup = null)
	{
		GameObject prefab = Resources.Load<GameObject>("AIFighter");
		if (tasks != null) prefab.GetComponent<BehaviorTree>().taskTypes = new List<string>(tasks);
		setup?.Invoke(prefab.GetComponent<APRController>());
		APRController c = Object.Instantiate(prefab).GetComponent<APRController>();
		c.transform.position = pos;
		return c;
	}

	// The level's part: a scanned A* grid (all walkable, y = 0).
	static void Astar() => new GameObject("A*").AddComponent<AstarPath>().Scan();

	static GameObject Box(string name, Vector3 pos, float size)
	{
		var g = new GameObject(name);
		g.transform.position = pos;
		g.AddComponent<BoxCollider>().size = Vector3.one * size;
		return g;
	}

	static TaskStatus Status(APRController c) => c.GetComponent<BehaviorTree>().tasks[0].OnUpdate();

	[Fact]
	public void AttackTasksSendTheirStateInputsInTurn()
	{
		PlayerLoop.Reset();
		var c = Fighter(new[] { "Behaviour_PlayPunch", "Behaviour_PlayHeadAtk", "Behaviour_PlayKickAtk", "Behaviour_PlayCatch",
			"Behaviour_PlayThrow", "Behaviour_PlayTornadoThrow", "Behaviour_PlayWpon" });
		int[][] expected = { new[] { 13, 14, 15, 16, 17 }, new[] { 3, 4, 5, 6, 7 }, new[] { 10, 11 }, new[] { 6 }, new[] { 1, 19 }, new[] { 20, 21 }, new[] { 12, 18 } };
		for (int round = 0; round < 3; round++)
			foreach (int[] ids in expected)
			{
				PlayerLoop.RunFrame(1f / 60f);
				Assert.Contains(c.CurrentStateType, ids);
			}
	}

	[Fact]
	public void TaskWithoutControllerSucceedsAndDoesNothing()
	{
		PlayerLoop.Reset();
		var go = new GameObject("Tree");
		go.SetActive(false);
		var tree = go.AddComponent<BehaviorTree>();
		tree.taskTypes.Add("Behaviour_PlayThrow");
		go.SetActive(true);
		PlayerLoop.Run(0.1f);
		Assert.Equal(TaskStatus.Success, tree.tasks[0].OnUpdate());
	}

	[Fact]
	public void DeadControllerGetsNoAttackInputs()
	{
		PlayerLoop.Reset();
		var c = Fighter(new[] { "Behaviour_PlayPunch", "Behaviour_PlayHeadAtk", "Behaviour_PlayKickAtk", "Behaviour_PlayThrow" }, default, p => p.Hp = 0);
		PlayerLoop.Run(0.2f);
		Assert.Equal(0, c.CurrentStateType);
		Assert.Equal(TaskStatus.Success, Status(c));
	}

	[Fact]
	public void BlockedHandMakesThrowAndWeaponTasksSendTwo()
	{
		PlayerLoop.Reset();
		var c = Fighter(new[] { "Behaviour_PlayThrow", "Behaviour_PlayTornadoThrow", "Behaviour_PlayWpon" });
		c.transform.Find("HandL").GetComponent<HandContact>().hasJoint = true;
		Box("Wall", new Vector3(-0.5f, 0.3f, 0.3f), 0.1f);
		PlayerLoop.Run(0.1f);
		Assert.True(c.IsBlock());
		for (int i = 0; i < 6; i++)
		{
			PlayerLoop.RunFrame(1f / 60f);
			Assert.Equal(2, c.CurrentStateType);
		}
		c.SM.StateInput(13, true);
		Assert.False(c.IsBlock());
	}

	[Fact]
	public void MoveToDropPointBoostsAndWalksToThePathEnd()
	{
		PlayerLoop.Reset();
		Astar();
		var c = Fighter(new[] { "Behaviour_MoveToDropPoint needAstar=true" }, default, p => p.Destination = new Vector3(10f, 0f, 0f));
		PlayerLoop.Run(1f);
		Assert.InRange(c.transform.position.x, 3.5f, 4.5f); // walk speed 2, doubled by TurboMove
		PlayerLoop.Run(2f);
		Assert.Equal(c.FindingPathFinalPoint, c.transform.position);
		Assert.True(Vector3.Distance(c.FindingPathFinalPoint, c.Destination) < 1f);
	}

	[Fact]
	public void MoveToClimbPointSucceedsWhenTheMoverStops()
	{
		PlayerLoop.Reset();
		Astar();
		var c = Fighter(new[] { "Behaviour_MoveToClimbPoint needAstar=true" }, default, p => p.Destination = new Vector3(3f, 0f, 0f));
		PlayerLoop.Run(0.5f);
		Assert.True(c.SM.NavMeshPlayer.IsMoving);
		Assert.NotEqual(TaskStatus.Success, Status(c));
		PlayerLoop.Run(2f);
		Assert.False(c.SM.NavMeshPlayer.IsMoving);
		Assert.Equal(c.FindingPathFinalPoint, c.transform.position);
		Assert.Equal(TaskStatus.Success, Status(c));
	}

	[Fact]
	public void MoveToSafePointFleesTheOpponentUntilDead()
	{
		PlayerLoop.Reset();
		var threat = new GameObject("Threat").AddComponent<APRController>();
		threat.transform.position = new Vector3(3f, 0f, 0f);
		var c = Fighter(null);
		PlayerLoop.Run(2f);
		Assert.True(c.transform.position.x < -3f);
		Assert.Equal(Vector3.right, c.RuntimeData.CurrentEscapeDirection);
		Assert.Equal(TaskStatus.Failure, Status(c));
		c.Hp = 0;
		Assert.Equal(TaskStatus.Success, Status(c));
	}

	static readonly List<object[]> handBlocks = new List<object[]>(), bloods = new List<object[]>();
	static void OnHand(object[] a) => handBlocks.Add(a);
	static void OnBlood(object[] a) => bloods.Add(a);

	static APRController ContactScene(int state, bool joint)
	{
		PlayerLoop.Reset();
		handBlocks.Clear();
		bloods.Clear();
		var c = Fighter(new string[0]);
		c.transform.Find("HandL").GetComponent<HandContact>().hasJoint = joint;
		if (state != 0) c.SM.StateInput(state, true);
		Box("Wall", new Vector3(-0.5f, 0.3f, 0.3f), 0.1f);
		Box("Bullet", Vector3.zero, 0.2f);
		EventSys.Instance.notify.add<object[]>(Events.OnHandBlock, OnHand);
		EventSys.Instance.notify.add<object[]>(Events.OnGunBlood, OnBlood);
		try { PlayerLoop.Run(0.1f); }
		finally
		{
			EventSys.Instance.notify.release<object[]>(Events.OnHandBlock, OnHand);
			EventSys.Instance.notify.release<object[]>(Events.OnGunBlood, OnBlood);
		}
		return c;
	}

	[Fact]
	public void ContactsRaiseHandBlockAndGunBlood()
	{
		var c = ContactScene(0, true);
		Assert.Equal(new object[] { true }, Assert.Single(handBlocks));
		Assert.Equal(new object[] { "Bullet", 0.4f }, Assert.Single(bloods));
		Assert.Equal(12, c.CurrentStateType);
	}

	[Theory]
	[InlineData(9)]
	[InlineData(103)]
	public void ImpactIgnoredInStates9And103AndHandWithoutJointSilent(int state)
	{
		var c = ContactScene(state, false);
		Assert.Empty(handBlocks);
		Assert.Empty(bloods);
		Assert.Equal(state, c.CurrentStateType);
		Assert.False(c.IsBlock());
	}

	[Fact]
	public void ImpactWithNoBloodListenerStillHitsTheFighter()
	{
		PlayerLoop.Reset();
		var c = Fighter(new string[0]);
		Box("Bullet", Vector3.zero, 0.2f);
		TextWriter old = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { PlayerLoop.Run(0.1f); } finally { Console.SetOut(old); }
		Assert.Equal(12, c.CurrentStateType);
		Assert.Contains("[Error] ImpactContact", log.ToString());
		Assert.DoesNotContain("[Exception]", log.ToString());
	}

	static void Holds<T>(T expected, SharedVariable<T> shared) => Assert.Equal(expected, shared.Value);

	[Fact]
	public void SharedVariablesConvertFromTheirValues()
	{
		PlayerLoop.Reset();
		var go = new GameObject("G");
		var col = go.AddComponent<BoxCollider>();
		var beh = go.AddComponent<BehaviorTree>();
		var mat = new Material();
		var curve = new AnimationCurve();
		var gos = new List<GameObject> { go };
		var objs = new List<Object> { go };
		var trs = new List<Transform> { go.transform };
		LayerMask mask = 5;
		SharedBool b = true; SharedFloat f = 2.5f; SharedInt i = 7; SharedUInt u = 7u; SharedString s = "s";
		SharedGameObject g = go; SharedTransform t = go.transform; SharedMaterial m = mat; SharedCollider c = col;
		SharedAnimationCurve ac = curve; SharedGameObjectList gl = gos; SharedObjectList ol = objs; SharedTransformList tl = trs;
		SharedColor co = Color.red; SharedLayerMask lm = mask; SharedQuaternion q = Quaternion.identity; SharedRect r = new Rect(1, 2, 3, 4);
		SharedVector2 v2 = Vector2.one; SharedVector2Int v2i = new Vector2Int(1, 2); SharedVector3 v3 = Vector3.one;
		SharedVector3Int v3i = new Vector3Int(1, 2, 3); SharedVector4 v4 = new Vector4(1, 2, 3, 4);
		Holds(true, b); Holds(2.5f, f); Holds(7, i); Holds(7u, u); Holds("s", s);
		Holds(go, g); Holds(go.transform, t); Holds(mat, m); Holds<Collider>(col, c);
		Holds(curve, ac); Holds(gos, gl); Holds(objs, ol); Holds(trs, tl);
		Holds(Color.red, co); Assert.Equal(5, lm.Value.value); Holds(Quaternion.identity, q); Holds(new Rect(1, 2, 3, 4), r);
		Holds(Vector2.one, v2); Holds(new Vector2Int(1, 2), v2i); Holds(Vector3.one, v3);
		Holds(new Vector3Int(1, 2, 3), v3i); Holds(new Vector4(1, 2, 3, 4), v4);
		Holds<Behaviour>(beh, (SharedBehaviour)(Behaviour)beh);
		Holds<Object>(go, (SharedObject)(Object)go);
	}
}

