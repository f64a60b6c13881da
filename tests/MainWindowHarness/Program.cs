using System;
using System.Threading;
using Alvilix.Tests;

namespace Alvilix.Tests.Harness
{
    /// <summary>
    /// Test-only: sets up what the client has behind the licence gate (ClientFixture, with its own
    /// fresh database next to this exe) and keeps the main window open for the given seconds
    /// (default 60), for a user to try the jobs. The client itself always starts through the gate.
    /// </summary>
    static class Program
    {
        static void Main(string[] aArgs)
        {
            using (ClientFixture lClient = new Client())
            {
                Console.WriteLine("Main window shown");
                Thread.Sleep(TimeSpan.FromSeconds(aArgs.Length > 0 ? int.Parse(aArgs[0]) : 60));
            }
        }

        /// <summary>The fixture as the client runs: message boxes, camera and update check are the user's.</summary>
        private sealed class Client : ClientFixture
        {
            public Client() : base(true)
            {
            }
        }
    }
}
