using System.Collections;
using UnityEngine;

public partial class GunInScene
{
	private IEnumerator Fire()
	{
		if (this.isFiring || this.isStop || this.cdTime < this.cdMax)
		{
			yield break;
		}
		this.isFiring = true;
		this.bulletInCharge.GetComponent<Collider2D>().enabled = true;
		this.bulletInCharge.GetComponent<Animator>().speed = 1f;
		this.bulletInCharge.GetComponent<GunBullet>().Shoot();
		foreach (GunBullet gunBullet in base.GetComponentsInChildren<GunBullet>())
		{
			UnityEngine.Object.Destroy(gunBullet.gameObject);
		}
		this.cdTime = this.cdMin;
		this.BulletLoad();
		this.isFiring = false;
	}

	private Vector3 GetPosInFrontOf(Transform t, float distance)
	{
		return t.position + t.right * distance;
	}
}
