using UnityEngine;

public abstract class LandState : PlayerStateBase
{
    private float _resumePowerTime;
    private RaycastHit _hit;
    private float _remainPower;
    private float _resumeInterval;

    public bool LandCheck()
    {
        if (CheckOnGround() && m_Parter.Position.y-_hit.point.y <= 0.3f)
        {
            Vector3 v = ComputeVelocity(_hit.transform);
            Vector3 addPower = v * 4f;
            if (m_Parter.Velocity.y < 0)
            {
                addPower.y += -m_Parter.Velocity.y * 30;
            }

            _remainPower = addPower.magnitude;
            _resumeInterval = (FSMCfg.MaxSpeed - _remainPower) / (FSMCfg.MaxSpeed / 1.5f - 1);
            _resumeInterval = Mathf.Clamp(_resumeInterval, FSMCfg.MaxSpeed / 6, FSMCfg.MaxSpeed);
            m_Parter.Rigidbody.velocity = addPower;
            return true;
        }

        return false;
    }

    protected bool CheckOnGround()
    {
        Vector3 endPos = m_Parter.Position;
        endPos.y -= 1.8f;
        if (Physics.Linecast(m_Parter.Position, endPos, out _hit, LayerMask.GetMask("Ground")))
        {
            return true;
        }

        return false;
    }

    public void ResumePower()
    {
        if (_remainPower <= 0.001f)
        {
            m_Parter.FSM.ChangeState(EFSMState.Standing);
            return;
        }
        if (Time.time - _resumePowerTime > 0.0008f)
        {
            _resumePowerTime = Time.time;
            _remainPower -= 0.001f * _resumeInterval;
        }
        Vector3 vel = m_Parter.Rigidbody.velocity.normalized;
        vel *= _remainPower;
        m_Parter.Rigidbody.velocity = vel;
    }
}
