namespace RalviVik.OCR.Services.OCRService
{
	using RalviVik.OCR.Common;

	public abstract class CacheItem
	{
		public IOCRProcess[] GetProcesses()
		{
			return this.states.GetProcesses();
		}

		/// <summary>
		/// Forgets every process, so afterwards no process is reported as holding the document
		/// open.
		/// </summary>
		public void Close()
		{
			this.states.Clear();
		}

		public bool IsOpen(Process process)
		{
			return this.states.IsOpen(process);
		}

		public void SetState(Process process, DocumentStateOnProcess state)
		{
			this.states.Set(process, state);
		}

		/// <summary>
		/// Notice the process that the document is not open on the process any more. Thus the
		/// amount memory can be reduced. If the process crashes the distribution of the memory might
		/// be changed.
		/// </summary>
		/// <param name="process">The process of the document.</param>
		public void SetRemovedOnProcess(IOCRProcess process)
		{
			// This drops the entry entirely rather than changing its state, so IsOpen returns
			// false for this process afterwards.
			this.states.Remove(process.Id);
		}

		protected AttachedProcessList states = new AttachedProcessList();
	}
}
