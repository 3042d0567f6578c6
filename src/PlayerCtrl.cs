/*
 * Central player component: Awake builds the joint, balance, pointer and move components, then
 * creates one state object per concrete PlayerStateBase subclass, keyed by its StateAttribute or
 * else by a class name equal to a PlayerState name. Update and FixedUpdate tick the components and
 * the current state; ChangePlayerState ends the current state before initializing and starting the
 * next. Start and OnDestroy add and remove the player in PlayerManager's list, and KillPlayer
 * marks it over, hides it and zeroes its score and coins before GM.PlayerDie.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCtrl : MonoBehaviour
{
	public enum StateType { Idle, Move, Wepon, Ultimatums }

	public StateType CurState { get; set; }

	public bool IsAI;

	public bool IsDirting;

	public bool isOut;

	public int Rank { get; private set; }

	public WponLogicBase Weapon;

	public void ChangeState(StateType state) { CurState = state; }

	public void ChangeRank(int rank) { Rank = rank; }

	public void PlayDying()
	{
		isOut = true;
		// Deactivating stops this object's Update and FixedUpdate until it is reactivated.
		gameObject.SetActive(false);
	}

	public JointsComponent Joints;
	public AnimatorStateComponent AnimStates;
	public BalanceComponent Balance;
	public PointerComponent Pointer;
	public PNJMove PNJMove;

	public PlayerState PlayerState { get; private set; }

	public PlayerStateBase CurPlayerState { get; private set; }

	private readonly Dictionary<PlayerState, PlayerStateBase> _playerStates = new Dictionary<PlayerState, PlayerStateBase>();

	public Animator Animal, ArmAnimator;
	public Rigidbody _rigid;
	public AudioSource _audioSource;
	public Transform _HeadAtkBox, _HeavyPunchBox, _JumpKickBox;
	public ControlledJumpAnimation _leftArm, _rightArm;
	public ArmRoot _armRoot;
	public GameObject _trail;
	public AnimationClip _JumpKickClip;
	public PlayerCtrl _target, _lookTarget;
	public string _atkName, _nextAtkName;
	public bool _hurting, _finalAtk, _isLeft, _autoOff, _isAtking, _setMoveMaxDis, isPressingPunchKey;
	public float _atkTime, _startTime, _jumpKickRecovery, _jumpKickTime;
	public AniType _curAnim;
	public int _atkID;
	public AtkData _data = new AtkData();
	public GetUpHandPower getUpHandPower = new GetUpHandPower();
	public BehaviorDesigner.Runtime.BehaviorTree behaviorTree;
	public WaterPoint WaterPoint;
	public Hitter Hitter = new Hitter();
	public PlayerMoveComponent MoveComponent;
	public Vector3 CurMoveDirection { get; set; }
	public PNJState CurAnimalState { get; set; }

	public PlayerEntity myEntity = new PlayerEntity();
	public StateMgr MyStateMgr = new StateMgr();
	public StateInfo stateInfo = new StateInfo();
	public AnimCtrl animCtrl;
	public BlLogic blLogic = new BlLogic();
	public GraphicsLogic graphicsLogic = new GraphicsLogic();

	public float _aniSpeed { get => Animal.speed; set => Animal.speed = value; }

	public Transform _transform => transform;

	public Vector3 Position => transform.position;

	public Vector3 Velocity { get => _rigid.velocity; set => _rigid.velocity = value; }

	public Rigidbody Rigidbody => _rigid;

	private void Awake()
	{
		Joints = new JointsComponent();
		Joints.Init(this);
		Balance = new BalanceComponent();
		Balance.Init(this);
		Pointer = new PointerComponent();
		Pointer.InitKickPointer(false);
		PNJMove = new PNJMove();
		PNJMove.Init(this);
		behaviorTree = GetComponent<BehaviorDesigner.Runtime.BehaviorTree>();
		// Scans only PlayerStateBase's own assembly; a class with no attribute and no matching
		// PlayerState name is skipped.
		foreach (System.Type type in typeof(PlayerStateBase).Assembly.GetTypes())
		{
			if (!type.IsSubclassOf(typeof(PlayerStateBase)) || type.IsAbstract)
			{
				continue;
			}
			// The attribute wins over the class name; two classes with one key leave the later
			// found in the dictionary.
			StateAttribute attr = (StateAttribute)System.Attribute.GetCustomAttribute(type, typeof(StateAttribute), false);
			PlayerState key;
			if (attr != null)
			{
				key = attr.State;
			}
			else if (!System.Enum.TryParse(type.Name, out key))
			{
				continue;
			}
			// Each state class needs a public parameterless constructor.
			PlayerStateBase state = (PlayerStateBase)System.Activator.CreateInstance(type);
			state.Setup(this);
			_playerStates[key] = state;
		}
		AnimStates = new AnimatorStateComponent();
		AnimStates.Init(this);
	}

	private void Start()
	{
		PlayerManager.Instance.PlayerList.Add(this);
		// Null-conditional assignment: skipped while GM has no score table, else the player starts
		// at score 1.
		GM.inst._playerScore?[this] = 1;
	}

	private void OnDestroy() { PlayerManager.Instance.PlayerList.Remove(this); MoveComponent?.Release(); }

	private void Update()
	{
		Joints.OnUpdate();
		AnimStates.OnUpdate();
		Balance.OnUpdate();
		if (CurPlayerState != null)
		{
			CurPlayerState.Update();
		}
	}

	private void FixedUpdate()
	{
		Joints.OnFixedUpdate();
		AnimStates.OnFixedUpdate();
	}

	public void ChangePlayerState(PlayerState state)
	{
		PlayerStateBase next;
		// An unregistered state leaves next null: the old state still ends and no state runs.
		_playerStates.TryGetValue(state, out next);
		if (CurPlayerState != null)
		{
			CurPlayerState.End();
		}
		PlayerState = state;
		CurPlayerState = next;
		if (next != null)
		{
			// Start runs only if Init did not switch state again through ChangePlayerState.
			next.Init(null);
			if (CurPlayerState == next)
			{
				next.Start();
			}
		}
	}

	public void SetToHeavyPunch() { AnimStates.Upper.SetCurState(AnimStates.Upper.HeavyPunch); }

	public void AddTimer(float delay, System.Action callback, int times) { StartCoroutine(Timer(delay, callback, times)); }

	/// <summary>
	/// AddTimer(0.5f, f, 3) calls f at about 0.5, 1 and 1.5 s; times 0 calls nothing.
	/// </summary>
	private IEnumerator Timer(float delay, System.Action callback, int times)
	{
		for (int i = 0; i < times; i++)
		{
			yield return new WaitForSeconds(delay);
			callback();
		}
	}

	public IEnumerator PlayEffect(float seconds)
	{
		// Counts frame time up to seconds; 0 or less finishes without waiting.
		for (float t = 0f; t < seconds; t += Time.deltaTime)
		{
			yield return null;
		}
	}

	public bool IsTargetLeft(Transform target) { return target.position.x < transform.position.x; }

	public void LookAtTarget(Transform target, bool immediately)
	{
		// Needs a child named skeleton; yaw 180 faces left, 0 right, and immediately does not
		// change the result.
		transform.Find("skeleton").rotation = Quaternion.Euler(0f, IsTargetLeft(target) ? 180f : 0f, 0f);
	}

	public void MoveToDir(Vector3 vel, float time)
	{
		_rigid.velocity = vel;
		// Zeroes the velocity after time seconds, overwriting any velocity set meanwhile.
		AddTimer(time, () => _rigid.velocity = Vector3.zero, 1);
	}

	public bool IsOnGround() { return PNJMove.CheckGround(); }

	public void ActionNow(PNJState state) { CurAnimalState = state; PNJMove.StopMoveJump(); }

	public bool CanFly() { return false; }

	public void MyChangeWengine(bool active) { }

	public void MyChangeWpon(int index) { }

	public void MyAssaultEffect(int index) { }

	public bool isGameOvered;

	public GameObject body;

	public CameraFollow CamFollower;

	public Vector3 OutterPos0, OutterPos1;

	public float OutterT;

	public bool IsMainPlayer => PlayerManager.Instance.mainPlayer == this;

	public bool StopDmgCheck() { return isGameOvered; }

	public void KillPlayer()
	{
		isGameOvered = true;
		PlayDying();
		// These writes assume GM's score and coin tables exist.
		GM.inst._playerScore[this] = 0;
		GM.inst.playerCoin[this] = 0;
		GM.inst.PlayerDie();
	}

	public enum Extra { None, voiceOnly }

	public int charID;

	public bool isCatchBall;

	public Extra BodyColor { get; private set; }

	public void SetColor(Extra extra) { BodyColor = extra; }

	public GameObject GetModelPart(GameObject asset, string bonePath, bool isInGameScene)
	{
		// A missing bonePath gives a null parent, so the copy lands at the scene root.
		return Instantiate(asset, transform.Find(bonePath));
	}
}
