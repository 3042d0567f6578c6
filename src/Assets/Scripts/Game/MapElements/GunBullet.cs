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
		this.rb.AddForce(base.transform.right * this.speed, ForceMode.VelocityChange);
	}

	public void Shoot()
	{
		this.isShoot = true;
	}

	public float speed = 5f;

	private bool isShoot;

	private Rigidbody rb;
}
