/*
 * Runs the BringWindowToFront executable without arguments and expects its trimmed standard output
 * to be exactly the usage line.
 */
namespace RalviVik.Tests.SmartConnectLibs
{
    using Xunit;

    public class BringWindowToFrontTests
    {
        [Fact]
        public void WithoutArgumentItPrintsItsUsage()
        {
            string error;
            string output = ProgramRunner.Run("RalviVik.Desktop.SmartConnect.BringWindowToFront.exe", "", out error);
            Assert.Equal("Give the process id as argument", output.Trim());
        }
    }
}
