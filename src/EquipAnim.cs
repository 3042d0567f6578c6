/// <summary>
/// Equip animation enum that declares no values.
/// </summary>
public enum EquipAnim
{
}
