using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000371 RID: 881
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Compares two Vector3 SharedVariables. Returns Success if the comparison matches the selected operator. Returns Failure otherwise.")]
    public class CompareSharedVector3 : Conditional
    {
        // Token: 0x04000DA9 RID: 3497
        [Tooltip("The first variable to compare")]
        public SharedVector3 variable;

        // Token: 0x04000DAA RID: 3498
        [Tooltip("The variable to compare to")]
        public SharedVector3 compareTo;

        // Token: 0x060011C6 RID: 4550
        [Address(RVA = "0x70119C", Offset = "0x70119C", VA = "0x70119C", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
