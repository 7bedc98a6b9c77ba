using System;
using System.ServiceModel;

namespace RalviVik.Jobs
{
    /// <summary>
    /// Makes channels of one contract, so that callers can be handed another factory in tests.
    /// </summary>
    public interface IClientChannelFactory<TChannel>
    {
        TChannel CreateChannel();
    }

    /// <summary>
    /// An IClientChannelFactory over a WCF ChannelFactory.
    /// </summary>
    public class ClientChannelFactory<TChannel> : IClientChannelFactory<TChannel>
    {
        private readonly ChannelFactory<TChannel> factory;

        public ClientChannelFactory(ChannelFactory<TChannel> factory)
        {
            this.factory = factory;
        }

        public TChannel CreateChannel()
        {
            return factory.CreateChannel();
        }
    }
}
