/*
 * Bounce pad: anything entering its trigger raises the block for half a second, rescans the A*
 * graph and launches the main player upward by force.
 */
using System.Collections;
using UnityEngine;

public class ElasticBlock : MonoBehaviour
{
	private void Start()
	{
		this.col = base.GetComponent<BoxCollider>();
		this.initPosition = base.transform.localPosition;
	}

	private void OnTriggerEnter(Collider other)
	{
		this.ActiveBlock();
	}

	public void ActiveBlock()
	{
		base.StartCoroutine(this.StartAndEnd());
		PlayerCtrl player = PlayerManager.Instance.mainPlayer.GetComponent<PlayerCtrl>();
		AstarPath.active.Scan();
		player.GetComponent<Rigidbody>().AddForce(Vector3.up * this.force, ForceMode.VelocityChange);
	}

	private IEnumerator StartAndEnd()
	{
		// Lifts by the collider's full height, so a size.y of 2 raises it two units; Start must
		// have cached initPosition before this runs.
		base.transform.localPosition = this.initPosition + Vector3.up * this.col.size.y;
		yield return new WaitForSeconds(0.5f);
		base.transform.localPosition = this.initPosition;
	}

	private Vector3 initPosition;

	private BoxCollider col;

	[HideInInspector]
	public float force;
}
