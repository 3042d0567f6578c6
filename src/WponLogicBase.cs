using UnityEngine;
using System.Collections.Generic;

public abstract class WponLogicBase:MonoBehaviour
{
    public int weaponID;
    [Header("攻击动画名")] public string AttackClip;
    public string HitClip;
    [Space] public PlayerCtrl Container;
    public Collider[] Colliders;
    public Rigidbody _wponRigid;
    public GameObject Fx;
    public float Mass;
    public EquipAnim EquipAnimType;
    public float AttackRange;
    public float UseCd;
    //伤害系数
    public Vector2 DamagePercent;
    /// <summary>
    /// 击飞力度表示法
    /// x:地面横向击飞力度倍率
    /// y:空中横向击飞力度倍率
    /// </summary>
    public Vector2 PushPower;

    /// <summary>
    /// 可被拾取,可被销毁
    /// </summary>
    public bool CanPick;
    public int HitCount;
    public Transform PointTrans;
    public int RemainHitCount { get; protected set; }
    public bool CanMove { get; protected set; }

    protected Transform _trans;
    protected Dictionary<string, float> dic;
    protected float _nextPickTime;
    protected ConfigurableJoint _joint;
    protected int Dmg;
    protected bool Hited;
    protected bool Blocker;
    protected float CurSpeed { get; private set; }
    bool isInit;
    protected bool isDestroying;

    protected abstract void CheckDmg(Transform trans);
    /// <summary>
    /// _joint stays null when no ConfigurableJoint is on this object.
    /// </summary>
    protected virtual void Awake() { _trans = transform; _joint = GetComponent<ConfigurableJoint>(); }
    /// <summary>
    /// Re-equipping clears Hited, so each new holder starts with no recorded hit.
    /// </summary>
    public virtual void Equip(PlayerCtrl ctrl) { Container = ctrl; Hited = false; }
    public virtual void Drop() { Container = null; }
    /// <summary>
    /// Updated every physics step from _wponRigid, which must be assigned.
    /// </summary>
    protected virtual void FixedUpdate() { CurSpeed = _wponRigid.velocity.magnitude; }
    protected void CollisionEnter(Transform self, Collision col) { CheckDmg(col.transform); }
    protected void Attack(Transform trans)
    {
        PlayerCtrl target = trans.GetComponentInParent<PlayerCtrl>();
        // Non-players and the weapon's own holder take no hit.
        if (target == null || target == Container) return;
        Hited = true;
        Vector3 dir = target.Position - _trans.position;
        // Flattened so knockback stays horizontal. A target straight above gives a zero vector and
        // no push.
        dir.y = 0f;
        // Example: with Dmg 10 and DamagePercent.x 0.5, Balance.Power drops by 5. With PushPower.x
        // 2 on the ground, speed rises by 20 along dir.
        target.Balance.Power -= Dmg * DamagePercent.x;
        target.Velocity += dir.normalized * Dmg * (target.PNJMove.OnGround ? PushPower.x : PushPower.y);
    }
    void OnCollisionEnter(Collision collision) { }
    void OnTriggerEnter(Collider other) { }
    public virtual void ActionFx(bool active) { }
    protected void ActiveCollider(bool active) { }
    public void SetTargetRotation(Quaternion qua) { }
    public void CalRemainCount() { }
    [ContextMenu("获取碰撞体")]
    void GetColliders() { }
    public virtual void PlayAttackClip() { }
    public virtual void PlayHitClip() { }
    public float CombatValue;
    /// <summary>
    /// This accumulates and never resets CombatValue.
    /// </summary>
    public void CalculateCombatValue(float value) { CombatValue += value; }
    public void ResumeColor() { }
    public void FastResumeColor() { }
    public void SectionTime(long time) { }
    public virtual void End() { }
    public void DestoryItself() { }
}
