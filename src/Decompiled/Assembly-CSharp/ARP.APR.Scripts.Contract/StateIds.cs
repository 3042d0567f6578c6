namespace ARP.APR.Scripts.Contract
{
	public static class StateIds
	{
		public const int BlockBreak = 2;

		public const int Kick = 10;

		public const int KickBack = 11;
	}
}
