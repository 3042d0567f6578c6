/*
 * Holds a movement speed constant, a player tag, a global game object with logic and player data,
 * and a Ragdoll component that switches the character's Animator off in Start and, once its
 * countdown runs out, switches it back on and removes itself.
 */
using UnityEngine;

public static class FSMCfg
{
    public const float MaxSpeed = 10f;
}

public enum ETag
{
    Player
}

public class Game
{
    public static readonly Game Instance = new Game();

    public LogicManager LogicManager = new LogicManager();

    public PlayerData PlayerData = new PlayerData();
}

public class LogicManager
{
    public ETag Tag;
}

public class PlayerData
{
    public int Injuries;

    public int Stamina;

    public void AddInjuries(int n)
    {
        Injuries += n;
    }

    public void MinusStamina(int n)
    {
        Stamina -= n;
    }
}

public class Ragdoll : MonoBehaviour
{
    public float _duration;

    private Animator _animator;

    private void Start()
    {
        // Start needs a PlayerCtrl on the same GameObject; its Animal field is the Animator turned
        // off here.
        _animator = GetComponent<PlayerCtrl>().Animal;
        _animator.enabled = false;
    }

    private void Update()
    {
        // _duration counts down in seconds, so a value of 0 or less ends the ragdoll on the first
        // Update.
        _duration -= Time.deltaTime;
        if (_duration <= 0f)
        {
            _animator.enabled = true;
            Destroy(this);
        }
    }
}

public class FootSomething : MonoBehaviour
{
}
