/*
 * Spawns the local player when the scene starts. Awake defers GameStart, which calls AddPlayer.
 * AddPlayer instantiates the player through Addressables, sets every listed player's score to 1,
 * and wires the player's controller, movement component and camera follower. It then starts the
 * ScaleAll coroutine and calls GiveRandomWeapon, which loads five weapons, keeps one at random and
 * destroys the rest.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using System.Collections;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using DG.Tweening;

public class GameSceneLauncher : MonoBehaviour
{
    private int _playerCount;

    private int _myPlayerId;
    private CameraFollow _cameraFollow;

    private void Awake()
    {
        // GameStart is scheduled through Invoke rather than called directly inside Awake.
        Invoke(nameof(GameStart),0f);
    }

    private void Start()
    {
        
       
    }

    void Update()
    {
    }
    private void GameStart()
    {
        AddPlayer();
    }
    private async void AddPlayer()
    {
        var playerManager = PlayerManager.Instance;
        
        var prefabTransform = PlayerPrefab.transform;
        
        
        // Writes onto the prefab's own transform; that position is then passed as the spawn point.
        prefabTransform.position = Vector3.up * 1.35f;
        _myPlayerId = playerManager.MyPlayerId;
        var instantiate = Addressables.Instantiate(PlayerPrefab.transform, prefabTransform.position, Quaternion.identity);
        // Everything after this await runs only once the Addressables instance exists, so GM and
        // the score table are set up after the player object is created.
        GameObject asset =  await instantiate.Task;
        GM.inst.Init();
        // Each player in PlayerList starts with a score of 1; duplicates in the list just
        // overwrite the same key.
        foreach (var player in playerManager.PlayerList) GM.inst._playerScore[player] = 1;
        var ctrl = asset.GetComponent<PlayerCtrl>();
        playerManager.mainPlayer = ctrl;
        (ctrl.MoveComponent = new PlayerMoveComponent()).Init(ctrl);
        // The found CameraFollow is stored both on the controller and in _cameraFollow.
        ctrl.CamFollower = _cameraFollow = FindObjectOfType<CameraFollow>();
        StartCoroutine(ScaleAll(asset, ctrl)); 
        GiveRandomWeapon(ctrl);
       
        
        
        
    }

    /// <summary>
    /// Each tween lasts 0.5 s and is followed by a 0.5 s wait, so the nine axis changes play one
    /// after another over about 4.5 s, ending at scale (1, 1, 1).
    /// </summary>
    public IEnumerator ScaleAll(GameObject gameObject, PlayerCtrl ctrl)
    {
        
        
        DOTween.Sequence().Append(gameObject.transform.DOScaleX(1.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleY(0.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleZ(0.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleY(1.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleX(0.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleZ(1.5f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleY(1f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleX(1f, .5f)).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(.5f);
        DOTween.Sequence().Append(gameObject.transform.DOScaleZ(1f, .5f)).SetEase(Ease.OutBounce);
        
        yield break;
    }

    private async void GiveRandomWeapon(PlayerCtrl ctrl)
    {
        
        // All five weapons are awaited one by one before any choice is made.
        var g = await Addressables.Instantiate(new AssetReferenceGameObject(GameData.Weapon.Ak47)).Task;
        var f = await Addressables.Instantiate(new AssetReferenceGameObject(GameData.Weapon.AmericanWeapon)).Task;
        var outgame = await Addressables.Instantiate(new AssetReferenceGameObject(GameData.Weapon.Outgame)).Task;
        var m4s90 = await Addressables.Instantiate(new AssetReferenceGameObject(GameData.Weapon.M4s90)).Task;
        var r500 = await Addressables.Instantiate(new AssetReferenceGameObject(GameData.Weapon.R500)).Task;
        g.SetActive(true);
        // The int overload of Random.Range excludes the maximum, so gunIndex is 0–4. Index 4
        // matches no branch, so g stays as the weapon.
        var gunIndex = Random.Range(0, 5);
        Debug.Log("the gun is " + gunIndex);
        // Weapons are parented to this launcher's transform, not to the player.
        g.transform.parent = transform;
        ctrl.Weapon = g.GetComponent<RangedWponLogic>();
        if (gunIndex == 0)
        {
            g.SetActive(false);
            f.SetActive(true);
            f.transform.parent = transform;

            ctrl.Weapon = f.GetComponent<RangedWponLogic>();
        }
        else if (gunIndex == 1)
        {
            g.SetActive(false);
            outgame.SetActive(true);
            outgame.transform.parent = transform;

            ctrl.Weapon = outgame.GetComponent<RangedWponLogic>();
        }
        else if (gunIndex == 2)
        {
            g.SetActive(false);
            m4s90.SetActive(true);
            m4s90.transform.parent = transform;

            ctrl.Weapon = m4s90.GetComponent<RangedWponLogic>();
        }
        else if (gunIndex == 3)
        {
            r500.SetActive(true);
            r500.transform.parent = transform;

            g.SetActive(false);
            ctrl.Weapon = r500.GetComponent<RangedWponLogic>();
        }
        // Every instance except the chosen weapon's GameObject is destroyed.
        foreach (var gun in new[] { g, f, outgame, m4s90, r500 }) if (gun != ctrl.Weapon.gameObject) Destroy(gun);
        ctrl.Weapon.Equip(ctrl);
    }
}
