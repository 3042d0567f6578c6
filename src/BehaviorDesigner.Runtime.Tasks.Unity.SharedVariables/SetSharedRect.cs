using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037C RID: 892
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedRect : Action
    {
        // Token: 0x04000DC0 RID: 3520
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedRect targetValue;

        // Token: 0x04000DC1 RID: 3521
        [RequiredField]
        [Tooltip("The SharedVariable to set the value of")]
        public SharedRect targetVariable;

        // Token: 0x060011E7 RID: 4583
        [Address(RVA = "0x701D5C", Offset = "0x701D5C", VA = "0x701D5C", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
