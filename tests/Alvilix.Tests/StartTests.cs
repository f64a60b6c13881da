using System;
using Alvilix.MivaLiaClient;
using Xunit;

namespace Alvilix.Tests
{
    [Collection("Client")]
    public class StartTests
    {
        private readonly ClientFixture mClient;

        public StartTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void Probe()
        {
            mClient.Run(() =>
            {
                Assert.NotNull(Program.FormMain);
                Assert.True(Program.FormVehicles.Visible);
                Console.WriteLine(Application_ExecutablePath());
            });
        }

        private static string Application_ExecutablePath() { return System.Windows.Forms.Application.ExecutablePath + " " + Program.DatabaseFilePath + " " + Program.AppUserDataDir; }
    }
}
