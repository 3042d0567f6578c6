public interface IDataBean
{
}

namespace Framework
{
}
