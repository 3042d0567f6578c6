using System.Threading.Tasks;
using UnityEngine;

// The shop's preview character: where the chosen character, weapon and hat are put on.
public class MainRole : MonoBehaviour
{
	public Transform MainRoleParent;

	public Transform LeftHandObjects;

	public Transform HatParent;

	public HatPart hatPart = new HatPart();

	public Task<Sprite> GetTex(int id)
	{
		return ResManager.instance.LoadAssetAsync<Sprite>(GameMgr.instance.playerRoom.PRoomsToList[id].Icon);
	}

	public class HatPart
	{
		public Task<Sprite> GetTex(int id)
		{
			return ResManager.instance.LoadAssetAsync<Sprite>(GameMgr.instance.outfitRoom.ORoomsToList[id].Icon);
		}
	}
}
