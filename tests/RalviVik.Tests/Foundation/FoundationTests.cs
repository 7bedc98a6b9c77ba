namespace RalviVik.Tests.Foundation
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using RalviVik.Desktop.SmartConnect.Localization;
    using RalviVik.Isolation;
    using Xunit;

    public class FoundationTests
    {
        [Fact]
        public void PdcDescribesARunningProcessAndReportsAMissingOne()
        {
            // Needs a "sleep" program on the path. It lives 30 s so it is still running while PDC
            // inspects it, and is killed right after.
            using (var sleeper = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                string error;
                string xml = ProgramRunner.Run("RalviVik.Desktop.SmartConnect.PDC.exe", sleeper.Id.ToString(), out error);
                sleeper.Kill();
                Assert.Contains("<ProcessInformation", xml);
                Assert.Contains("<ApplicationModuleName>sleep</ApplicationModuleName>", xml);
            }

            string missingError;
            // 999999 is taken to name no running process. PDC then writes no ProcessInformation
            // and names the id in its error output.
            string missing = ProgramRunner.Run("RalviVik.Desktop.SmartConnect.PDC.exe", "999999", out missingError);
            Assert.DoesNotContain("<ProcessInformation", missing);
            Assert.Contains("999999", missingError);
        }

        [Fact]
        public void DefensiveTimerSkipsTicksWhileAHandlerRuns()
        {
            int running = 0, overlaps = 0, ticks = 0;
            using (var timer = new DefensiveTimer(20))
            {
                // Each handler takes 150 ms against a timer of 20, so ticks would overlap unless
                // the timer skips them. The running counter counts any overlap.
                timer.Tick += (s, e) =>
                {
                    if (Interlocked.Increment(ref running) > 1)
                    {
                        Interlocked.Increment(ref overlaps);
                    }

                    Interlocked.Increment(ref ticks);
                    Thread.Sleep(150);
                    Interlocked.Decrement(ref running);
                };
                timer.Start();
                var waited = Stopwatch.StartNew();
                // Waits for three ticks, giving up after 20 s.
                while (Volatile.Read(ref ticks) < 3 && waited.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Thread.Sleep(50);
                }

                timer.Stop();
            }

            // Waits longer than one handler's 150 ms, so a handler still running has finished
            // before overlaps is read.
            Thread.Sleep(200);
            Assert.Equal(0, overlaps);
            Assert.True(ticks >= 3);
        }

        [Fact]
        public void LocalizationFacadeLooksTextsUpByIdAndFormatsThem()
        {
            var facade = new LocalizationFacade(new TextResources()) { CurrentCulture = new CultureInfo("de-DE") };
            Assert.Equal("Hallo", facade.GetTranslation("Greeting"));
            // The logger text stays English while CurrentCulture is German.
            Assert.Equal("Hello", facade.GetTranslationForLogger("Greeting"));
            Assert.Equal("Hallo Ada", facade.GetFormattedTranslation("Named", "Ada"));
            Assert.Single(facade.GetTranslationCollection("Greeting"));
            // An unknown id gives null, not the id.
            Assert.Null(facade.GetTranslation("Missing"));
        }

        private class TextResources : ResourceManager
        {
            /// <summary>
            /// Any culture whose language is not "de" gets the English text.
            /// </summary>
            public override string GetString(string name, CultureInfo culture)
            {
                bool german = culture.TwoLetterISOLanguageName == "de";
                switch (name)
                {
                    case "Greeting": return german ? "Hallo" : "Hello";
                    case "Named": return german ? "Hallo {0}" : "Hello {0}";
                    default: return null;
                }
            }
        }
    }
}
