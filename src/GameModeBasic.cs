/*
 * Concrete game mode that overrides each abstract lifecycle step of GameModeBase. It adds the
 * public tuning fields WaterDecreaseHp, GameTime and mat and a settable map config. It also has
 * virtual hooks for registering notifications and for player death by id or by PlayerCtrl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameModeBasic : GameModeBase {
    public int WaterDecreaseHp;
    public float GameTime;
    public Material mat;
    protected bool HasInit;
    public SceneConfigBase MapConfig {
        get;
        set;
    }

    public override void Clear() {
    }

    public override void GameOver() {
    }

    protected virtual void AddNotify() {
    }

    protected virtual void PlayerDie(string playerId) {
    }

    public override void Init() {
    }

    public override void OnUpdate() {
    }

    public override void GameStart(object[] data) {
    }

    public override void GameCountDownEverySec(int nowTime) {
    }

    protected override void LoadUI() {
    }

    /// <summary>
    /// Typed as IEnumerator so it can run as a Unity coroutine, stepping from startValue to
    /// endValue over totalTime.
    /// </summary>
    protected IEnumerator LerpTimeScale(float startValue, float endValue, float totalTime) {
        return default(IEnumerator);
    }

    public virtual void PlayerOnDeath(PlayerCtrl ctrl) {
    }

    public GameModeBasic() {
    }
}
