/*
 * Tests drive the main form through the App helper, which appears to start it against a local API
 * fed from a data string plus saved character entries, then check the recorded messages, tab
 * titles and stored settings. Each test clicks controls or menu items and compares what the form
 * reported with the expected text, in order. Some tests stop the API first to force the error
 * branches.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AAMon.Properties;
using Xunit;

namespace AAMon.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SaveAnswersEachWrongAuthKeyAndStopsAtTheFirst()
        {
            // The API knows an extra character, Alf, whose ID 1 matches the stored Alpha entry but
            // has a different key.
            using (var app = new App(App.Data + "character;Fury;1;k1b;Alf;0\n", "Fury;Alpha;1;k1"))
            {
                var box = app.Get<TextBox>("authKeyTextBox");
                // Each key in turn covers the format check, each field check, a duplicate by
                // stored key, a duplicate by ID under another key, unknown IDs, and a multi-line
                // entry.
                foreach (var authKey in new[] { " ", "Fury;1", ";1;k1", "Fury;x;k1", "Fury;1;", "Fury;1;k1", "Fury;1;k1b", "Fury;9;k9", "Fury;2;wrong", "Crom;3;k3\nFury;1\nFury;2;k2" })
                {
                    // Reselect the add tab before each save, since a successful save may move the
                    // selection.
                    app.Tabs.SelectedTab = app.Get<TabPage>("addCharacterTab");
                    box.Text = authKey;
                    app.Get<Button>("addCharacterSaveBtn").PerformClick();
                }

                var format = "AuthKey must be in the following format, with one entry per line:\nDimension;CharID;ApiKey\nDimension;CharID;ApiKey";
                // Ten saves give eleven messages because the last entry adds Crom;3;k3 as Gamma,
                // then stops at the malformed second line and never reaches Fury;2;k2.
                Assert.Equal(new[] { format, format, "Dimension must be a valid string.", "CharID must be a valid number.", "API Key must be a valid string.",
                    "Character Alpha has already been added.", "Character Alf has already been added.", "Character not found [Fury/9]", "Character not found [Fury/2]",
                    "Character Gamma has been added.", format }, app.Messages);
                // Stored entries take the form Dimension;Name;CharID;ApiKey, and the rejected keys
                // add nothing.
                Assert.Equal(new[] { "Crom;Gamma;3;k3", "Fury;Alpha;1;k1" }, Settings.Default.Characters.Cast<string>());
            }
        }
    
        [Fact]
        public void StartupOffersANewerVersionAndSkipsCharactersTheApiDoesNotKnow()
        {
            // A version of 1.0.1 in the API data counts as newer than the running one, so startup
            // offers the download.
            using (var app = new App(App.Data.Replace("version;1.0.0", "version;1.0.1"), "Fury;Alpha;1;k1", "Fury;Zed;9;k9"))
            {
                // The unknown-character message comes before the version offer.
                Assert.Equal(new[] { "Character not found [Fury/9]", "AAMon v1.0.1 is now available. Do you want to download now?" }, app.Messages);
                Assert.Equal(new[] { "Alpha @ Fury", "Add" }, app.TabTexts);
                // Zed has no tab, yet the entry stays in settings.
                Assert.Contains("Fury;Zed;9;k9", Settings.Default.Characters.Cast<string>());

                // With the API now knowing Zed, the same key saves and no second Zed entry
                // appears.
                app.StartApi(App.Data + "character;Fury;9;k9;Zed;0\n");
                app.Tabs.SelectedTab = app.Get<TabPage>("addCharacterTab");
                app.Get<TextBox>("authKeyTextBox").Text = "Fury;9;k9";
                app.Get<Button>("addCharacterSaveBtn").PerformClick();
                Assert.Equal("Character Zed has been added.", app.Messages.Last());
                Assert.Equal(new[] { "Fury;Alpha;1;k1", "Fury;Zed;9;k9" }, Settings.Default.Characters.Cast<string>());
            }
        }

        [Fact]
        public void VersionCheckAndQrCodeReportTheirErrors()
        {
            using (var app = new App(App.Data, "Fury;Beta;2;k2"))
            {
                // The QR code attempt fails while the API is still up, so its own message comes
                // first.
                app.Menu(2).qrCodeTSMI.PerformClick();
                // Stopping the API makes the version check fail, which reports the wrapped API
                // error.
                app.Api.Stop();
                app.Click("checkForNewVersionMenuItem");

                Assert.Equal("An error occured when trying to create QR code.", app.Messages[0]);
                Assert.StartsWith("Error occured when talking with API: ", app.Messages[1]);
            }
        }

        [Fact]
        public void AFailedUpdateKeepsTheCharacterAndSaysSo()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1"))
            {
                var character = app.Characters[1];
                app.Api.Stop();
                app.Menu(1).updateTSMI.PerformClick();

                // A failed update reports the API error and then the reload error.
                Assert.StartsWith("Error occured when talking with API: ", app.Messages[0]);
                Assert.Equal("An error occured when trying to reload character.", app.Messages[1]);
                // The object in the list is unchanged, so a failed reload neither drops nor
                // replaces it.
                Assert.Same(character, app.Characters[1]);
                Assert.Equal(new[] { "Alpha @ Fury", "Add" }, app.TabTexts);
            }
        }

        [Fact]
        public void SettingsLeftAtTheirDefaultsKeepThemAfterASave()
        {
            // Mono keeps the user settings in a folder of its own under the local application data.
            foreach (var file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).Where(f => f.Contains("AAMon.Tests")))
            {
                // Removing every saved user.config makes the next reload start from the defaults.
                File.Delete(file);
            }
            Settings.Default.Reload();
            // AlwaysOnTop is set to false before the save, while NotificationSoundFile is left
            // untouched.
            Settings.Default.AlwaysOnTop = false;
            Settings.Default.Save();
            Settings.Default.Reload();

            // The untouched setting still reads notify.wav after the save and the reload.
            Assert.Equal("notify.wav", Settings.Default.NotificationSoundFile);
            Assert.False(Settings.Default.AlwaysOnTop);
        }

        [Fact]
        public void VersionCompareIsTrueOnlyForAStrictlyNewerVersion()
        {
            using (var app = new App())
            {
                foreach (var newer in new[] { "2.0.0", "1.1.0", "1.0.1" })
                {
                    // App.Call invokes the form's versionCompare method, and each case passes its
                    // version string as the assertion message.
                    Assert.True((bool)App.Call(app.Form, "versionCompare", newer), newer);
                }
                // Equal, older, two-part and non-numeric versions must all compare as not newer.
                foreach (var notNewer in new[] { "1.0.0", "0.9.9", "1.0", "1.x.1" })
                {
                    Assert.False((bool)App.Call(app.Form, "versionCompare", notNewer), notNewer);
                }
            }
        }
    }
}
