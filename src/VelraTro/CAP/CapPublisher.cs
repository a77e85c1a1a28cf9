/*
 * Adapts DotNetCore.CAP's publisher to the library's own ICapPublisher, passing each topic name
 * and payload through unchanged; IDependency marks it as a type the container holds.
 */
using VelraTro.Model;
using System.Threading.Tasks;

namespace VelraTro.CAP
{
    /// <summary>
    /// Hands each event on to DotNetCore.CAP's publisher.
    /// </summary>
    public class CapPublisher : ICapPublisher, IDependency
    {
        private readonly DotNetCore.CAP.ICapPublisher _publisher;

        public CapPublisher(DotNetCore.CAP.ICapPublisher publisher)
        {
            _publisher = publisher;
        }

        public Task PublishAsync<T>(string name, T contentObj)
            => _publisher.PublishAsync(name, contentObj);
    }
}
