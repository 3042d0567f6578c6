using UnityEngine;

// Token: 0x020000DA RID: 218
public class OneMotionImpl : MonoBehaviour
{
	/// <summary>
	/// Both Unity callbacks are empty, so this component does nothing at runtime.
	/// </summary>
	private void Start()
	{
    }

	private void Update()
	{
    }
}
