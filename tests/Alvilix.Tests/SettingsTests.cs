/*
 * Exercises FormSettings through the main window's menu and checks what a new Settings object
 * reads back from the settings file. The constructor keeps the client's Settings and installs a
 * fresh one with default values; Dispose puts the client's back, re-applies its log level and
 * cultures, and deletes the file the test wrote. FromTheMenu clicks the menu item from a UI timer,
 * because the item blocks in ShowDialog, and works the form from a second timer that polls for it.
 * Meanwhile the test thread waits up to ten seconds and rethrows any error raised in the form.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls.Vista;
using Alvilix.MivaLiaClient;
using MivaLia.SelraLin;
using Xunit;
using static Alvilix.Tests.Members;

namespace Alvilix.Tests
{
    /// <summary>
    /// Settings: FormSettings writes the settings file, and a restart of Settings reads
    /// it back. Each test works on its own Settings object and puts the client's one back after.
    /// </summary>
    [Collection("Client")]
    public class SettingsTests : IDisposable
    {
        private readonly ClientFixture mClient;
        /// <summary>
        /// The client's own Settings, restored in Dispose.
        /// </summary>
        private readonly Settings mClientSettings;
        private readonly string mFile;

        public SettingsTests(ClientFixture aClient)
        {
            mClient = aClient;
            mClientSettings = Program.Settings;
            // The file Settings.SaveSettings writes for Program.SettingsFileName, which Dispose
            // deletes.
            mFile = Path.Combine(Program.AppUserDataDir, Program.SettingsFileName);
            mClient.Run(() =>
            {
                // Tests start from default values whatever the client's saved settings hold.
                Program.Settings = new Settings();
                Program.Settings.LoadDefaultSettings();
            });
        }

        /// <summary>
        /// The client's settings and culture come back, and the file this test wrote goes.
        /// </summary>
        public void Dispose()
        {
            mClient.Run(() =>
            {
                Program.Settings = mClientSettings;
                // The client's log level and culture are applied again because loading the test's
                // settings file changes them.
                LogTraceListener.Listener.Detail = mClientSettings.LogDetailLevel;
                Thread.CurrentThread.CurrentCulture = mClientSettings.Language;
                Application.CurrentCulture = mClientSettings.Language;
                // The message culture follows Application.CurrentCulture, so it is set after that.
                MessageLocalization.CurrentCultureName = Application.CurrentCulture.ToString();
                Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
            });
            // Removed only after the client's settings are back in place.
            File.Delete(mFile);
        }

        [Fact]
        public void SavedInTheForm_AreUsedAfterARestart()
        {
            // A culture folder next to the program, as a translation brings it, makes a language.
            string lEnglish = Path.Combine(Program.ApplicationPath, "en");
            // Remembered so the finally block deletes the folder only if this test created it.
            bool lNewFolder = !Directory.Exists(lEnglish);
            Directory.CreateDirectory(lEnglish);
            try
            {
                FromTheMenu(lForm =>
                {
                    ComboBox lLanguages = Field<ComboBox>(lForm, "ddlLanguage");
                    // The language list is compared without order: English from the new folder and
                    // Czech by its native name.
                    Assert.Equal(new[] { "English", new CultureInfo("cs-CZ").NativeName }.OrderBy(n => n), lLanguages.Items.Cast<string>().OrderBy(n => n));
                    Assert.Equal(CurrencyCode.CZK, Field<ComboBox>(lForm, "comboCurrency").GetSelectedComboItem<CurrencyCode>());

                    lLanguages.SelectedItem = "English";
                    ASUtils.SelectComboBoxItem(CurrencyCode.EUR, Field<ComboBox>(lForm, "comboCurrency"));
                    ASUtils.SelectComboBoxItem(FuelCode.Diesel, Field<ComboBox>(lForm, "comboFuel"));
                    Field<VistaNumericUpDown>(lForm, "numPhotosDaysBack").Value = 30;
                    Field<CheckBox>(lForm, "cbxTestingData").Checked = true;
                    Field<CheckBox>(lForm, "cbxAutomaticShowDigitalCameraContent").Checked = false;
                    Field<VistaTextBox>(lForm, "txtDCIMFolder").TextString = @"\FOTO";
                    // Saving writes the file that the restart below reads.
                    Click(lForm, "btnSave");
                });
            }
            finally
            {
                if (lNewFolder)
                    Directory.Delete(lEnglish);
            }

            mClient.Run(() =>
            {
                Settings lSaved = Program.Settings;
                // What Program.Main does at the next start.
                (new Settings()).LoadSettings(Program.SettingsFileName);

                Assert.NotSame(lSaved, Program.Settings);
                Assert.Equal("en", Program.Settings.Language.Name);
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("en", Thread.CurrentThread.CurrentCulture.Name);
                Assert.Equal(CurrencyCode.EUR, Program.Settings.PresetedCurrency);
                Assert.Equal(FuelCode.Diesel, Program.Settings.PresetedFuel);
                Assert.Equal(30m, Program.Settings.PhotosDaysBack);
                Assert.True(Program.Settings.TestingData);
                Assert.False(Program.Settings.AutomaticShowDigitalCameraContent);
                Assert.Equal(@"\FOTO", Program.Settings.DCIMFolderPath);
                // Values the form did not touch must come back unchanged.
                Assert.Equal(lSaved.PresetedCountry, Program.Settings.PresetedCountry);
                Assert.Equal(lSaved.LogDetailLevel, Program.Settings.LogDetailLevel);
            });
        }

        [Fact]
        public void Defaults_RestoreTheDefaultValues_AndCancelLeavesTheFile()
        {
            mClient.Run(() =>
            {
                Program.Settings.PresetedCurrency = CurrencyCode.GBP;
                Program.Settings.PhotosDaysBack = 30m;
                Program.Settings.DCIMFolderPath = @"\FOTO";
                Program.Settings.AutomaticDetectDigitalCamera = false;
                Settings.SaveSettings(Program.SettingsFileName, Program.Settings);
            });
            // The file is kept byte by byte to prove later that Cancel wrote nothing.
            byte[] lFile = File.ReadAllBytes(mFile);

            FromTheMenu(lForm =>
            {
                Assert.Equal(CurrencyCode.GBP, Field<ComboBox>(lForm, "comboCurrency").GetSelectedComboItem<CurrencyCode>());

                // Defaults change both the form's controls and Program.Settings at once, but not
                // the file.
                Click(lForm, "btnDefault");

                Assert.Equal(CurrencyCode.CZK, Field<ComboBox>(lForm, "comboCurrency").GetSelectedComboItem<CurrencyCode>());
                Assert.Equal(90m, Field<VistaNumericUpDown>(lForm, "numPhotosDaysBack").Value);
                Assert.Equal(@"\DCIM", Field<VistaTextBox>(lForm, "txtDCIMFolder").TextString);
                Assert.True(Field<CheckBox>(lForm, "cbxAutomaticDetectDigitalCamera").Checked);
                Assert.Equal(CurrencyCode.CZK, Program.Settings.PresetedCurrency);
                Assert.Equal(90m, Program.Settings.PhotosDaysBack);

                // Cancel hides the form without saving.
                Click(lForm, "btnStorno");
                Assert.False(lForm.Visible);
            });

            Assert.Equal(lFile, File.ReadAllBytes(mFile));
            mClient.Run(() =>
            {
                (new Settings()).LoadSettings(Program.SettingsFileName);
                Assert.Equal(CurrencyCode.GBP, Program.Settings.PresetedCurrency);
                Assert.Equal(30m, Program.Settings.PhotosDaysBack);
                Assert.False(Program.Settings.AutomaticDetectDigitalCamera);
            });
        }

        /// <summary>
        /// Clicks Settings > Settings... in the main window from the UI thread's own loop, as a user
        /// does (the menu item opens the form with ShowDialog); aInForm works the shown form from a
        /// timer. The click must return and leave the main window enabled.
        /// </summary>
        private void FromTheMenu(Action<FormSettings> aInForm)
        {
            // Set on the UI thread and read by the test thread after the wait loop.
            Exception lError = null;
            bool lReturned = false;
            mClient.Run(() =>
            {
                System.Windows.Forms.Timer lInForm = new System.Windows.Forms.Timer { Interval = 100 };
                lInForm.Tick += (s, e) =>
                {
                    // Polls until a visible FormSettings exists; until then each tick does
                    // nothing.
                    FormSettings lForm = Application.OpenForms.OfType<FormSettings>().FirstOrDefault(f => f.Visible);
                    if (lForm == null)
                        return;
                    // Disposed first so aInForm runs only once.
                    lInForm.Dispose();
                    try { aInForm(lForm); }
                    catch (Exception ex) { lError = ex; lForm.Close(); }
                };
                // The click happens in a tick so Run can return; the menu item then blocks in
                // ShowDialog while its modal loop keeps dispatching lInForm's ticks.
                System.Windows.Forms.Timer lClick = new System.Windows.Forms.Timer { Interval = 1 };
                lClick.Tick += (s, e) =>
                {
                    lClick.Dispose();
                    // Started before the click because the click does not return until the form
                    // closes.
                    lInForm.Start();
                    Click(Program.FormMain, "menuItemSettings");
                    // Reached only after ShowDialog returns.
                    lReturned = true;
                };
                lClick.Start();
            });
            // Waits at most 100 times 100 ms, ten seconds, for the click to return.
            for (int i = 0; i < 100 && !lReturned; i++)
                Thread.Sleep(100);
            if (lError != null)
                ExceptionDispatchInfo.Capture(lError).Throw();
            Assert.True(lReturned, "Settings > Settings... did not return");
            // A modal dialog disables its owner; the main window must be enabled again once it
            // closes.
            Assert.True(mClient.Run(() => Program.FormMain.Enabled), "The main window stays disabled");
        }

    }
}
