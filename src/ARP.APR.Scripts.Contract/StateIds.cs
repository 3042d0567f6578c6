/*
 * Integer state ids passed to StateInput; Catch alone switches the hands' joints on.
 */
namespace ARP.APR.Scripts.Contract
{
	public static class StateIds
	{
		public const int Catch = 6;

		public const int Kick = 10;

		public const int KickBack = 11;
	}
}
