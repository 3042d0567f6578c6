using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000377 RID: 887
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedGameObjectList : Action
    {
        // Token: 0x04000DB6 RID: 3510
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedGameObjectList targetValue;

        // Token: 0x04000DB7 RID: 3511
        [RequiredField]
        [Tooltip("The SharedVariable to set the value of")]
        public SharedGameObjectList targetVariable;

        // Token: 0x060011D8 RID: 4568
        [Address(RVA = "0x7018D0", Offset = "0x7018D0", VA = "0x7018D0", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
