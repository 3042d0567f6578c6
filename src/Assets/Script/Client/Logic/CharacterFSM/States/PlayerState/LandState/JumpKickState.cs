/*
 * Sets up a jump kick when the state is entered. For the main player it adds a ragdoll and hangs a
 * loaded sphere prefab under the hips bone. When the logic manager's tag is Player, it then
 * schedules two timers. After 0.1 s, SetJoint ties the hips rigidbody with a CharacterJoint to an
 * object placed at the TurretHead-tagged object. After _time, JumpKickEnd returns the character to
 * Stand.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;


[State(PlayerState.JumpKick)]
public class JumpKickState : LandState
{
    private Quaternion _qua;
    private bool _playing = false;
    /// <summary>
    /// Seconds before JumpKickEnd switches the character back to Stand.
    /// </summary>
    private float _time = 1.5f;

    public override void Init(string param)
    {
        // Picks the hips bone: the Ybot skeleton path by default, replaced by the model_02 path
        // when charID is 0.
        GameObject hips = _ctrl.transform.Find("skeleton/Ybot_skeleton:Hips")?.gameObject;
        if (_ctrl.charID == 0)
        {
            hips = _ctrl.transform.Find("skeleton/model_02_0_skeleton:Hips").gameObject;
        }

        _qua = Quaternion.identity;
        if (Game.Instance.LogicManager.Tag == ETag.Player)
        {
            if (_ctrl.IsMainPlayer)
            {
                Ragdoll ragdoll = _ctrl.gameObject.AddComponent<Ragdoll>();
                ragdoll._duration = 2;
                hips.AddComponent<FootSomething>();
                // An empty object named joint is parented to the hips. The sphere prefab goes
                // under it whenever the async load completes, which may be after this method has
                // returned.
                GameObject joint = new GameObject();
                joint.name = "joint";
                LoadOneTime(ResManager.instance.LoadAssetAsync<GameObject>("colsphere"),
                    (colliderHead, bSuccess) =>
                    {
                        // A null asset marks a failed load and skips instantiation.
                        if (bSuccess)
                        {
                            GameObject skeletonsphere = MonoBehaviour.Instantiate(colliderHead);
                            skeletonsphere.transform.SetParent(joint.transform);
                        }
                    });
                joint.transform.SetParent(hips.transform);
            }

            // SetJoint runs after 0.1 s and JumpKickEnd after _time, which is 1.5 s unless
            // changed.
            _ctrl.AddTimer(0.1f, SetJoint, 1);
            _ctrl.AddTimer(_time, JumpKickEnd, 1);
        }
    }

    public override void Start()
    {
    }

    public override void End()
    {
    }

    public override void Update()
    {
    }

    public override bool CanMove()
    {
        return false;
    }

    void JumpKickEnd()
    {
        _ctrl.ChangePlayerState(PlayerState.Stand);
    }

    /// <summary>
    /// Builds a CharacterJoint on a fresh object copying the TurretHead pose, with the hips
    /// rigidbody as its connected body. Nothing is built if no object carries that tag.
    /// </summary>
    void SetJoint()
    {
        GameObject hips = _ctrl.transform.Find("skeleton/Ybot_skeleton:Hips")?.gameObject;
        if (_ctrl.charID == 0)
        {
            hips = _ctrl.transform.Find("skeleton/model_02_0_skeleton:Hips").gameObject;
        }

        GameObject turretHead     = GameObject.FindWithTag("TurretHead");
        if (turretHead != null)
        {
            GameObject jointObject = new GameObject();
            jointObject.transform.position = turretHead.transform.position;
            jointObject.transform.eulerAngles = turretHead.transform.eulerAngles;
            CharacterJoint joint = jointObject.AddComponent<CharacterJoint>();
            joint.axis            = new Vector3(1, 0, 0);
            joint.swingAxis       = new Vector3(0, 1, 0);
            joint.connectedBody   = hips.GetComponent<Rigidbody>();
            // SoftJointLimit is a struct, so each assignment copies its current value and reusing
            // it is fine: twist spans -20 to 20 degrees, swing1 is 45 and swing2 is 270.
            SoftJointLimit limit = new SoftJointLimit();
            limit.limit = -20;
            joint.lowTwistLimit = limit;
            limit.limit = 20;
            joint.highTwistLimit = limit;

            limit.limit = 45;
            joint.swing1Limit = limit;

            limit.limit = 270;
            joint.swing2Limit = limit;
            // Keeps collision between the joined bodies and lets projection pull them back into
            // place when the joint error grows large.
            joint.enableCollision = true;
            joint.projectionMode = JointProjectionMode.PositionAndRotation;
        }
    }

    /// <summary>
    /// Awaits the load task and passes the result to the callback, with the flag true only when the
    /// asset is non-null.
    /// </summary>
    static async void LoadOneTime(Task<GameObject> load, Action<GameObject, bool> onLoaded)
    {
        GameObject go = await load;
        onLoaded(go, go != null);
    }
}
