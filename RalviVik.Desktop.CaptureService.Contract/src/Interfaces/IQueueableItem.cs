/*
 * Contract for items that carry an integer position, exposed as Ordinal.
 */
namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    public interface IQueueableItem
    {
        int Ordinal { get; }
    }
}
