// Stand-in for a message broker: no CAP transport package is served here. It keeps CAP's messages
// in this process, so publisher and subscribers must share one container. The tests and the
// example compile it; the library does not.
using DotNetCore.CAP;
using DotNetCore.CAP.Messages;
using DotNetCore.CAP.Transport;

using Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace VelraTro.Stubs
{
    /// <summary>
    /// Registered with CapOptions.RegisterExtension; one instance is both the transport and the
    /// consumer client factory.
    /// </summary>
    public sealed class InMemoryMessageQueue : ICapOptionsExtension, ITransport, IConsumerClientFactory
    {
        private readonly ConcurrentDictionary<Client, bool> _clients = new ConcurrentDictionary<Client, bool>();

        public BrokerAddress BrokerAddress => new BrokerAddress("InMemory", "localhost");

        public void AddServices(IServiceCollection services)
        {
            services.AddSingleton(new CapMessageQueueMakerService("InMemory"));
            services.AddSingleton<ITransport>(this);
            services.AddSingleton<IConsumerClientFactory>(this);
        }

        /// <summary>
        /// Queues the message for every client subscribed to its name.
        /// </summary>
        public Task<OperateResult> SendAsync(TransportMessage message)
        {
            foreach (var client in _clients.Keys)
                if (client.Topics.ContainsKey(message.GetName()))
                    client.Queue.Writer.TryWrite(message);
            return Task.FromResult(OperateResult.Success);
        }

        public Task<IConsumerClient> CreateAsync(string groupName, byte groupConcurrent)
        {
            var client = new Client(this, groupName);
            _clients[client] = true;
            return Task.FromResult<IConsumerClient>(client);
        }

        private sealed class Client : IConsumerClient
        {
            private readonly InMemoryMessageQueue _queue;
            private readonly string _groupName;

            public Client(InMemoryMessageQueue queue, string groupName)
            {
                _queue = queue;
                _groupName = groupName;
            }

            public ConcurrentDictionary<string, bool> Topics { get; } = new ConcurrentDictionary<string, bool>();

            public Channel<TransportMessage> Queue { get; } = Channel.CreateUnbounded<TransportMessage>();

            public BrokerAddress BrokerAddress => _queue.BrokerAddress;

            public Func<TransportMessage, object, Task> OnMessageCallback { get; set; }

            public Action<LogMessageEventArgs> OnLogCallback { get; set; }

            public Task<ICollection<string>> FetchTopicsAsync(IEnumerable<string> topicNames)
                => Task.FromResult<ICollection<string>>(new List<string>(topicNames));

            public Task SubscribeAsync(IEnumerable<string> topics)
            {
                foreach (var topic in topics) Topics[topic] = true;
                return Task.CompletedTask;
            }

            /// <summary>
            /// Hands each queued message on, marked with this client's group, until cancelled.
            /// </summary>
            public async Task ListeningAsync(TimeSpan timeout, CancellationToken cancellationToken)
            {
                await foreach (var message in Queue.Reader.ReadAllAsync(cancellationToken))
                {
                    var headers = new Dictionary<string, string>(message.Headers) { [Headers.Group] = _groupName };
                    await OnMessageCallback(new TransportMessage(headers, message.Body), null);
                }
            }

            public Task CommitAsync(object sender) => Task.CompletedTask;

            public Task RejectAsync(object sender) => Task.CompletedTask;

            public ValueTask DisposeAsync()
            {
                _queue._clients.TryRemove(this, out _);
                return ValueTask.CompletedTask;
            }
        }
    }
}
