/*
 * Data holders and hooks for a player's weapon and attack state: entity flags, skill indices,
 * attack speed arguments, animation speed setters and a frame-counting timeline. Most methods
 * return fixed values or do nothing; the ones with effects are PlayerEntity's state change and
 * free-skill counter, SitCtrl's bag toggle and CommonTimer's frame wait.
 */
using System.Collections;
using UnityEngine;

public class PlayerEntity
{
	public bool isWpAtkStateHide;

	public bool IsCanUseE;

	public int FreeSkillCount;

	public int CurState;

	public EntityLogic logic = new EntityLogic();

	public EnumData EnumData = new EnumData();

	public BeAttackState BeAttackState = new BeAttackState();

	public void ChangeState(int state)
	{
		CurState = state;
	}

	/// <summary>
	/// Spends one free skill while any remain: with FreeSkillCount 2, two calls return true and the
	/// third false; the result does not depend on type.
	/// </summary>
	public bool CheckAndUseFreeSkill(int type)
	{
		if (FreeSkillCount <= 0)
		{
			return false;
		}
		FreeSkillCount--;
		return true;
	}
}

public class EntityLogic
{
	public AutoBattle MyAutoBattle = new AutoBattle();

	public bool isStartE;
}

public class AutoBattle
{
	public bool NeedOpenAutoSuperE;
}

public class EnumData
{
	public int EnumValue;
}

public class BeAttackState
{
	public int aState;

	public bool CanWponAtk(bool ignoreHit, bool ignoreDown)
	{
		return true;
	}
}

public class StateMgr
{
	public SkillManager SkillManager = new SkillManager();
}

public class SkillManager
{
	public int CurUsingSkillIndex;
}

public class StateInfo
{
	public int curAtioname;
}

public class BlLogic
{
	public AtkLogic atk = new AtkLogic();
}

public class AtkLogic
{
	public float GetATKSpeedArg(bool offHand)
	{
		return 1f;
	}

	public short GetAtkCount()
	{
		return 1;
	}
}

public class GraphicsLogic
{
	public void FreeFingerValueReset()
	{
	}
}

// The player's animation control and its equip bag (the holster shown while no weapon is in hand).
public class AnimCtrl : MonoBehaviour
{
	public int CurAtioname;

	public SitCtrl sitCtrl;
}

public class SitCtrl : MonoBehaviour
{
	public GameObject equipBag;

	public void SetEquipBag(bool active)
	{
		// Needs equipBag assigned, or SetActive throws.
		equipBag.SetActive(active);
	}
}

public static class RangedSkillDynamicParam
{
	public static int currentUsingSkillIndex;
}

public static class AnimatorControl
{
	public static bool NeedDivideSectionSlow;
}

public class FloatValue
{
	public float valueF = 1f;

	/// <summary>
	/// Formats with the current culture, so 1.5 can print as 1,5.
	/// </summary>
	public override string ToString()
	{
		return valueF.ToString();
	}
}

public class RangedWponConfig
{
	public FloatValue BeforeSectionPointOffset = new FloatValue();

	public FloatValue AfterSectionPointOffset = new FloatValue();
}

public static class AutoMagicCircle
{
	public static void DestroyOneMgc(PlayerCtrl player)
	{
	}
}

public class TimerMgr
{
	public CommonTimer CommonTimer = new CommonTimer();
}

// Time lines counted in frames.
public class CommonTimer
{
	/// <summary>
	/// Yields one frame per step, so (3, 10, loop) waits 7 frames; loop does not change the count.
	/// </summary>
	public IEnumerator ReplayTimeLine(int start, int end, int loop)
	{
		for (int i = start; i < end; i++)
		{
			yield return null;
		}
	}

	public void StopTimeLine(IEnumerator timeLine)
	{
	}
}

public class AnimSpeedCtrl
{
	public void SetCurAnimSpeed(float speed, object callback)
	{
	}

	public void SetSectionBeginTime(int time)
	{
	}

	public void SetSectionPointOffset(string offset)
	{
	}

	public void SetAfterSectionPointOffset(float offset)
	{
	}
}
