using System;
using System.Threading;
using Alvilix.Tests;

namespace Alvilix.Tests.Harness
{
    /// <summary>
    /// Test-only: sets up what the client has behind the licence gate (ClientFixture, with its own
    /// fresh database next to this exe) and keeps the main window open for the given seconds
    /// (default 60), e.g. for screenshots. The client itself always starts through the gate.
    /// </summary>
    static class Program
    {
        static void Main(string[] aArgs)
        {
            using (ClientFixture lClient = new ClientFixture())
            {
                Console.WriteLine("Main window shown");
                Thread.Sleep(TimeSpan.FromSeconds(aArgs.Length > 0 ? int.Parse(aArgs[0]) : 60));
                Console.WriteLine(string.Join(Environment.NewLine, lClient.MessageBoxes));
            }
        }
    }
}
