using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x0200037B RID: 891
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedQuaternion : Action
    {
        // Token: 0x04000DBE RID: 3518
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedQuaternion targetValue;

        // Token: 0x04000DBF RID: 3519
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedQuaternion targetVariable;

        // Token: 0x060011E4 RID: 4580
        [Address(RVA = "0x701BE4", Offset = "0x701BE4", VA = "0x701BE4", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
