using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000370 RID: 880
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Compares two Vector2 SharedVariables. Returns Success if the comparison matches the selected operator. Returns Failure otherwise.")]
    public class CompareSharedVector2 : Conditional
    {
        // Token: 0x04000DA7 RID: 3495
        [Tooltip("The first variable to compare")]
        public SharedVector2 variable;

        // Token: 0x04000DA8 RID: 3496
        [Tooltip("The variable to compare to")]
        public SharedVector2 compareTo;

        // Token: 0x060011C3 RID: 4547
        [Address(RVA = "0x701004", Offset = "0x701004", VA = "0x701004", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
