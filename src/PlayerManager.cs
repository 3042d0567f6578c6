/*
 * Holds the scene's PlayerManager in a static Instance set in Awake, plus the player list. It
 * offers a nearest-player search, random drop and climb points, and bulk state changes. The search
 * and the bulk changes do nothing when fewer than two players are registered.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerManager : MonoBehaviour
{
	public static PlayerManager Instance;

	public List<PlayerCtrl> PlayerList;

	public PlayerCtrl mainPlayer;

	public int MyPlayerId;

	private void Awake()
	{
		Instance = this;
		PlayerList = PlayerList ?? new List<PlayerCtrl>();
	}

	public PlayerCtrl GetNearPlayer(Transform trans, Transform rotationTrans, float range, bool face, float faceAngle = 70f)
	{
		if (PlayerList.Count < 2)
		{
			return null;
		}
		PlayerCtrl result = null;
		foreach (PlayerCtrl player in PlayerList)
		{
			if (player.IsDirting)
			{
				continue;
			}
			float magnitude = (player.transform.position - trans.transform.position).magnitude;
			if (magnitude < range)
			{
				if (face)
				{
					Vector3 toPlayer = player.transform.position - trans.transform.position;
					// With face set, players more than faceAngle degrees off rotationTrans.forward
					// are skipped; the default gives a 70 degree cone each side.
					float angle = Vector3.Angle(toPlayer, rotationTrans.forward);
					if (angle > faceAngle)
					{
						continue;
					}
				}
				// Shrinking range to each accepted distance lets later players qualify only if
				// closer; with range 5 and distances 4 then 3, the second player wins.
				range = magnitude;
				result = player;
			}
		}
		return result;
	}

	public Vector3 GetDropPoint(Vector3 pos, float range = 10f)
	{
		return pos + UnityEngine.Random.insideUnitSphere * range;
	}

	public Vector3 GetClimbPoints(Vector3 pos, float range = 10f)
	{
		// Snaps a random point within range to the nearest walkable node of the active A* graph.
		return AstarPath.active.GetNearest(pos + UnityEngine.Random.insideUnitSphere * range, Pathfinding.NNConstraint.Walkable).position;
	}

	public void RefreshAI()
	{
		if (PlayerList.Count < 2)
		{
			return;
		}
		foreach (PlayerCtrl player in PlayerList)
		{
			if (!player.IsAI)
			{
				continue;
			}
			player.CurState = PlayerCtrl.StateType.Idle;
			player.ChangeState(player.CurState);
		}
	}

	public void DisablePlayers()
	{
		if (PlayerList.Count < 2)
		{
			return;
		}
		foreach (PlayerCtrl player in PlayerList)
		{
			// Dirting players play their dying animation, and every other player goes to the
			// Ultimatums state.
			if (player.IsDirting)
			{
				player.PlayDying();
				continue;
			}
			player.CurState = PlayerCtrl.StateType.Ultimatums;
			player.ChangeState(player.CurState);
		}
	}
}
