using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037E RID: 894
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedTransform : Action
    {
        // Token: 0x04000DC4 RID: 3524
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedTransform targetValue;

        // Token: 0x04000DC5 RID: 3525
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedTransform targetVariable;

        // Token: 0x060011ED RID: 4589
        [Address(RVA = "0x701FDC", Offset = "0x701FDC", VA = "0x701FDC", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
