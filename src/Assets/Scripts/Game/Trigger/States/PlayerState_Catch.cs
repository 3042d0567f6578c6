/*
 * Grab state: Start searches PlayerList for a target to hold, falls back to LandState when none
 * qualifies, and otherwise tags the target "BeCatcher". Each Update ends the grab once the target
 * leaves BeCatchingState and latches _onGround after a short downward raycast hits. PutDown and
 * Throw both finish by returning the grabber to LandState.
 */
using System.Collections;
using UnityEngine;

public class CatchingState : LandState
{
	public override void Init(string param)
	{
	}

	public override void Start()
	{
		this._onGround = false;
		this.GetBeCatcher();
		if (this._beCatcher == null)
		{
			this.CatchingFailed();
			return;
		}
		this._beCatcher.tag = "BeCatcher";
		this._ctrl.StartCoroutine(this.DelayShowBtn());
	}

	private IEnumerator DelayShowBtn()
	{
		yield break;
	}

	public override void Update()
	{
		this.CheckBeCatcherState();
		if (!this._onGround && Physics.Raycast(this._ctrl.transform.position, -Vector3.up, 1f, PlayerManager.Instance.mainPlayer.GetComponent<Rigidbody2D>().excludeLayers))
		{
			this._onGround = true;
		}
	}

	protected void GetBeCatcher()
	{
		this._beCatcher = null;
		this._onGround = false;
		foreach (PlayerCtrl playerCtrl in PlayerManager.Instance.PlayerList)
		{
			float distanceX = this._ctrl.transform.position.x - playerCtrl.transform.position.x;
			float distanceY = this._ctrl.transform.position.y - playerCtrl.transform.position.y;
			float handDistance = (this._ctrl.transform.position - playerCtrl.transform.position).magnitude;
			// Chooses which of the target's hands to measure: with the grabber at x 0 facing right
			// (right.x 1) and the target at x 2, 1 < 2 selects the right hand.
			if (this._ctrl.transform.right.x < playerCtrl.transform.position.x - this._ctrl.transform.position.x)
			{
				handDistance = Vector2.Distance(this._ctrl.transform.position, playerCtrl.GetComponent<FixIKTarget>().rightHandTransform.position);
			}
			else
			{
				handDistance = Vector2.Distance(this._ctrl.transform.position, playerCtrl.GetComponent<FixIKTarget>().leftHandTransform.position);
			}
			// Non-player targets in Balance or BeCatching state qualify within triggerDis
			// horizontally, 0.5 vertically and under 1 unit of the chosen hand; the loop keeps
			// overwriting, so the last match in PlayerList wins.
			if (playerCtrl.tag != "Player" && (playerCtrl.PlayerState == PlayerState.BalanceState || playerCtrl.PlayerState == PlayerState.BeCatchingState) && Mathf.Abs(distanceX) <= playerCtrl.getUpHandPower.triggerDis && Mathf.Abs(distanceY) <= 0.5f && handDistance < 1f)
			{
				this._beCatcher = playerCtrl;
			}
		}
	}

	public void PutDown()
	{
		this._ctrl.ChangePlayerState(PlayerState.LandState);
	}

	private void CatchingFailed()
	{
		Debug.Log(" =======  辦計    ========= ");
		// Only a target that is still balancing is reset to LandState; a target in any other state
		// keeps it, while the grabber always returns to LandState.
		if (this._beCatcher && this._beCatcher.PlayerState == PlayerState.BalanceState)
		{
			this._beCatcher.ChangePlayerState(PlayerState.LandState);
		}
		this._ctrl.ChangePlayerState(PlayerState.LandState);
	}

	private void Throw()
	{
		if (this._beCatcher != null)
		{
			this._beCatcher.Velocity = this._ctrl.transform.right * this._ctrl.getUpHandPower.speed;
		}
		this._ctrl.ChangePlayerState(PlayerState.LandState);
	}

	private void CheckBeCatcherState()
	{
		if (this._beCatcher.PlayerState != PlayerState.BeCatchingState)
		{
			Debug.Log(" =====  被抓住的蝦兵蟹將 沒有了, 就啥都沒有了  ==== ");
			this.CatchingFailed();
		}
	}

	public override bool CanMove()
	{
		return false;
	}

	public override void End()
	{
	}

	private bool _onGround;

	private PlayerCtrl _beCatcher;

	private IEnumerator _delayShowBtn;
}
