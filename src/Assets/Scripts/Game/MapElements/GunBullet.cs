/*
 * Bullet body that zeroes its horizontal velocity every physics step until Shoot is called, then
 * flies along its local right axis at speed.
 */
using UnityEngine;

public class GunBullet : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody>();
	}

	private void FixedUpdate()
	{
		if (!this.isShoot)
		{
			this.rb.velocity -= new Vector3(this.rb.velocity.x, 0f, this.rb.velocity.z);
			return;
		}
		this.rb.velocity = base.transform.right * this.speed;
	}

	public void Shoot()
	{
		this.isShoot = true;
	}

	public float speed = 5f;

	private bool isShoot;

	private Rigidbody rb;
}
