using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000378 RID: 888
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedInt : Action
    {
        // Token: 0x04000DB8 RID: 3512
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedInt targetValue;

        // Token: 0x04000DB9 RID: 3513
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedInt targetVariable;

        // Token: 0x060011DB RID: 4571
        [Address(RVA = "0x701988", Offset = "0x701988", VA = "0x701988", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
