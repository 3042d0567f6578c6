using System;

// One ragdoll part of the player.
[Serializable]
public class JointEntity
{
}
