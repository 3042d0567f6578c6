/*
 * MonoBehaviour for a grid of item IDs inside a ScrollRect; it tracks the top and bottom visible
 * indices and can jump to a target ID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CSInfiniteScrolling : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void AddRandomID()
	{
	}

	private void InitializedChildButton(Transform transformChild, int index = -1)
	{
	}

	private void ListenerMethod(Vector2 contentPos)
	{
	}

	private void FreshBackpack()
	{
	}

	public void JumpToTargetID(int ID)
	{
	}

	public int maxItemCount = 9;

	public int targetID = 3;

	private int rowCount;

	/// <summary>
	/// Columns per row, fixed at 3; unlike the two public fields above, it cannot be changed in the
	/// Inspector.
	/// </summary>
	private int columnCount = 3;

	private int curTopIndex;

	private int initializedBottomIndex;

	private int curBottomIndex;

	private int contentCurTopPosY;

	private int oneBlockHeight;

	private int curIndex;

	private List<int> itemIDs;

	private ScrollRect scrollRect;

	private RectTransform content;

	private GridLayoutGroup contentGridLayoutGroup;
}
