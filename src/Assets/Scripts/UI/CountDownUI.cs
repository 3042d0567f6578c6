/*
 * A BaseWindow for a countdown shown through four number images and one more image, with fields
 * for scale, timing and when the boss is shown, moved and removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownUI : BaseWindow
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public override void OnShow()
	{
	}

	private void Update()
	{
	}

	public override void OnClose()
	{
	}

	private void UpdateNoImagers()
	{
	}

	private void GetWH()
	{
	}

	private void CountDown()
	{
	}

	private void BossMove()
	{
	}

	private void BossDele()
	{
	}

	[SerializeField]
	private Image ui_No3;

	[SerializeField]
	private Image ui_No2;

	[SerializeField]
	private Image ui_No1;

	[SerializeField]
	private Image ui_No0;

	[SerializeField]
	private Image ui_EY;

	/// <summary>
	/// Private and without SerializeField, so Unity does not fill it from the Inspector.
	/// </summary>
	private Image[] NoImages;

	private int no;

	private float noScale;

	private float maxScale = 2.5f;

	private float minScale = 1.5f;

	private float noTime = 1f;

	private float time;

	/// <summary>
	/// Starts at -1, below any elapsed time that is zero or more.
	/// </summary>
	private float lastTime = -1f;

	private bool createBoss;

	private int noBoss;

	private float moveBoss;

	private float showBoss = 5f;

	private float deleBoss = 4f;

	private float scrW;

	private float scrH;

	private float bossW;

	private float bossH;
}
