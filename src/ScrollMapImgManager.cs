/*
 * Component whose only content is a public list of sprites.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScrollMapImgManager : MonoBehaviour
{
	public List<Sprite> sprites;
}
