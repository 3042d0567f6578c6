/*
 * A BaseWindow with a close button and a get-gold button, both assigned in the Inspector through
 * serialized private fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdGetGoldUI : BaseWindow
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

	private void CloseBtn()
	{
	}

	private void GetGoldBtn()
	{
	}

	[SerializeField]
	private Button ui_CloseBtn;

	[SerializeField]
	private Button ui_GetGoldBtn;
}
