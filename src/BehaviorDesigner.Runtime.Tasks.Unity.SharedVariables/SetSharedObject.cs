using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000379 RID: 889
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedObject : Action
    {
        // Token: 0x04000DBA RID: 3514
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedObject targetValue;

        // Token: 0x04000DBB RID: 3515
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedObject targetVariable;

        // Token: 0x060011DE RID: 4574
        [Address(RVA = "0x701A60", Offset = "0x701A60", VA = "0x701A60", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
