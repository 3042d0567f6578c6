/*
 * Gathers the child ElasticBlock components once in Start and gives each the shared force value.
 * Update then counts down a cooldown, and each time it expires, activates one randomly chosen
 * block.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BlockManager : MonoBehaviour
{
	public float force;

	private float cdTime;

	private List<ElasticBlock> allBlocks;

	private int blockNow;

	private void Start()
	{
		allBlocks = GetComponentsInChildren<ElasticBlock>().AsEnumerable().ToList();
		blockNow = 0;
		allBlocks.ForEach(block => block.force = force);
	}

	private void Update()
	{
		if (cdTime > 0f)
		{
			cdTime -= Time.deltaTime;
			return;
		}
		// The integer overload of Random.Range excludes the upper bound, so the next wait is 3, 4
		// or 5 seconds.
		cdTime = UnityEngine.Random.Range(3, 6);
		RandomBlockUp();
	}

	private void RandomBlockUp()
	{
		blockNow = UnityEngine.Random.Range(0, allBlocks.Count);
		allBlocks[blockNow].ActiveBlock();
	}
}
