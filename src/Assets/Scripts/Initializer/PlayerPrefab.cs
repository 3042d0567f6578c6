/*
 * Gives the Player prefab's transform, calling Resources.Load with StaticData.PlayerKey on each
 * read.
 */
using UnityEngine;

public static class PlayerPrefab
{
    public static bool FirstGameStart { get; set; }

    public static Transform transform => Resources.Load<GameObject>(StaticData.PlayerKey).transform;
}
