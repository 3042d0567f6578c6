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
    public int RemainHitCount { get; protected set; }
    public bool CanMove { get; protected set; }

    protected Transform _trans;
    protected Dictionary<string, float> dic;
    protected float _nextPickTime;
    protected ConfigurableJoint _joint;
    bool isInit;
    protected bool isDestroying;

    protected abstract void CheckDmg(Transform trans);
    protected virtual void Awake(){}
    public virtual void Equip(PlayerCtrl ctrl) { }
    public virtual void Drop() { }
    protected virtual void FixedUpdate() { }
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
    public void DestoryItself() { }
}
