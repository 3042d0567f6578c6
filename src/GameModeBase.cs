/*
 * Abstract base for a game mode. Subclasses implement the lifecycle steps Init, GameStart,
 * OnUpdate, the per-second countdown, GameOver and Clear, plus LoadUI. The base holds the current
 * ModeState, an event notifier keyed by ushort, a render queue value and the player index.
 */
using UnityEngine;

public abstract class GameModeBase {
    protected ModeState _modeState;
    protected EventNotifyBase<ushort> _notify;
    private int _renderQ;
    protected int _playerIndex;
    public ModeState ModeState1 {
        get;
    }

    public EventNotifyBase<ushort> Notify {
        get;
    }

    public abstract void Init();

    public abstract void GameStart(object[] data);

    public abstract void OnUpdate();

    public abstract void GameOver();

    public abstract void Clear();

    public abstract void GameCountDownEverySec(int nowTime);

    protected abstract void LoadUI();

    public virtual void ExitGame() {
    }

    public int GetRenderQ() {
        return default(int);
    }

    public virtual void MissionEnd() {
    }

    public int GetPlayerIndex() {
        return default(int);
    }

    public void SetModeState(ModeState state) {
    }

    protected virtual void NotifyModeState() {
    }

    /// <summary>
    /// Phases a mode can be in, as held in _modeState.
    /// </summary>
    public enum ModeState {
        Wait = 0,
        Start = 1,
        End = 2
    }
}
