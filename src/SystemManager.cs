using System.Collections.Generic;
using UnityEngine;

public class SystemManager
{
	private static SystemManager _instance;
	public static SystemManager Instance => _instance ??= new SystemManager();

	// The map pictures of the match screen, "Map/map_0" .. "Map/map_20".
	public List<Sprite> MapSprites = new List<Sprite>();

	private SystemManager()
	{
		for (int i = 0; i <= 20; i++)
			MapSprites.Add(ResManager.instance.Load<Sprite>("Map/map_" + i));
	}
}
