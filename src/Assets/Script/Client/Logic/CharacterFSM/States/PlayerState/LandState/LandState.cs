/*
 * Base for grounded player states, giving them a ground probe and a landing impulse that then
 * decays. LandCheck relies on the hit that CheckOnGround stores. On landing it sets the rigidbody
 * velocity to a boost and records its size in _remainPower. ResumePower, called repeatedly,
 * shrinks that power and rescales the velocity. Once the power is nearly zero it switches to
 * Standing.
 */
using UnityEngine;

public abstract class LandState : PlayerStateBase
{
    private float _resumePowerTime;
    private RaycastHit _hit;
    private float _remainPower;
    private float _resumeInterval;

    public bool LandCheck()
    {
        // A landing counts only if the ground hit lies within 0.3 units below the position. The
        // boost is four times the ground's velocity, plus 30 times the fall speed added upward.
        if (CheckOnGround() && _ctrl.Position.y-_hit.point.y <= 0.3f)
        {
            Vector3 v = ComputeVelocity(_hit.transform);
            Vector3 addPower = v * 4f;
            if (_ctrl.Velocity.y < 0)
            {
                addPower.y += -_ctrl.Velocity.y * 30;
            }

            _remainPower = addPower.magnitude;
            // Example: with MaxSpeed 12 and power 6, (12-6)/(8-1) is about 0.86, which the clamp
            // raises to 2 (range MaxSpeed/6 to MaxSpeed).
            _resumeInterval = (FSMCfg.MaxSpeed - _remainPower) / (FSMCfg.MaxSpeed / 1.5f - 1);
            _resumeInterval = Mathf.Clamp(_resumeInterval, FSMCfg.MaxSpeed / 6, FSMCfg.MaxSpeed);
            _ctrl.Rigidbody.velocity = addPower;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Casts 1.8 units straight down against the Ground layer and leaves the hit in _hit for
    /// LandCheck.
    /// </summary>
    protected bool CheckOnGround()
    {
        Vector3 endPos = _ctrl.Position;
        endPos.y -= 1.8f;
        if (Physics.Linecast(_ctrl.Position, endPos, out _hit, LayerMask.GetMask("Ground")))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ground without a rigidbody is treated as still.
    /// </summary>
    protected Vector3 ComputeVelocity(Transform ground)
    {
        Rigidbody body = ground.GetComponent<Rigidbody>();
        return body != null ? body.velocity : Vector3.zero;
    }

    public void ResumePower()
    {
        if (_remainPower <= 0.001f)
        {
            _ctrl.ChangePlayerState(PlayerState.Standing);
            return;
        }
        // Each step lowers the power by 0.001 × _resumeInterval, at most one step per call and
        // only after 0.0008 s of game time has passed; with interval 2 that is 0.002 per step.
        if (Time.time - _resumePowerTime > 0.0008f)
        {
            _resumePowerTime = Time.time;
            _remainPower -= 0.001f * _resumeInterval;
        }
        // Keeps the current direction but sets the speed to the remaining power; a zero velocity
        // stays zero because its normalized form is zero.
        Vector3 vel = _ctrl.Rigidbody.velocity.normalized;
        vel *= _remainPower;
        _ctrl.Rigidbody.velocity = vel;
    }
}
