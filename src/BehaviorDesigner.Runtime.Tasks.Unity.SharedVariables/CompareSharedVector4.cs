using Il2CppDummyDll;

namespace BehaviorDesigner.Runtime.Tasks.Unity.SharedVariables
{
    // Token: 0x02000372 RID: 882
    [TaskCategory("Unity/SharedVariable")]
    [TaskDescription("Compares two Vector4 SharedVariables. Returns Success if the comparison matches the selected operator. Returns Failure otherwise.")]
    public class CompareSharedVector4 : Conditional
    {
        // Token: 0x04000DAB RID: 3499
        [Tooltip("The first variable to compare")]
        public SharedVector4 variable;

        // Token: 0x04000DAC RID: 3500
        [Tooltip("The variable to compare to")]
        public SharedVector4 compareTo;

        // Token: 0x060011C9 RID: 4553
        [Address(RVA = "0x701334", Offset = "0x701334", VA = "0x701334", Slot = "16")]
        public override void OnReset()
        {
        }
    }
}
