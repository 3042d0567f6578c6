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
		this._beCatcher.tag = "BeCatcher";
		base.StartCoroutine(this.DelayShowBtn());
	}

	private IEnumerator DelayShowBtn()
	{
		yield break;
	}

	public override void Update()
	{
		this.CheckBeCatcherState();
		if (!this._onGround && Physics.Raycast(base.transform.position, -Vector3.up, 1f, Services.Ctrl.player.GetComponent<Rigidbody2D>().excludeLayers))
		{
			this._onGround = true;
		}
	}

	protected void GetBeCatcher()
	{
		this._beCatcher = null;
		this._onGround = false;
		foreach (PlayerCtrl playerCtrl in Services.Ctrl.playerList)
		{
			float num = base.transform.position.x - playerCtrl.transform.position.x;
			float num2 = base.transform.position.y - playerCtrl.transform.position.y;
			float num3 = (base.transform.position - playerCtrl.transform.position).magnitude;
			if (base.transform.right.x < playerCtrl.transform.position.x - base.transform.position.x)
			{
				num3 = Vector2.Distance(base.transform.position, playerCtrl.GetComponent<FixIKTarget>().rightHandTransform.position);
			}
			else
			{
				num3 = Vector2.Distance(base.transform.position, playerCtrl.GetComponent<FixIKTarget>().leftHandTransform.position);
			}
			if (playerCtrl.tag != "Player" && (playerCtrl.PlayerState == PlayerState.BalanceState || playerCtrl.PlayerState == PlayerState.BeCatchingState) && Mathf.Abs(num) <= playerCtrl.getUpHandPower.triggerDis && Mathf.Abs(num2) <= 0.5f && num3 < 1f)
			{
				this._beCatcher = playerCtrl;
			}
		}
	}

	public void PutDown()
	{
		this.ChangePlayerState(PlayerState.LandState);
	}

	private void CatchingFailed()
	{
		Debug.Log(" =======  辦計    ========= ");
		if (this._beCatcher && this._beCatcher.PlayerState == PlayerState.BalanceState)
		{
			this._beCatcher.ChangePlayerState(PlayerState.LandState);
		}
		this.ChangePlayerState(PlayerState.LandState);
	}

	private void Throw()
	{
		if (this._beCatcher != null)
		{
			this._beCatcher.Velocity = base.transform.right * this.getUpHandPower.speed;
		}
		this.ChangePlayerState(PlayerState.LandState);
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

	private bool _onGround;

	private PlayerCtrl _beCatcher;

	private IEnumerator _delayShowBtn;
}
