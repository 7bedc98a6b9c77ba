/*
 * Runs one external worker program per instance and feeds it requests through an in-memory queue.
 * Start launches the program and lets the subclass connect through InitProcess. It then starts a
 * background thread that takes queued requests one at a time and executes them outside the lock.
 * The queue object is also the monitor that AddRequestToQueue pulses and StopWorker wakes. When
 * the program exits, the instance is marked Exited, its thread is stopped and the pool is told
 * through the internal Exited event.
 */
namespace RalviVik.Common.ProcessPool
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.ServiceModel;
    using System.Threading;

    /// <summary>
    /// A worker program started by the pool as "program parentPid url", beside the running
    /// application. Its requests run one after the other on a thread of their own.
    /// </summary>
    public abstract class Process : IProcess
    {
        private readonly string executablePath;
        private readonly string baseUrl;
        /// <summary>
        /// Guarded by its own lock, and also the monitor the worker thread waits on.
        /// </summary>
        private readonly Queue<Request> queue = new Queue<Request>();
        private System.Diagnostics.Process osProcess;
        private Thread worker;
        /// <summary>
        /// Set only by StopWorker and never cleared, so a worker thread started after that returns
        /// at once.
        /// </summary>
        private volatile bool stopping;

        /// <summary>
        /// Set by the subclass; Start reads its Uri for the command line, so it must be assigned
        /// before Start.
        /// </summary>
        protected EndpointAddress endpointAddress;

        protected Process(int processId, string executablePath, string baseUrl)
        {
            this.Id = processId;
            this.executablePath = executablePath;
            this.baseUrl = baseUrl;
            this.State = ProcessState.Found;
            this.LastAccessTime = DateTime.Now;
        }

        internal event Action<Process> Exited;

        internal event Action QueueLengthChanged;

        public int Id { get; private set; }

        public ProcessState State { get; protected set; }

        public EndpointAddress EndpointAddress
        {
            get { return this.endpointAddress; }
        }

        public DateTime LastAccessTime { get; set; }

        public ProcessPriorityClass Priority { get; set; } = ProcessPriorityClass.Normal;

        public int QueueSize
        {
            get
            {
                lock (this.queue)
                {
                    return this.queue.Count;
                }
            }
        }

        /// <summary>True from the moment the pool hands this process out until the request is queued.</summary>
        public bool RequestWaitingToBeQueued { get; set; }

        /// <summary>
        /// Counts only requests still waiting, because the one being executed has already been
        /// dequeued.
        /// </summary>
        public virtual int Load
        {
            get { return this.QueueSize; }
        }

        /// <summary>Connects to the started program; throws when it cannot be reached.</summary>
        protected abstract void InitProcess();

        /// <summary>Asks the program to end.</summary>
        protected abstract void ShutDownProcess();

        /// <summary>Starts the program, waits for its initialization and starts the request thread.</summary>
        public void Start()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.executablePath);
            // The arguments are the current process id followed by the quoted endpoint URI; a
            // relative executable path resolves against the application base directory.
            var info = new ProcessStartInfo(path, string.Format("{0} \"{1}\"", System.Diagnostics.Process.GetCurrentProcess().Id, this.endpointAddress.Uri))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            this.State = ProcessState.Found;
            this.osProcess = System.Diagnostics.Process.Start(info);
            this.osProcess.EnableRaisingEvents = true;
            this.osProcess.Exited += this.ProcessExited;
            // Normal is the operating system default, so the priority class is only set when it
            // differs.
            if (this.Priority != ProcessPriorityClass.Normal)
            {
                this.osProcess.PriorityClass = this.Priority;
            }

            // If this throws, State stays Found and no worker thread exists; the pool's StartNew
            // then removes and kills the process.
            this.InitProcess();

            this.State = ProcessState.Idle;
            this.LastAccessTime = DateTime.Now;
            this.worker = new Thread(this.Work) { IsBackground = true, Name = "Process " + this.Id };
            this.worker.Start();
        }

        public void AddRequestToQueue(Request request)
        {
            lock (this.queue)
            {
                this.queue.Enqueue(request);
                // Clears the flag the pool set when it handed this process out, so idle cleanup
                // may consider it again.
                this.RequestWaitingToBeQueued = false;
                Monitor.Pulse(this.queue);
            }
            this.OnQueueLengthChanged();
        }

        private void Work()
        {
            while (!this.stopping)
            {
                Request request;
                lock (this.queue)
                {
                    // Loops because Wait can return after StopWorker's PulseAll or with the queue
                    // still empty.
                    while (this.queue.Count == 0 && !this.stopping)
                    {
                        Monitor.Wait(this.queue);
                    }
                    if (this.stopping)
                    {
                        return;
                    }
                    request = this.queue.Dequeue();
                    this.State = ProcessState.Working;
                }
                this.OnQueueLengthChanged();
                // Runs outside the lock so new requests can be queued meanwhile; Request.Execute
                // catches the command's exceptions itself.
                request.Execute();
                this.LastAccessTime = DateTime.Now;
                lock (this.queue)
                {
                    // The State check keeps an Exited state, set by ProcessExited during
                    // execution, from being overwritten with Idle.
                    if (this.queue.Count == 0 && this.State == ProcessState.Working)
                    {
                        this.State = ProcessState.Idle;
                    }
                }
            }
        }

        private void OnQueueLengthChanged()
        {
            var handler = this.QueueLengthChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void ProcessExited(object sender, EventArgs e)
        {
            this.State = ProcessState.Exited;
            this.StopWorker();
            var handler = this.Exited;
            if (handler != null)
            {
                handler(this);
            }
        }

        /// <summary>Asks the program to end, stops taking requests and kills the program if it does not end.</summary>
        public void ShutDown()
        {
            if (this.State != ProcessState.Exited)
            {
                this.ShutDownProcess();
            }
            this.StopWorker();
            // Waits up to five seconds for the program to end before killing it.
            if (this.osProcess != null && !this.osProcess.WaitForExit(5000))
            {
                this.Kill();
            }
        }

        public void Kill()
        {
            if (this.osProcess != null && !this.osProcess.HasExited)
            {
                this.osProcess.Kill();
            }
        }

        private void StopWorker()
        {
            lock (this.queue)
            {
                // Set inside the lock, so a worker between its stopping check and Wait cannot miss
                // the wakeup.
                this.stopping = true;
                Monitor.PulseAll(this.queue);
            }
        }
    }
}
