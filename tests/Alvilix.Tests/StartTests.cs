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
            System.Threading.Thread.Sleep(int.Parse(Environment.GetEnvironmentVariable("HOLD") ?? "0"));
            mClient.Run(() =>
            {
                Assert.NotNull(Program.FormMain);
                Assert.True(Program.FormVehicles.Visible);
                foreach (var f in new System.Windows.Forms.Form[] { Program.FormVehicles, Program.FormVehicleCard, Program.FormPhotoGalery })
                {
                    var d = (WeifenLuo.WinFormsUI.Docking.DockContent)f;
                    Console.WriteLine("{0}: vis={1} state={2} bounds={3} parent={4} pane={5} paneBounds={6} paneVis={7}", f.GetType().Name, f.Visible, d.DockState, f.Bounds, f.Parent, d.Pane, d.Pane == null ? "" : d.Pane.Bounds.ToString(), d.Pane == null ? "" : d.Pane.Visible.ToString());
                    for (var c = f.Parent; c != null; c = c.Parent) Console.WriteLine("   up: {0} {1} vis={2}", c.GetType().Name, c.Bounds, c.Visible);
                }
                foreach (System.Windows.Forms.Control c in Program.FormVehicles.Controls) Console.WriteLine(" child {0} {1} vis={2} created={3}", c.Name, c.Bounds, c.Visible, c.IsHandleCreated);
                Console.WriteLine("FV created={0} back={1}", Program.FormVehicles.IsHandleCreated, Program.FormVehicles.BackColor);
                foreach (System.Windows.Forms.Control c in Program.FormMain.Controls) Console.WriteLine(" main child {0} {1} {2} vis={3} idx={4}", c.GetType().Name, c.Name, c.Bounds, c.Visible, Program.FormMain.Controls.GetChildIndex(c));
                if (Environment.GetEnvironmentVariable("FIX") == "1") foreach (System.Windows.Forms.Control c in Program.FormMain.Controls) if (c is System.Windows.Forms.MdiClient) c.SendToBack();
                if (Environment.GetEnvironmentVariable("FIX") == "2") Program.FormVehicles.Refresh();
                Assert.True(Program.FormVehicleCard.Visible, "card");
                Assert.True(Program.FormPhotoGalery.Visible, "gallery");
            });
            Console.WriteLine(string.Join("\n", mClient.MessageBoxes));
        }
    }
}
