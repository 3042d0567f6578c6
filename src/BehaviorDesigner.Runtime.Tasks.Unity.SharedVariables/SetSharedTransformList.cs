using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037F RID: 895
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedTransformList : Action
    {
        // Token: 0x04000DC6 RID: 3526
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedTransformList targetValue;

        // Token: 0x04000DC7 RID: 3527
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedTransformList targetVariable;

        // Token: 0x060011F0 RID: 4592
        [Address(RVA = "0x702094", Offset = "0x702094", VA = "0x702094", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
