/*
 * Turret that flips on Start to face the same way as the main player, preloads a row of small
 * frozen bullet copies along its barrel, then each frame turns toward the player faster as cdTime
 * grows from cdMin. The last copy is moved to bulletPosition and kept under the turret's parent as
 * bulletInCharge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GunInScene : MonoBehaviour
{
	private void Start()
	{
		// A negative product of the two right.x values means they face opposite ways, so the
		// turret is reversed.
		if (base.transform.right.x * PlayerManager.Instance.mainPlayer.transform.right.x < 0f)
		{
			base.transform.right = -base.transform.right;
		}
		this.cdTime = this.cdMin;
		this.BulletLoad();
	}

	private void Update()
	{
		// Rotation scales with cdTime/cdMax, e.g. cdTime 1 and cdMax 2 give half of rotateSpeed;
		// Mathf.Lerp clamps, so it stops rising at cdMax.
		this.realRotateSpeed = Mathf.Lerp(0f, this.rotateSpeed, this.cdTime / this.cdMax);
		base.transform.right = Vector3.Lerp(base.transform.right, new Vector3(base.transform.position.x - PlayerManager.Instance.mainPlayer.transform.position.x, base.transform.position.y - PlayerManager.Instance.mainPlayer.transform.position.y, 0f), this.realRotateSpeed * Time.deltaTime);
		this.cdTime += Time.deltaTime;
		base.StartCoroutine(this.Fire());
	}

	private void BulletLoad()
	{
		Vector3 v = new Vector3(base.transform.position.x - this.bulletPosition.position.x, base.transform.position.y - this.bulletPosition.position.y, 0f);
		float length = Mathf.Sqrt(v.x * v.x + v.y * v.y);
		// Two bullets per unit of distance to bulletPosition: a length of 1.6 gives 3 spaced about
		// 0.53 apart; under 0.5 gives none and the method returns.
		int i = (int)(length * 2f);
		if (i == 0)
		{
			return;
		}
		List<GameObject> list = new List<GameObject>();
		for (int j = 0; j < i; j++)
		{
			GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.bullet);
			list.Add(item);
		}
		float distance = length / i;
		for (int k = 0; k < i; k++)
		{
			list[k].transform.localScale = Vector3.one * 0.25f;
			list[k].transform.SetParent(base.transform, false);
			list[k].transform.position = this.GetPosInFrontOf(base.transform, distance * k);
			list[k].transform.right = base.transform.right;
			list[k].GetComponent<Animator>().Play("Normal");
			list[k].GetComponent<Animator>().speed = 0f;
			list[k].GetComponent<Animator>().GetComponent<Rigidbody>().drag = 0f;
			list[k].GetComponent<Collider2D>().enabled = false;
		}
		this.bulletInCharge = list[i - 1];
		this.bulletInCharge.transform.SetParent(base.transform.parent, false);
		this.bulletInCharge.transform.position = this.bulletPosition.position;
		this.bulletInCharge.transform.right = base.transform.right;
	}

	public Transform bulletPosition;

	public GameObject bullet;

	public float rotateSpeed;

	public float cdMin;

	public float cdMax;

	private float cdTime;

	private GameObject bulletInCharge;

	private bool isStop;

	private bool isFiring;

	private float realRotateSpeed;
}
