using System;
using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000374 RID: 884
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Sets the SharedVariable object value.")]
    public class SetSharedColor : Action
    {
        // Token: 0x04000DAF RID: 3503
        [Tooltip("The target value to set the SharedVariable to")]
        public SharedColor targetValue;

        // Token: 0x04000DB0 RID: 3504
        [RequiredField]
        [Tooltip("The SharedVariable to set the value of")]
        public SharedColor targetVariable;

        // Token: 0x060011CF RID: 4559
        [Address(RVA = "0x701584", Offset = "0x701584", VA = "0x701584", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
