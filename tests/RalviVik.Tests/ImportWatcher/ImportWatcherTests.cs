namespace RalviVik.Tests.ImportWatcher
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using RalviVik.Desktop;
    using RalviVik.Desktop.Configuration;
    using RalviVik.Jobs;
    using RalviVik.Jobs.Desktop;
    using Xunit;

    /// <summary>
    /// The import folder watcher: a user's import folder, laid out as target system\activity, turns a dropped PDF
    /// into an import job whose files the job manager takes; the base watcher's polling fallback raises a file again on
    /// each pass.
    /// </summary>
    public class ImportWatcherTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "importwatcher-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(this.root, true);
        }

        [Fact]
        public void ADroppedPdfBecomesAnImportJobOfItsTargetSystemAndActivityWithItsCompanions()
        {
            string import = Path.Combine(this.root, "Import");
            string activity = Directory.CreateDirectory(Path.Combine(import, "12", "Scan")).FullName;
            var target = new TargetSystemId { ServerUrl = "http://127.0.0.1:1/", Organization = "Org", UserName = "anna" };
            // The user's file is written before the system configuration watches its folder: a late "added" event would
            // replace the user's watcher while it handles the file, or start one after Shutdown that nothing stops.
            string users = Directory.CreateDirectory(Path.Combine(this.root, "Users")).FullName;
            new UserConfig
            {
                User = new WindowsUserInfo("S-1-5-21-7", "anna"),
                ImportRootPath = import,
                TargetSystems = { new TargetSystem { Id = 12, TargetSystemId = target } },
            }.Save(Path.Combine(users, "S-1-5-21-7.xml"));
            typeof(SystemConfig).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new SystemConfig(users));
            RalviVik.Desktop.FileSystemWatcher.ManageWatchers(new Engine());
            try
            {
                File.WriteAllText(Path.Combine(activity, "invoice.xml"), "<index/>");
                File.WriteAllText(Path.Combine(this.root, "invoice.pdf"), "%PDF-1.4");
                File.Move(Path.Combine(this.root, "invoice.pdf"), Path.Combine(activity, "invoice.pdf"));

                Job job = null;
                for (int i = 0; i < 300 && job == null; i++, Thread.Sleep(100))
                    job = JobManager.Instance.Jobs.FirstOrDefault(j => j.UserSecurityIdentifier == "S-1-5-21-7");

                Assert.NotNull(job);
                Assert.Equal(target, job.TargetSystemId);
                Assert.Equal("Scan", job.Activity);
                Assert.Equal(new[] { "invoice.pdf" }, job.Documents.Select(Path.GetFileName));
                Assert.Equal(new[] { "invoice.xml" }, job.Pieces.Select(Path.GetFileName));
                Assert.Equal("Printer", job.Parameters[Parameter.Keys.DocumentSource]);
                Assert.Contains("invoice.pdf", job.Parameters[Parameter.Keys.FileInfo]);

                // The job manager took the files, so a rescan (a restarted watcher scans its folder at once) queues nothing new.
                Assert.Empty(Directory.GetFiles(activity));
                Assert.True(File.Exists(job.Documents[0]));
                RalviVik.Desktop.FileSystemWatcher.Shutdown();
                RalviVik.Desktop.FileSystemWatcher.ManageWatchers(new Engine());
                Thread.Sleep(3000);
                Assert.Single(JobManager.Instance.Jobs, j => j.UserSecurityIdentifier == "S-1-5-21-7");
            }
            finally
            {
                RalviVik.Desktop.FileSystemWatcher.Shutdown();
            }
        }

        [Fact]
        public void APdfItsWriterStillHoldsBecomesNoImportJob()
        {
            string import = Path.Combine(this.root, "Import");
            string activity = Directory.CreateDirectory(Path.Combine(import, "12", "Scan")).FullName;
            string users = Directory.CreateDirectory(Path.Combine(this.root, "Users")).FullName;
            new UserConfig
            {
                User = new WindowsUserInfo("S-1-5-21-8", "ben"),
                ImportRootPath = import,
                TargetSystems = { new TargetSystem { Id = 12, TargetSystemId = new TargetSystemId { ServerUrl = "http://127.0.0.1:1/", Organization = "Org", UserName = "ben" } } },
            }.Save(Path.Combine(users, "S-1-5-21-8.xml"));
            typeof(SystemConfig).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new SystemConfig(users));
            RalviVik.Desktop.FileSystemWatcher.ManageWatchers(new Engine());
            try
            {
                File.WriteAllText(Path.Combine(activity, "scan.xml"), "<index/>");
                // The writer holds the PDF past the watcher's five-second wait for it.
                using (var writer = new StreamWriter(new FileStream(Path.Combine(activity, "scan.pdf"), FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    writer.Write("%PDF-1.4");
                    Thread.Sleep(8000);
                    Assert.DoesNotContain(JobManager.Instance.Jobs, j => j.UserSecurityIdentifier == "S-1-5-21-8");
                }
            }
            finally
            {
                RalviVik.Desktop.FileSystemWatcher.Shutdown();
            }
        }

        [Fact]
        public void ThePollingFallbackRaisesAFileAgainOnItsNextPass()
        {
            Directory.CreateDirectory(Path.Combine(this.root, "12"));
            string pdf = Path.Combine(this.root, "12", "a.pdf");
            File.WriteAllText(pdf, "%PDF-1.4");
            var raised = new BlockingCollection<FileSystemEventArgs>();
            var watcher = new PollingWatcher(this.root);
            watcher.FileEvent += (s, e) => raised.Add(e);

            watcher.Start();
            try
            {
                // The first pass raises the file at once; the next one a second later.
                FileSystemEventArgs first, second;
                Assert.True(raised.TryTake(out first, 10000));
                Assert.True(raised.TryTake(out second, 10000));
                Assert.All(new[] { first, second }, e => Assert.Equal((WatcherChangeTypes.Created, pdf), (e.ChangeType, e.FullPath)));
            }
            finally
            {
                watcher.Stop();
            }
        }

        private class PollingWatcher : RalviVik.IO.FileSystemWatcher
        {
            public PollingWatcher(string rootPath) : base(rootPath)
            {
                this.timerBasedDirectoryWatchSeconds = 1;
            }
        }

        private class Engine : IEngine
        {
        }
    }
}
