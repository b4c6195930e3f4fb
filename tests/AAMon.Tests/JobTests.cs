/*
 * Drives the whole program through App: menu items, buttons and private handlers, run against the
 * local API. Each test builds a fresh App from App.Data and optional saved character lines, then
 * checks tab texts, menus, tray text, message-box texts and stored settings. Settings.Default is
 * shared and reset by App, and test parallelization is turned off for the assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AAMon.Properties;
using Xunit;

namespace AAMon.Tests
{
    /// <summary>
    /// One test for each job of the program, used through its menus and buttons.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartOpensTheWindowWithTheAddTabTrayIconAndTickingClock()
        {
            using (var app = new App())
            {
                // With no saved characters, only the Add tab exists. The clock label needs more
                // than one second of pumping before it shows text.
                Assert.Equal(new[] { "Add" }, app.TabTexts);
                Assert.True(app.Get<NotifyIcon>("trayIcon").Visible);
                App.Pump(1.5);
                Assert.StartsWith("Current time: ", app.Get<ToolStripStatusLabel>("statusLbl").Text);
                Assert.Empty(app.Messages);
            }
        }
    
        [Fact]
        public void AddCharactersTypedOnTwoLinesAddsBoth()
        {
            using (var app = new App())
            {
                // Each line is dimension;char_id;key, and both lines are looked up in the API in
                // one save.
                app.Get<TextBox>("authKeyTextBox").Text = "Fury;1;k1\nCrom;3;k3";
                var save = app.Get<Button>("addCharacterSaveBtn");
                save.Focus();
                save.PerformClick();

                Assert.Equal(new[] { "Character Alpha has been added.", "Character Gamma has been added." }, app.Messages);
                // Gamma's training ended 600 s before the API started and Alpha's ends 3600 s
                // after, so Gamma comes first in the tabs, the menu and the saved setting.
                Assert.Equal(new[] { "Gamma @ Crom", "Alpha @ Fury", "Add" }, app.TabTexts);
                Assert.Equal(new[] { "Gamma @ Crom", "Alpha @ Fury" }, app.CharacterMenuTexts);
                // Saved lines take the form dimension;nickname;char_id;apikey, with the nickname
                // taken from the API.
                Assert.Equal(new[] { "Crom;Gamma;3;k3", "Fury;Alpha;1;k1" }, Settings.Default.Characters.Cast<string>());
                Assert.Equal("", app.Get<TextBox>("authKeyTextBox").Text);
            }
        }

        [Fact]
        public void CloseHidesTheAddTabAndAddCharacterShowsItAgainAfterARestart()
        {
            using (var app = new App())
            {
                var close = app.Get<Button>("addCharacterCancelBtn");
                close.Focus();
                Assert.True(close.Focused);
                close.PerformClick();
                // Closing the Add tab leaves no tabs, and the restart shows that this hidden state
                // is stored. Clicking Add character brings the tab back only after the next
                // restart.
                Assert.Empty(app.TabTexts);

                app.Restart();
                Assert.Empty(app.TabTexts);
                app.Click("addCharacterMenuItem");
                app.Restart();
                Assert.Equal(new[] { "Add" }, app.TabTexts);
            }
        }
    
        [Fact]
        public void CharacterTabShowsEachTrainingStateColouredAndTheTrayTextFollowsTheSelectedTab()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1", "Fury;Beta;2;k2", "Crom;Gamma;3;k3"))
            {
                var trayTexts = new System.Collections.Generic.List<string>();
                // Tabs run Beta, Gamma, Alpha, Add, so trayTexts[0] is Beta's text and
                // trayTexts[1] is Gamma's. Each selection needs over a second of pumping for the
                // tray text to follow.
                foreach (TabPage tab in app.Tabs.TabPages)
                {
                    app.Tabs.SelectedTab = tab;
                    App.Pump(1.2);
                    trayTexts.Add(app.Get<NotifyIcon>("trayIcon").Text);
                }
                app.Tabs.SelectedIndex = 2;
                App.Pump(1.2);

                Assert.Equal("Beta has no skill in training at the moment.", app.TabText(2));
                Assert.StartsWith("Gamma has completed skill training of Elite Warrior rank 2 @ ", app.TabText(3));
                Assert.StartsWith("Alpha is currently training Mana Flow rank 3 on a 2h timer.\nETA: ", app.TabText(1));
                // Alpha's end is 3600 s after the API started, so after a few seconds of test run
                // the time left reads 59m plus some seconds.
                Assert.Matches("time left: 59m [0-5][0-9]s\\.$", app.TabText(1));
                Assert.StartsWith("Alpha\nMana Flow 3\n59m ", app.Get<NotifyIcon>("trayIcon").Text);
                Assert.Equal("Beta\nNo skill in training.", trayTexts[0]);
                Assert.EndsWith("Finished!", trayTexts[1]);
                foreach (var char_id in new double[] { 1, 2, 3 })
                {
                    var rtf = app.TabBox(char_id).Rtf;
                    // 65,105,225 is RoyalBlue, the TextBoxCharacterColor default, so every tab's
                    // text carries the character colour.
                    Assert.Contains("\\red65\\green105\\blue225", rtf);
                }
            }
        }

        [Fact]
        public void SavedCharactersAreLoadedSoonestEndFirst()
        {
            // The fourth line repeats char_id 1 under another nickname, yet only one Alpha tab
            // appears. Beta has no current skill, so its end_ts of 0 sorts it before the finished
            // Gamma.
            using (var app = new App(App.Data, "Fury;Alpha;1;k1", "Fury;Beta;2;k2", "Crom;Gamma;3;k3", "Fury;Alf;1;k1"))
            {
                Assert.Equal(new[] { "Beta @ Fury", "Gamma @ Crom", "Alpha @ Fury", "Add" }, app.TabTexts);
                Assert.Equal(new[] { "Beta @ Fury", "Gamma @ Crom", "Alpha @ Fury" }, app.CharacterMenuTexts);
            }
        }

        [Fact]
        public void UpdateCharactersReloadsAllFromTheApi()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1"))
            {
                // The new API reports skill 10, Sprint, as Alpha's current skill. Only a reload
                // can show that change.
                app.StartApi(App.Data.Replace("Alpha;11", "Alpha;10"));
                app.Click("updateCharactersMenuItem");

                Assert.Equal(new[] { "Characters have been reloaded." }, app.Messages);
                Assert.Equal("Sprint", app.Characters[1].current.name);
            }
        }

        [Fact]
        public void ShowAllCharactersListsThemEachSecondAndKeepsItsSize()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1", "Fury;Beta;2;k2"))
            {
                app.Click("showAllCharactersMenuItem");
                var showall = Application.OpenForms.OfType<ShowallForm>().Single();
                App.Pump(1.5);
                var text = App.Get<RichTextBox>(showall, "textbox").Text;
                // The window lists characters in the same soonest-end order as the tabs, separated
                // by a blank line.
                Assert.StartsWith("Beta has no skill in training at the moment.\n\nAlpha is currently training Mana Flow rank 3 on a 2h timer.\nETA: ", text);

                // The handler is called directly because no control can raise the double-click
                // here. Double-clicking switches the window to a borderless frame.
                App.Call(showall, "textbox_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(FormBorderStyle.None, showall.FormBorderStyle);

                showall.Size = new System.Drawing.Size(420, 230);
                showall.Close();
                // Closing stores the size at once, and the next window opened from the menu takes
                // it.
                Assert.Equal(new System.Drawing.Size(420, 230), Settings.Default.ShowallWindowSize);
                app.Click("showAllCharactersMenuItem");
                Assert.Equal(new System.Drawing.Size(420, 230), Application.OpenForms.OfType<ShowallForm>().Single().Size);
            }
        }
    
        [Fact]
        public void CharacterMenuOpensShowsTheQrCodeUpdatesAndRemoves()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1", "Fury;Bea;2;k2", "Crom;Gamma;3;k3"))
            {
                // Closing the main window only hides it, and the Open item shows it again with
                // that character's tab selected.
                app.Form.Close();
                app.Menu(3).openTSMI.PerformClick();
                Assert.True(app.Form.Visible);
                Assert.Equal("Gamma @ Crom", app.Tabs.SelectedTab.Text);

                app.Menu(1).qrCodeTSMI.PerformClick();
                var qr = Application.OpenForms.Cast<Form>().Single(f => f.Text == "QR code for Alpha @ Fury");
                var image = (System.Drawing.Bitmap)qr.Controls.OfType<PictureBox>().Single().Image;
                var end = app.Characters[1].current.end_ts;
                var vevent = "BEGIN:VEVENT\r\nSUMMARY:AA skill training for Alpha @ Fury\r\nDTSTART:" + Renravio.Lib.DateFunctions.secondsToIcal(end)
                    + "\r\nDTEND:" + Renravio.Lib.DateFunctions.secondsToIcal(end) + "\r\nDESCRIPTION:Alpha will complete skill training of Mana Flow rank 3 @ "
                    + Renravio.Lib.DateFunctions.TimestampToDatetime(end) + " UTC.\r\nLOCATION:Age of Conan\r\nEND:VEVENT\r\n";
                // The expected image is fetched from the same QR service with the same escaped
                // VEVENT text. The program's image must therefore match it in size and in every
                // pixel.
                var expected = new System.Drawing.Bitmap(new System.IO.MemoryStream(new System.Net.WebClient().DownloadData(Settings.Default.VeventUrl + Uri.EscapeDataString(vevent))));
                Assert.Equal(expected.Size, image.Size);
                for (int x = 0; x < image.Width; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        Assert.Equal(expected.GetPixel(x, y).ToArgb(), image.GetPixel(x, y).ToArgb());
                    }
                }

                app.Menu(1).updateTSMI.PerformClick();
                app.Menu(2).removeTSMI.PerformClick();
                // The character was saved as Bea, but the message and the menu use Beta, the
                // nickname from the API.
                Assert.Equal(new[] { "Alpha @ Fury has been reloaded.", "Beta @ Fury has been removed." }, app.Messages);
                Assert.Equal(new[] { "Gamma @ Crom", "Alpha @ Fury", "Add" }, app.TabTexts);
                Assert.Equal(new[] { "Gamma @ Crom", "Alpha @ Fury" }, app.CharacterMenuTexts);
                // After the removal, the setting keeps the remaining lines in their saved order.
                Assert.Equal(new[] { "Fury;Alpha;1;k1", "Crom;Gamma;3;k3" }, Settings.Default.Characters.Cast<string>());
            }
        }

        [Fact]
        public void RightClickOnACharacterTabShowsItsMenu()
        {
            using (var app = new App(App.Data, "Fury;Alpha;1;k1", "Fury;Beta;2;k2"))
            {
                app.Tabs.SelectedIndex = 1;
                var tab = app.Tabs.GetTabRect(0);
                // The right-click lands 2 pixels inside tab 0, Beta's tab, while Alpha's tab stays
                // selected.
                App.Call(app.Form, "mainWindowTC_MouseClick", app.Tabs, new MouseEventArgs(MouseButtons.Right, 1, tab.X + 2, tab.Y + 2, 0));
                var tabCMS = app.Get<ContextMenuStrip>("tabCMS");
                Assert.Same(app.Menu(2), tabCMS.Items.Cast<ToolStripItem>().Single());
                tabCMS.Close();
                App.Pump(0.2);

                // Once the context menu closes, Beta's menu is back in the characters menu at
                // index 4, still with its five items, and the selection has not moved.
                Assert.Same(app.Menu(2), app.Get<ToolStripMenuItem>("charactersMenuItem").DropDownItems[4]);
                Assert.Equal(new[] { "Beta @ Fury", "Alpha @ Fury" }, app.CharacterMenuTexts);
                Assert.Equal(5, app.Menu(2).DropDownItems.Count);
                Assert.Equal("Alpha @ Fury", app.Tabs.SelectedTab.Text);
            }
        }

        [Fact]
        public void CompletedTrainingSelectsTheTabRestoresTheWindowAndClearsTheMenuCheck()
        {
            // Delta's Sprint ends 2 s after the API starts, so its completion comes within the 5 s
            // pump.
            using (var app = new App(App.Data + "character;Crom;4;k4;Delta;41\nskill;41;Sprint;1;1;2\n", "Fury;Alpha;1;k1", "Crom;Delta;4;k4"))
            {
                Assert.True(app.Menu(4).Checked);
                app.Form.Close();
                App.Pump(5, () => !app.Characters[4].current.training_in_progress);
                // The extra pump lets the UI react to the state change found by the wait.
                App.Pump(0.1);

                Assert.False(app.Characters[4].current.training_in_progress);
                Assert.Equal("Delta @ Crom", app.Tabs.SelectedTab.Text);
                Assert.False(app.Menu(4).Checked);
                Assert.True(app.Form.Visible);
                // Only the finished character loses its check; Alpha, still training, keeps its
                // check.
                Assert.True(app.Menu(1).Checked);
            }
        }
    
        [Fact]
        public void WindowHidesToTheTrayComesBackAndExitSavesItsPlace()
        {
            using (var app = new App())
            {
                app.Form.Close();
                Assert.False(app.Form.Visible);
                // Closing hides the window to the tray and enables Restore, and each tray
                // double-click toggles the window's visibility.
                Assert.True(app.Get<ToolStripMenuItem>("restoreMenuItem").Enabled);
                App.Call(app.Form, "trayIcon_DoubleClick", null, EventArgs.Empty);
                Assert.True(app.Form.Visible);
                app.Form.Close();
                app.Click("restoreMenuItem");
                Assert.True(app.Form.Visible);
                App.Call(app.Form, "trayIcon_DoubleClick", null, EventArgs.Empty);
                Assert.False(app.Form.Visible);
                App.Call(app.Form, "trayIcon_DoubleClick", null, EventArgs.Empty);
                Assert.True(app.Form.Visible);

                App.Call(app.Form, "MainForm_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(FormBorderStyle.None, app.Form.FormBorderStyle);
                var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                App.Call(app.Form, "MainForm_FormClosing", app.Form, shutdown);
                // A close caused by Windows shutting down is not cancelled, unlike the user close
                // above, which only hides the window.
                Assert.False(shutdown.Cancel);

                app.Form.Location = new System.Drawing.Point(20, 30);
                var size = app.Form.Size;
                app.Click("exitMenuItem");
                Assert.True(app.Form.IsDisposed);
                // Exit disposes the form and clears the tray icon, then saves the window's
                // position and size.
                Assert.Null(app.Get<NotifyIcon>("trayIcon").Icon);
                Assert.Equal(new System.Drawing.Point(20, 30), Settings.Default.WindowPosition);
                Assert.Equal(size, Settings.Default.WindowSize);
            }
        }

        [Fact]
        public void SettingsMenuTogglesAreStoredAndSurviveARestart()
        {
            // Mono drops what an open key holds once another handle of it is closed, so each read opens it anew.
            var run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            // Ensures the Run key exists before the auto-start item writes to it.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(run).Close();
            using (var app = new App(App.Data, "Fury;Beta;2;k2"))
            {
                var sound = System.IO.Path.GetTempFileName();
                // Answers the two common dialogs: the font dialog gets a 12 pt font and the file
                // dialog gets a temporary file path.
                app.OnDialog = dialog =>
                {
                    if (dialog is FontDialog)
                    {
                        ((FontDialog)dialog).Font = new System.Drawing.Font("DejaVu Serif", 12);
                        App.Get<Form>(dialog, "form").DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        App.Get<ComboBox>(dialog, "fileNameComboBox").Text = sound;
                        App.Get<Button>(dialog, "openSaveButton").PerformClick();
                    }
                };
                // Each click flips one setting: the four True defaults turn off, auto-start turns
                // on, and the font and the sound file are chosen.
                foreach (var item in new[] { "alwaysOnTopMenuItem", "showStatusbarMenuItem", "skillTrainingCompletedPlayNotificationSoundMenuItem",
                    "skillTrainingCompletedRestoreWindowMenuItem", "autoStartMenuItem", "changeFontMenuItem", "notificationSoundMenuItem" })
                {
                    app.Click(item);
                }
                // Turning auto-start on writes the executable path under the AAMon value.
                Assert.Equal(Application.ExecutablePath, Microsoft.Win32.Registry.CurrentUser.OpenSubKey(run).GetValue("AAMon"));
                Assert.Equal(12, app.TabBox(2).Font.Size);
                Assert.False(app.Form.TopMost);
                Assert.False(app.Get<StatusStrip>("appStatus").Visible);

                app.Restart();
                // After the restart, the off values, the font size and the sound path all come
                // back from the saved settings.
                Assert.False(Settings.Default.AlwaysOnTop || Settings.Default.ShowStatusBar || Settings.Default.PlayNotificationSoundOnSkillCompletion || Settings.Default.RestoreOnSkillCompletion);
                Assert.False(app.Form.TopMost || app.Get<StatusStrip>("appStatus").Visible);
                foreach (var item in new[] { "alwaysOnTopMenuItem", "showStatusbarMenuItem", "skillTrainingCompletedPlayNotificationSoundMenuItem", "skillTrainingCompletedRestoreWindowMenuItem" })
                {
                    Assert.False(app.Get<ToolStripMenuItem>(item).Checked, item);
                }
                Assert.True(app.Get<ToolStripMenuItem>("autoStartMenuItem").Checked);
                Assert.Equal(12, Settings.Default.TextBoxFont.Size);
                Assert.Equal(sound, Settings.Default.NotificationSoundFile);

                app.Click("autoStartMenuItem");
                app.Click("saveSettingsMenuItem");
                Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(run).GetValue("AAMon"));
                // Each registry change and the explicit save report themselves in turn.
                Assert.Equal(new[] { "Auto-run registry key has been set.", "Auto-run registry key has been removed.", "Settings have been saved." }, app.Messages);
            }
        }

        [Fact]
        public void HelpMenuShowsAboutAndChecksForANewVersion()
        {
            using (var app = new App())
            {
                app.Click("aboutMenuItem");
                app.Click("checkForNewVersionMenuItem");
                app.StartApi(App.Data.Replace("version;1.0.0", "version;1.0.1"));
                // With the same version number the program reports itself up to date, and with a
                // higher one it asks to download. App.Answer is No, so no download follows.
                app.Click("checkForNewVersionMenuItem");

                Assert.Equal(new[] { "AAMon v1.0.0\n\nCreated by Sam Player [Guild] @ EN Fury PvP 2008-2012", "Your AAMon is up to date.",
                    "AAMon v1.0.1 is now available. Do you want to download now?" }, app.Messages);
            }
        }
    }
}
