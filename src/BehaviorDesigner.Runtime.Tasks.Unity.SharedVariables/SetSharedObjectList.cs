using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037A RID: 890
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedObjectList : Action
    {
        // Token: 0x04000DBC RID: 3516
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedObjectList targetValue;

        // Token: 0x04000DBD RID: 3517
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedObjectList targetVariable;

        // Token: 0x060011E1 RID: 4577
        [Address(RVA = "0x701B18", Offset = "0x701B18", VA = "0x701B18", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
