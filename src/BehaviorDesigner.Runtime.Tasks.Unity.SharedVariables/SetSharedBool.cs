using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000373 RID: 883
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedBool : Action
    {
        // Token: 0x04000DAD RID: 3501
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedBool targetValue;

        // Token: 0x04000DAE RID: 3502
        [RequiredField]
        [Tooltip("The SharedVariable to set the value of")]
        public SharedBool targetVariable;

        // Token: 0x060011CC RID: 4556
        [Address(RVA = "0x701498", Offset = "0x701498", VA = "0x701498", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
