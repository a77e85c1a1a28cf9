using System.Threading.Tasks;

namespace VelraTro.CAP
{
    /// <summary>
    /// Publishes an event on the CAP bus under a topic name.
    /// </summary>
    public interface ICapPublisher
    {
        Task PublishAsync<T>(string name, T contentObj);
    }
}
