public enum EquipAnim
{
}
