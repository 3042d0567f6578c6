namespace ARP.APR.Scripts.Contract
{
	// metres per second
	public enum SpeedType
	{
		/// <summary>
		/// NavMeshPlayer.Move casts this value to float, so Walk moves at 2 units per second.
		/// </summary>
		Walk = 2
	}
}
