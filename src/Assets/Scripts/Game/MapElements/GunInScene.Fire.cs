/*
 * Fires the loaded bullet as a coroutine. It places the bullet at the muzzle facing -right,
 * enables its collider and animation, and shoots it. It then destroys any bullets still under the
 * gun, sets cdTime back to cdMin and reloads.
 */
using System.Collections;
using UnityEngine;

public partial class GunInScene
{
	private IEnumerator Fire()
	{
		// Skips the shot while already firing, while stopped, or while cdTime is below cdMax.
		if (this.isFiring || this.isStop || this.cdTime < this.cdMax)
		{
			yield break;
		}
		this.isFiring = true;
		this.bulletInCharge.transform.position = this.bulletPosition.position;
		this.bulletInCharge.transform.right = -base.transform.right;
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

	// The aim line turns +right away from the player: the front is -right.
	private Vector3 GetPosInFrontOf(Transform t, float distance)
	{
		return t.position - t.right * distance;
	}
}
