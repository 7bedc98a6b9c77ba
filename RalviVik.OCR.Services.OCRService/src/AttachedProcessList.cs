namespace RalviVik.OCR.Services.OCRService
{
	using System;
	using System.Collections.Generic;
	using System.Threading;

	using RalviVik.OCR.Common;
	using RalviVik.OCR.Services.OCRService.Exceptions;

	/// <summary>
	/// Thread-safe map from process id to this document's state on that process. Every read and
	/// write goes through statesLock.
	/// </summary>
	public class AttachedProcessList
	{
		private Dictionary<int, AttachedProcess> states = new Dictionary<int, AttachedProcess > ();

		private ReaderWriterLockSlim statesLock = new ReaderWriterLockSlim();

		public int Count
		{
			// The value is a snapshot and can be stale as soon as the read lock is released.
			get
			{
				int count = 0;
				this.statesLock.EnterReadLock();
				try
				{
					count = this.states.Count;
				}
				finally
				{
					this.statesLock.ExitReadLock();
				}

				return count;
			}
		}

		/// <summary>
		/// Like Count, the answer holds only while the read lock is held.
		/// </summary>
		public bool Contains(int processId)
		{
			bool contains = false;
			this.statesLock.EnterReadLock();

			try
			{
				contains = this.states.ContainsKey(processId);
			}
			finally
			{
				this.statesLock.ExitReadLock();
			}

			return contains;
		}

		/// <summary>
		/// Entries are keyed by Process.Id. Dictionary.Add throws if that id is already present, so
		/// use Set to overwrite a state.
		/// </summary>
		public void Add(AttachedProcess cacheItemStateOfProcess)
		{
			this.statesLock.EnterWriteLock();
			try
			{
				this.states.Add(cacheItemStateOfProcess.Process.Id, cacheItemStateOfProcess);
			}
			finally
			{
				this.statesLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Removing an id that has no entry does nothing.
		/// </summary>
		public void Remove(int processId)
		{
			this.statesLock.EnterWriteLock();
			try
			{
				this.states.Remove(processId);
			}
			finally
			{
				this.statesLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// This function iterates every process in the list and checks if it belongs to the
		/// OCR provider with the given guid. Additionally it checks if the document is open on the
		/// process. If the document is open, this process is returned and thus the document needn't
		/// be sent to the OCR again. If the document is not open, but the OCR provider is right, the
		/// OCR process is marked. These processes will be removed from the list after iterating the list has finished.
		/// </summary>
		/// <param name="providerGuid">The guid of the OCR provider.</param>
		/// <returns>If the document is open in an OCR process. Otherwise null is returned.</returns>
		public IOCRProcess FindAttachedProcess(Guid providerGuid)
		{
			var attachedProcessesToCleanUp = new List<RalviVik.Common.ProcessPool.IProcess>();
			IOCRProcess attachedProcess = null;

			this.statesLock.EnterReadLock();
			try
			{
				foreach (var processItem in this.states.Values)
				{
					// If several processes qualify, the one visited last is returned, and
					// dictionary order is not defined.
					if (processItem.Process.Provider == providerGuid)
					{
						if (processItem.State == DocumentStateOnProcess.Open && processItem.Process.State == RalviVik.Common.ProcessPool.ProcessState.Idle)
						{
							attachedProcess = processItem.Process;
						}
						else
						{
							attachedProcessesToCleanUp.Add(processItem.Process);
						}
					}
				}
			}
			finally
			{
				this.statesLock.ExitReadLock();
			}

			// The read lock must be released first, because a ReaderWriterLockSlim without
			// recursion cannot take the write lock while holding a read lock. Entries can change
			// between the two locks.
			this.statesLock.EnterWriteLock();

			try
			{

				foreach (var item in attachedProcessesToCleanUp)
				{
					this.states.Remove(item.Id);
				}
			}
			catch
			{
				// Any removal failure surfaces as CleaningDocumentCacheFailed. The finally block
				// still releases the write lock.
				throw new CleaningDocumentCacheFailed();
			}
			finally
			{
				this.statesLock.ExitWriteLock();
			}

			return attachedProcess;
		}

		public AttachedProcess Get(Process ocrProcess)
		{
			AttachedProcess state = null;
			// The upgradeable read lock lets Add below take the write lock from inside this block.
			// Only one thread holds it at a time, so two callers cannot both create an entry for
			// the same id.
			this.statesLock.EnterUpgradeableReadLock();
			try
			{
				if (this.states.ContainsKey(ocrProcess.Id))
				{
					state = this.states[ocrProcess.Id];
				}
				else
				{
					state = new AttachedProcess(ocrProcess);
					this.Add(state);
				}
			}
			finally
			{
				this.statesLock.ExitUpgradeableReadLock();
			}
			return state;
		}

		/// <summary>
		/// Returns all processes that are attached to this document.
		/// </summary>
		public IOCRProcess[] GetProcesses()
		{
			this.statesLock.EnterReadLock();
			try
			{
				// This builds a new array, so callers can use it after the lock is gone. Only
				// entries in the Open state are included.
				var states = new List<IOCRProcess>();
				foreach (var state in this.states.Values)
				{
					if (state.State == DocumentStateOnProcess.Open)
					{
						states.Add(state.Process);
					}
				}

				return states.ToArray();
			}
			finally
			{
				this.statesLock.ExitReadLock();
			}
		}

		/// <summary>
		/// Clears the list of all attached OCR processes. If a process thinks the document is still
		/// open, the memory will have to be sent again. Ifthe document is not open, the process 
		/// cannot detect if a UpdateDocument is necessary.
		/// </summary>
		public void Clear()
		{
			this.statesLock.EnterWriteLock();
			try
			{
				this.states.Clear();
			}
			finally
			{
				this.statesLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// If a document is opened on a OCR process, this process will not be killed.
		/// </summary>
		/// <param name="process">The OCR process.</param>
		/// <returns>True is returned if the document is open in the process. Otherwise the return value is false.</returns>
		public bool IsOpen(IOCRProcess process)
		{
			this.statesLock.EnterReadLock();
			try
			{
				// A process with no entry counts as not open.
				if (!this.states.ContainsKey(process.Id))
				{
					return false;
				}

				return this.states[process.Id].State == DocumentStateOnProcess.Open;
			}
			finally
			{
				this.statesLock.ExitReadLock();
			}
		}

		/// <summary>
		/// Every engine process collects some informations about the last opened document. With
		/// this information a external update of the document will be recognized. Thus the document
		/// needn't be sent again. Additionally the state managment is available to determine if the
		/// document is still opened in the OCR process. Thus this process will not be killed by the 
		/// DocumentCache.
		/// </summary>
		internal void Set(IOCRProcess process, DocumentStateOnProcess documentState)
		{
			this.statesLock.EnterWriteLock();
			try
			{
				// Updates the existing entry or creates it, so unlike Add this never fails on a
				// known id.
				if (this.states.ContainsKey(process.Id))
				{
					this.states[process.Id].State = documentState;
				}
				else
				{
					this.states.Add(process.Id, new AttachedProcess(process) { State = documentState });
				}
			}
			finally
			{
				this.statesLock.ExitWriteLock();
			}
		}
	}
}
