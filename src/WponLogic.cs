/*
 * Overrides WponLogicBase's Equip, FixedUpdate and CheckDmg; exposes a public AtkDir vector.
 */
using UnityEngine;

public class WponLogic:WponLogicBase
{
    public Vector3 AtkDir;

    public override void Equip(PlayerCtrl ctrl) { }
    void Update() { }
    protected override void FixedUpdate() { }
    protected override void CheckDmg(Transform trans) { }
}
