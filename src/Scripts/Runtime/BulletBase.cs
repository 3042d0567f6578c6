/*
 * Unity component base for projectiles. It records the firing PlayerCtrl and RangedWponLogic,
 * keeps a direction, and has Unity collision and trigger callbacks alongside overridable OnHit and
 * CheckDmg hooks.
 */
using UnityEngine;
/// <summary>
/// 子弹基类
/// </summary>
public class BulletBase : MonoBehaviour
{
	public PlayerCtrl Container;
	public RangedWponLogic Weapon;
	protected Vector3 _dir;

	public virtual bool Shot()
	{
		return default(bool);
	}

	private void OnCollisionEnter(Collision collision)
	{
	}

	private void OnTriggerEnter(Collider other)
	{
	}

	/// <summary>
	/// 处理伤害
	/// </summary>
	/// <param name="trans"></param>
	protected virtual void OnHit(Transform trans)
	{
	}

	protected virtual void CheckDmg(PlayerCtrl logic)
	{
	}
}
