using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000380 RID: 896
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedVector2 : Action
    {
        // Token: 0x04000DC8 RID: 3528
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedVector2 targetValue;

        // Token: 0x04000DC9 RID: 3529
        [Tooltip("The SharedVariable to set the value of")]
        [RequiredField]
        public SharedVector2 targetVariable;

        // Token: 0x060011F3 RID: 4595
        [Address(RVA = "0x702154", Offset = "0x702154", VA = "0x702154", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
