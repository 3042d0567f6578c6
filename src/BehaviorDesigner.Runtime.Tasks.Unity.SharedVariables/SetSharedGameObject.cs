using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000376 RID: 886
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedGameObject : Action
    {
        // Token: 0x04000DB3 RID: 3507
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedGameObject targetValue;

        // Token: 0x04000DB4 RID: 3508
        [RequiredField]
        [Tooltip("The SharedVariable to set the value of")]
        public SharedGameObject targetVariable;

        // Token: 0x04000DB5 RID: 3509
        [Tooltip("If the value is null, can the variable equal null?")]
        public SharedBool valueCanBeNull;

        // Token: 0x060011D5 RID: 4565
        [Address(RVA = "0x7017FC", Offset = "0x7017FC", VA = "0x7017FC", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
