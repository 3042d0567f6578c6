/// <summary>
/// Marker interface with no members; implementing it adds no requirements.
/// </summary>
public interface IDataBean
{
}
