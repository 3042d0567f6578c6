/*
 * Upper-body punching state that keeps left and right punch flags, a next-punch time, a
 * skipped-punch flag and a shared wait instruction. Each side has a punch coroutine and a delay
 * coroutine, and each of these yields null once and then finishes. Private enumerator fields exist
 * for each side.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;


public class State_Punch : AnimatorState
{

    protected bool _punchingLeft;
    protected bool _punchingRight;
    
    protected YieldInstruction _waitPunch;
    
    protected bool controlBody;


    protected float _nextPunchTime;

    protected bool _skippedPunch;
    
    private IEnumerator _leftYield;
    private IEnumerator _rightYield;

    private IEnumerator _delayLeftYield;
    private IEnumerator _delayRightYield;

    /// <summary>
    /// Unlike the lower-body states, this one targets the upper-body layer.
    /// </summary>
    protected override AnimatorLayer _animLayer => AnimatorLayer.UpperBody;

    public override void Init()
    {
        
    }

    public override void End()
    {
        
    }
    public override void Start()
    {
        
    }

    

    protected IEnumerator Punch_Left()
    {
        yield return null;
    }
    
    private IEnumerator DelayCoroutine_Left()
    {
        yield return null; 
    }
    
    protected IEnumerator Punch_Right()
    {
        yield return null;
    }
    
    private IEnumerator DelayCoroutine_Right()
    {
        yield return null;
    }

    public override void Update()
    {
    }

    public override void FixUpdate()
    {
        
    }

    protected void DoPunch()
    {
    }
}
