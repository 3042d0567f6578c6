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
		PlayerCtrl component = Services.Ctrl.player.GetComponent<PlayerCtrl>();
		AstarPath.active.Scan();
		component.GetComponent<Rigidbody>().AddForce(Vector3.up * this.force, ForceMode.VelocityChange);
	}

	private IEnumerator StartAndEnd()
	{
		yield break;
	}

	private Vector3 initPosition;

	private BoxCollider col;

	[HideInInspector]
	public float force;
}
