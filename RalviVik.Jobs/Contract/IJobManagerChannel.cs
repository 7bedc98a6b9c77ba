using System.ServiceModel;

namespace RalviVik.Jobs.Contract
{
    /// <summary>
    /// A WCF channel to the job manager; disposing it closes the channel.
    /// </summary>
    public interface IJobManagerChannel : IJobManager, IClientChannel
    {
    }
}
