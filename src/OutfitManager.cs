/*
 * Tracks, per PlayerCtrl, which outfit IDs are worn and which spawned GameObject fills each outfit
 * slot. Init must run first to create the map. WearOutfit compares against the main-player outfit
 * IDs, removes a same-type item through UnwearOutfit, loads the asset asynchronously and attaches
 * it through the player's model-part builder. UnwearOutfit destroys the slot object and zeroes the
 * slot ID. ClearData unwears every non-zero slot for every player and then drops the map. Outfit
 * records are read through GetData, with column 4 holding the type, column 2 the asset name and
 * column 3 the bone path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Token: 0x020000CF RID: 207
public partial class OutfitManager : SingletonMonoBehaviour<OutfitManager>
{
	/// <summary>
	/// Creates the map only when it is absent, so repeated calls keep the existing entries.
	/// </summary>
	public void Init()
	{
		if (this.playerOutfitContainer == null)
		{
			this.playerOutfitContainer = new Dictionary<PlayerCtrl, outfitContainer>();
		}
	}

	/// <summary>
	/// The method returns to its caller at the await, so the new item is in place only once loading
	/// finishes. The player must already have a container in the map, or the dictionary indexer
	/// throws KeyNotFoundException.
	/// </summary>
	public async void WearOutfit(int outfitID, PlayerCtrl playerCtrl, bool isInGameScene)
	{
		// The skip check compares against the main-player IDs of the container, not against the
		// per-slot IDs written below.
		if (!this.IsWearingOutfit(outfitID, this.playerOutfitContainer[playerCtrl]))
		{
			outfitContainer container = this.playerOutfitContainer[playerCtrl];
			int type = (int)OutfitManager.GetData(outfitID, 4);
			int sameTypeID = this.WearingOutfitInSameTypeID((OutfitType)type, container);
			// Head items are kept per character, so the current head ID comes from the charID
			// entry instead of the main-player value.
			if ((OutfitType)type == OutfitType.HeadOutfit)
			{
				sameTypeID = container.GetHeadOutfit[playerCtrl.charID];
			}
			// The old item is removed only when GetOutfit finds one for this type and ID, which
			// frees the slot before the new object fills it.
			if (OutfitManager.GetOutfit((OutfitType)type, sameTypeID) != null)
			{
				this.UnwearOutfit(sameTypeID, playerCtrl);
			}
			// If the load yields null, nothing further changes, but an old item removed above
			// stays removed.
			GameObject outfitAsset = await ResManager.instance.LoadAssetAsync<GameObject>(StaticString.OutfitAsset + "/" + (string)OutfitManager.GetData(outfitID, 2));
			if (outfitAsset != null)
			{
				string outfitBonePath = (string)OutfitManager.GetData(outfitID, 3);
				// WornOutfit is indexed by the numeric type, the same index UnwearOutfit reads and
				// destroys.
				container.WornOutfit[type] = playerCtrl.GetModelPart(outfitAsset, outfitBonePath, isInGameScene);
				if (OutfitManager.GetOutfit((OutfitType)type, sameTypeID) == null)
				{
					OutfitManager.GetOutfit((OutfitType)type, sameTypeID);
				}
				// Only head, body and the two foot types record their ID here; other types get an
				// object in WornOutfit but no stored ID.
				switch ((OutfitType)type)
				{
				case OutfitType.HeadOutfit:
					container.GetHeadOutfit[playerCtrl.charID] = outfitID;
					break;
				case OutfitType.BodyOutfit:
					container.GetBodyOutfit = outfitID;
					break;
				case OutfitType.FootOutfit_L:
					container.GetFootOutfit_L = outfitID;
					break;
				case OutfitType.FootOutfit_R:
					container.GetFootOutfit_R = outfitID;
					break;
				}
				// In the lobby, a head item also sets the colour extra: voiceOnly when data column
				// 1 equals 2, otherwise None.
				if ((int)OutfitManager.GetData(outfitID, 4) == (int)OutfitType.HeadOutfit && SceneManager.Instance.CurrentSceneName == SceneConst.Lobby)
				{
					if ((int)OutfitManager.GetData(outfitID, 1) == 2)
					{
						playerCtrl.SetColor(PlayerCtrl.Extra.voiceOnly);
					}
					else
					{
						playerCtrl.SetColor(PlayerCtrl.Extra.None);
					}
				}
			}
		}
		else
		{
			Log.Warning(null, new object[]
			{
				outfitID + " is wearing, no have to replace it!"
			});
		}
	}

	/// <summary>
	/// Maps a type to a main-player ID. Accessories, HeadOutfit, BodyOutfit, Mask, FootOutfit_L and
	/// Color return the accessory, head, body, face, foot and skin IDs; every other type, including
	/// EyeOutfit and FootOutfit_R, returns 0.
	/// </summary>
	private int WearingOutfitInSameTypeID(OutfitType type, outfitContainer container)
	{
        int accessoriesID = container.getMainPlayerOutfit.GetAccessoriesID;
        int headID = container.getMainPlayerOutfit.GetHeadID;
        int faceID = container.getMainPlayerOutfit.GetFaceID;
        int bodyID = container.getMainPlayerOutfit.GetBodyID;
        int footID = container.getMainPlayerOutfit.GetFootID;
        int skinID = container.getMainPlayerOutfit.GetSkinID;
        

        if (type == OutfitType.HeadOutfit && headID == 0)
        {
            return 0;
        }

        // The nested <= tests depend on the enum's numeric order to narrow the search; the mapping
        // they reach is the one listed for this method.
        if (type <= OutfitType.Mask)
		{
			if (type <= OutfitType.HeadOutfit)
			{
				if (type != OutfitType.Accessories)
				{
					if (type != OutfitType.HeadOutfit)
					{

						return 0;
					}
                    return headID;
                }
				return accessoriesID;

            }
			else if (type != OutfitType.EyeOutfit)
			{
				if (type == OutfitType.BodyOutfit)
				{
                    return bodyID;
                }
				if (type != OutfitType.Mask)
				{

					return 0;
				}
				return faceID;
            }
        }
		else if (type <= OutfitType.ColorOutfit)
		{
			if (type != OutfitType.FootOutfit_L)
			{
				if (type != OutfitType.FootOutfit_R)
				{
                    
					if (type != OutfitType.ColorOutfit)
					{
                        return 0;
					}
					return 0;
				}
				return 0;
			}
            return footID;
        }
		else
		{
			if (type != OutfitType.SuperCap)
			{
				if (type == OutfitType.Color)
				{
                    return skinID;
                }
				if (type == OutfitType.Hand)
				{
                    return 0;
                }

                return 0;
            }
			else
			{
				if (GameModeManager.IsInGroupLobby())
				{
					return 0;
				}
				return 0;
			}
		}
		return 0;
	}

	/// <summary>
	/// Matches the ID against all six main-player IDs regardless of type, so passing 0 returns true
	/// whenever any of those IDs is 0.
	/// </summary>
	private bool IsWearingOutfit(int outfitID, outfitContainer container)
	{
        int accessoriesID = container.getMainPlayerOutfit.GetAccessoriesID;
        int headID = container.getMainPlayerOutfit.GetHeadID;
        int faceID = container.getMainPlayerOutfit.GetFaceID;
        int bodyID = container.getMainPlayerOutfit.GetBodyID;
        int footID = container.getMainPlayerOutfit.GetFootID;
        int skinID = container.getMainPlayerOutfit.GetSkinID;

        if (accessoriesID == outfitID || headID == outfitID || faceID == outfitID || bodyID == outfitID || footID == outfitID || skinID == outfitID)
        {
            return true;
        }
        return false;
    }

	public void UnwearOutfit(int outfitID, PlayerCtrl playerCtrl)
	{
		int type = int.Parse(OutfitManager.GetData(outfitID, 4).ToString());
		// The type is found by parsing column 4 as text. Types above outfitSection are ignored
		// entirely, with no destroy and no ID reset.
		if (type <= OutfitManager.outfitSection)
		{
			// The shared field is overwritten on each call and read only within this method.
			this.wearingOutfit = this.playerOutfitContainer[playerCtrl].WornOutfit[type];
			// Unity's bool conversion is false for a missing or destroyed object, so an empty slot
			// skips destruction but still gets its ID zeroed below.
			if (this.wearingOutfit)
			{
				// An item carrying HandImpact also clears isCatchBall. When a stun-ball child
				// exists and the player has StickyNinjaCtrl, a ball stuck to the cheek is moved
				// back to the hand.
				if (this.wearingOutfit.GetComponent<HandImpact>())
				{
					playerCtrl.isCatchBall = false;
					Transform component = this.wearingOutfit.GetComponent<Transform>();
					Transform stunBall = playerCtrl.transform.Find(StaticString.StunBall);
					if (stunBall != null && playerCtrl.GetComponent<StickyNinjaCtrl>())
					{
						if (playerCtrl.GetComponent<StickyNinjaCtrl>().isAttachBallToCheek)
						{
							playerCtrl.GetComponent<StickyNinjaCtrl>().DetachBallToHand();
						}
					}
				}
				// Unity's Destroy takes effect at the end of the current frame.
				UnityEngine.Object.Destroy(this.wearingOutfit);
			}
			// Only head, body and foot slots have an ID to zero; any other type logs an error,
			// although its object has already been destroyed above.
			switch ((OutfitType)type)
			{
			case OutfitType.HeadOutfit:
				this.playerOutfitContainer[playerCtrl].GetHeadOutfit[playerCtrl.charID] = 0;
				break;
			case OutfitType.BodyOutfit:
				this.playerOutfitContainer[playerCtrl].GetBodyOutfit = 0;
				break;
			case OutfitType.FootOutfit_L:
				this.playerOutfitContainer[playerCtrl].GetFootOutfit_L = 0;
				break;
			case OutfitType.FootOutfit_R:
				this.playerOutfitContainer[playerCtrl].GetFootOutfit_R = 0;
				break;
			default:
				Log.Error(null, new object[]
				{
					"Wrong outfitType number = ",
					type,
					", you can not unwear that"
				});
				break;
			}
			// Removing a head item in the lobby resets the colour extra to None, undoing what
			// WearOutfit set.
			if ((int)OutfitManager.GetData(outfitID, 4) == (int)OutfitType.HeadOutfit && SceneManager.Instance.CurrentSceneName == SceneConst.Lobby)
			{
				playerCtrl.SetColor(PlayerCtrl.Extra.None);
			}
		}
	}

	/// <summary>
	/// Unwears every non-zero slot ID of each player, then sets the map to null. After that,
	/// WearOutfit and UnwearOutfit throw on the null map until Init runs again. UnwearOutfit only
	/// changes the stored containers, not the keys, so it does not disturb the foreach over Keys.
	/// </summary>
	public void ClearData()
	{
		foreach (PlayerCtrl key in this.playerOutfitContainer.Keys)
		{
			if (this.playerOutfitContainer[key].GetAccessoriesID != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetAccessoriesID, key);
			}
			if (this.playerOutfitContainer[key].GetBodyOutfit != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetBodyOutfit, key);
			}
			if (this.playerOutfitContainer[key].GetEyeOutfit != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetEyeOutfit, key);
			}

            // Head items are stored per character index, so each array entry is removed
            // separately.
            for (int i = 0; i < this.playerOutfitContainer[key].GetHeadOutfit.Length; i++)
            {
                if (this.playerOutfitContainer[key].GetHeadOutfit[i] != 0)
                {
                    this.UnwearOutfit(this.playerOutfitContainer[key].GetHeadOutfit[i], key);
                }
            }

			if (this.playerOutfitContainer[key].GetMask != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetMask, key);
			}
			if (this.playerOutfitContainer[key].GetFootOutfit_L != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetFootOutfit_L, key);
			}
			if (this.playerOutfitContainer[key].GetFootOutfit_R != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetFootOutfit_R, key);
			}
			if (this.playerOutfitContainer[key].GetPlayerColor != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetPlayerColor, key);
			}
			if (this.playerOutfitContainer[key].GetSuperCap != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetSuperCap, key);
			}
			if (this.playerOutfitContainer[key].GetHand != 0)
			{
				this.UnwearOutfit(this.playerOutfitContainer[key].GetHand, key);
			}
		}
		this.playerOutfitContainer = null;
	}

	/// <summary>
	/// Keyed by player; null before Init and after ClearData.
	/// </summary>
	private Dictionary<PlayerCtrl, outfitContainer> playerOutfitContainer;

	/// <summary>
	/// Holds the slot object that UnwearOutfit is currently handling.
	/// </summary>
	private GameObject wearingOutfit;
}
