public interface IDataBean
{
}
