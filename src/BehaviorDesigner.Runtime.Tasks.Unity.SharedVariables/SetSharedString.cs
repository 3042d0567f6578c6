using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037D RID: 893
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedString : Action
    {
        // Token: 0x04000DC2 RID: 3522
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedString targetValue;

        // Token: 0x04000DC3 RID: 3523
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedString targetVariable;

        // Token: 0x060011EA RID: 4586
        [Address(RVA = "0x701E58", Offset = "0x701E58", VA = "0x701E58", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
