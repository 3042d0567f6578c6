using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000375 RID: 885
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedFloat : Action
    {
        // Token: 0x04000DB1 RID: 3505
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedFloat targetValue;

        // Token: 0x04000DB2 RID: 3506
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedFloat targetVariable;

        // Token: 0x060011D2 RID: 4562
        [Address(RVA = "0x701688", Offset = "0x701688", VA = "0x701688", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
