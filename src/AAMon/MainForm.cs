using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Web;
using System.Net;
using System.Linq;
using Renravio.Lib;
using Microsoft.Win32;
using System.Collections;
using System.Media;

namespace AAMon
{
	public partial class MainForm : Form
	{
		private Dictionary<double, Character> characterCache;
		private Dictionary<double, CharacterTab> characterTabCache;
		private Dictionary<double, CharacterMenu> characterMenuCache;

		/// <summary>
		/// Order matters: settings are read first, the tab and menu caches must exist before
		/// updateCharacterGuiElements reads them, and loadCharacters builds characterCache, which
		/// that method also needs.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			initSettings();

			// These two caches outlive reloads, so a character's tab and menu item are built once
			// and reused by char_id.
			characterTabCache = new Dictionary<double, CharacterTab>();
			characterMenuCache = new Dictionary<double, CharacterMenu>();

			loadCharacters();
			updateCharacterGuiElements();

			// Check for newer version on startup
			checkForNewVersion(false);
		}

		private void initSettings()
		{
			// Null characters properties to avoid exceptions on first-time running
			if (Properties.Settings.Default.Characters == null)
			{
				// Later code reads and adds to Characters without a null check, so it has to exist
				// from here on.
				Properties.Settings.Default.Characters = new System.Collections.Specialized.StringCollection();
				Properties.Settings.Default.Save();
			}

			// Apply the stored always-on-top setting
			TopMost = Properties.Settings.Default.AlwaysOnTop;

			// Hide statusbar?
			if (!Properties.Settings.Default.ShowStatusBar)
			{
				appStatus.Visible = false;
				// The tab control takes over the space the hidden status strip would have used.
				mainWindowTC.Height = mainWindowTC.Height + appStatus.Height;
			}

			// Set stored size
			if (Properties.Settings.Default.WindowSize.Width >= MinimumSize.Width &&
				Properties.Settings.Default.WindowSize.Height >= MinimumSize.Height)
			{
				// A stored size smaller than the form's minimum is ignored and the designer size
				// is kept.
				Size = Properties.Settings.Default.WindowSize;
			}

			// Set position
			if (Properties.Settings.Default.WindowPosition.X >= 0 &&
				Properties.Settings.Default.WindowPosition.X + Size.Width <= Screen.PrimaryScreen.WorkingArea.Width &&
				Properties.Settings.Default.WindowPosition.Y >= 0 &&
				Properties.Settings.Default.WindowPosition.Y + Size.Height <= Screen.PrimaryScreen.WorkingArea.Height)
			{
				// Without Manual, Windows Forms ignores Location and places the form itself.
				StartPosition = FormStartPosition.Manual;
				Location = Properties.Settings.Default.WindowPosition;
			}

			// Options menu
			alwaysOnTopMenuItem.Checked = Properties.Settings.Default.AlwaysOnTop;
			skillTrainingCompletedRestoreWindowMenuItem.Checked = Properties.Settings.Default.RestoreOnSkillCompletion;
			skillTrainingCompletedPlayNotificationSoundMenuItem.Checked = Properties.Settings.Default.PlayNotificationSoundOnSkillCompletion;
			showStatusbarMenuItem.Checked = Properties.Settings.Default.ShowStatusBar;
			autoStartMenuItem.Checked = Properties.Settings.Default.AutoStartWithWindows;
		}

		#region Utils

		private void MainForm_DoubleClick(object sender, EventArgs e)
		{
			if (FormBorderStyle == FormBorderStyle.Sizable)
			{
				FormBorderStyle = FormBorderStyle.None;
			}
			else
			{
				FormBorderStyle = FormBorderStyle.Sizable;
			}
		}

		private void hideWindow()
		{
			WindowState = FormWindowState.Minimized;
			Hide();
			restoreMenuItem.Enabled = true;
		}

		private void restoreWindow()
		{
			// Setting TopMost for a moment lifts the window above other applications. The user's
			// own setting is put back at the end.
			TopMost = true;
			// Mono shows a window that the window manager minimised as minimised again, and its
			// Resize would hide it at once, so Resize is not handled until it is Normal.
			Resize -= MainForm_Resize;
			Show();
			Focus();
			BringToFront();
			WindowState = FormWindowState.Normal;
			Resize += MainForm_Resize;
			TopMost = Properties.Settings.Default.AlwaysOnTop;
		}

		/// <summary>
		/// Switch tab.
		/// </summary>
		/// <param name="char_id">Character ID.</param>
		private void switchTab(double char_id)
		{
			mainWindowTC.SelectTab(mainWindowTC.TabPages.IndexOf(characterTabCache[char_id]));
		}

		/// <summary>
		/// Clear new character form.
		/// </summary>
		private void resetNewCharacterForm()
		{
			authKeyTextBox.Text = string.Empty;
		}

		/// <summary>
		/// Update menu and tabs.
		/// </summary>
		private void updateCharacterGuiElements()
		{
			// Mono throws when a removed tab page holds the focused control, so the tab control
			// takes the focus before its pages are cleared.
			mainWindowTC.Focus();

			// With no characters, the menu keeps only "Add character" and no character tabs are
			// shown.
			if (characterCache.Count == 0) // No characters
			{
				// Reset menu
				charactersMenuItem.DropDownItems.Clear();
				charactersMenuItem.DropDownItems.Add(addCharacterMenuItem);

				// Reset tabs
				mainWindowTC.TabPages.Clear();
				if (Properties.Settings.Default.ShowAddCharacterTab)
				{
					mainWindowTC.TabPages.Add(addCharacterTab);
				}
			}
			else
			{
				// Reset menu
				charactersMenuItem.DropDownItems.Clear();
				charactersMenuItem.DropDownItems.Add(addCharacterMenuItem);
				charactersMenuItem.DropDownItems.Add(updateCharactersMenuItem);
				charactersMenuItem.DropDownItems.Add(showAllCharactersMenuItem);
				charactersMenuItem.DropDownItems.Add(toolStripSeparator5);

				// Reset tabs
				mainWindowTC.TabPages.Clear();

				// Tabs and menu items are added in characterCache's enumeration order, which
				// sortCharacters sets by end time.
				foreach (var entry in characterCache)
				{
					double key = entry.Key;
					Character val = entry.Value;

					// Add new menu if doesn't exist already
					if (!characterMenuCache.ContainsKey(key))
					{
						CharacterMenu characterMenu = new CharacterMenu(val);
						characterMenu.openTSMI.Click += new EventHandler(charMenuOpenTSMI_Click);
						characterMenu.qrCodeTSMI.Click += new EventHandler(charMenuQrCodeTSMI_Click);
						characterMenu.profilerTSMI.Click += new EventHandler(charMenuProfilerTSMI_Click);
						characterMenu.updateTSMI.Click += new EventHandler(charMenuUpdateTSMI_Click);
						characterMenu.removeTSMI.Click += new EventHandler(charMenuRemoveTSMI_Click);
						characterMenuCache.Add(key, characterMenu);
					}
					else // Menu already exists, refresh with data
					{
						// The check mark shows only while a skill is set and its training is still
						// running. It is cleared when completion is detected on a tick.
						characterMenuCache[key].Checked = val.current_skill_id != 0 && val.current.training_in_progress;
					}

					// Add new tab if doesn't exist already
					if (!characterTabCache.ContainsKey(key))
					{
						CharacterTab characterTab = new CharacterTab(val);
						characterTabCache.Add(key, characterTab);
					}

					// Add tab to window
					mainWindowTC.TabPages.Add(characterTabCache[key]);

					// Add menu to menu
					charactersMenuItem.DropDownItems.Add(characterMenuCache[key]);
				}

				// The Add tab always comes after the character tabs.
				if (Properties.Settings.Default.ShowAddCharacterTab)
				{
					mainWindowTC.TabPages.Add(addCharacterTab);
				}
			}
		}

		private void updateTrayIconText(Character character)
		{
			// The text is set on each call, whatever the character's refresh flag, so it follows a
			// character with no skill in training or a completed one too.
			string text;
			if (character.current_skill_id == 0)
			{
				text = character.nickname + "\nNo skill in training.";
			}
			else
			{
				// Seconds left: end_ts 1000 and now 940 give 60. A negative value means the
				// end time has already passed.
				double age = character.current.end_ts - DateFunctions.DatetimeToTimestamp(DateTime.Now.ToUniversalTime());
				if (age < 0)
				{
					text = character.nickname + "\n" + character.current.name + " " + character.current.rank + "\n" + "Finished!";
				}
				else
				{
					string age_s = DateFunctions.secondsToAge(age);

					text = character.nickname + "\n" + character.current.name + " " + character.current.rank + "\n" + age_s;
				}
			}

			// The tray text takes at most 63 characters; a longer one throws, so it is cut there.
			trayIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
		}

		private void checkForNewVersion(bool verbose)
		{
			XmlReader xmlRead = null;
			try
			{
				// On startup this runs with verbose false, so only errors and an available update
				// produce a dialog.
				var url = Properties.Settings.Default.ApiUrl + "?op=aamon/version";

				xmlRead = XmlReader.Create(url);

				// Verify status
				xmlRead.ReadToFollowing("status");
				// Only a status of "1" counts as success. The version element is read only after
				// that.
				if (xmlRead.ReadString() == "1")
				{
					try
					{
						xmlRead.ReadToFollowing("windows");
						string version = xmlRead.ReadString();
						xmlRead.Close();

						// versionCompare returns true only when the remote version is strictly
						// newer.
						if (versionCompare(version))
						{
							// Download available
							if (MessageBox.Show(this, Properties.Settings.Default.ApplicationName + " v" + version + " is now available. Do you want to download now?", "Version check", MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								var fileUrl = "http://downloads.example/aamon/aamon_for_windows_v" + version + ".zip";
								Process.Start(fileUrl);
							}
						}
						else
						{
							if (verbose)
							{
								MessageBox.Show(this, "Your AAMon is up to date.", "Version check");
							}
						}
					}
					catch (Exception ex)
					{
						xmlRead.Close();
						MessageBox.Show(this, "Error occured when parsing XML: " + ex.ToString());
					}
				}
				else
				{
					xmlRead.Close();
					MessageBox.Show(this, "Could not fetch version from GameHub API.");
				}
			}
			catch (Exception ex)
			{
				xmlRead?.Close();
				MessageBox.Show(this, "Error occured when talking with API: " + ex.ToString());
			}
		}

		/// <summary>
		/// Both versions must have at least three dot-separated integer parts. Any parse or index
		/// failure returns false, so no update is offered. Example: local 1.2.9 against remote
		/// 1.3.0 returns true. Local 1.3.0 against remote 1.3.0 returns false.
		/// </summary>
		private bool versionCompare(string dorsaliaVersion)
		{
			try
			{
				var localParts = Properties.Settings.Default.Version.Split('.');
				var remoteParts = dorsaliaVersion.Split('.');

				var localMajor = int.Parse(localParts[0]);
				var localMinor = int.Parse(localParts[1]);
				var localRevision = int.Parse(localParts[2]);

				var remoteMajor = int.Parse(remoteParts[0]);
				var remoteMinor = int.Parse(remoteParts[1]);
				var remoteRevision = int.Parse(remoteParts[2]);

				if (localMajor < remoteMajor ||
					(localMajor == remoteMajor && localMinor < remoteMinor) ||
					(localMajor == remoteMajor && localMinor == remoteMinor && localRevision < remoteRevision))
				{
					return true;
				}
			}
			catch{}

			return false;
		}

		private bool playNotifySound()
		{
			try
			{
				// Any error while loading or playing the file returns false and is not shown to
				// the user.
				SoundPlayer player = new SoundPlayer(Properties.Settings.Default.NotificationSoundFile);
				player.Play();
				return true;
			}
			catch{}

			return false;
		}

		#endregion

		#region Functions

		/// <summary>
		/// Reload (get from API again) a character.
		/// </summary>
		/// <param name="char_id">AoC char_id.</param>
		/// <returns>Character if succesful, else null.</returns>
		private Character reloadCharacter(double char_id)
		{
			if (characterCache.ContainsKey(char_id))
			{
				// The stored dimension, char_id and apikey are used for the new request. A failed
				// request keeps the last data under this key, and null is returned.
				var character = getCharacterFromAPI(characterCache[char_id].dimension, characterCache[char_id].char_id, characterCache[char_id].apikey);
				if (character == null)
				{
					return null;
				}
				characterCache[char_id] = character;
				// Re-sorting matters because the new data may carry a different end time.
				sortCharacters();

				return characterCache[char_id];
			}

			return null;
		}

		/// <summary>
		/// Create a qr code
		/// </summary>
		/// <param name="char_id">AoC char_id.</param>
		/// <returns>QR code if succesful, else null.</returns>
		private Image createQrCodeImage(double char_id)
		{
			if (characterCache.ContainsKey(char_id))
			{
				// A QR code is made only while a skill is being trained, since the event times
				// come from the current skill's end_ts.
				if (characterCache[char_id].current_skill_id > 0)
				{
					try
					{
						Character character = characterCache[char_id];

						string summary = "AA skill training for " + character.nickname + " @ " + character.dimension;
						// DTSTART and DTEND are both the training end time, so the event is a
						// point in time. The whole VEVENT text is URL-encoded and appended to
						// VeventUrl, and the image is fetched from that address.
						string qr_uri = Properties.Settings.Default.VeventUrl + HttpUtility.UrlEncode(string.Format("BEGIN:VEVENT\r\nSUMMARY:{0}\r\nDTSTART:{1}\r\nDTEND:{2}\r\nDESCRIPTION:{3}\r\nLOCATION:{4}\r\nEND:VEVENT\r\n",
							summary, DateFunctions.secondsToIcal(character.current.end_ts), DateFunctions.secondsToIcal(character.current.end_ts),
							character.nickname + " will complete skill training of " + character.current.name + " rank " + character.current.rank + " @ " + DateFunctions.TimestampToDatetime(character.current.end_ts) + " UTC.",
							"Age of Conan"));

						// Load image
						WebClient wc = new WebClient();
						// Any download or image decode error ends in the catch below, and null is
						// returned.
						byte[] bytes = wc.DownloadData(qr_uri);
						MemoryStream ms = new MemoryStream(bytes);
						Image qr_image = Image.FromStream(ms);
						ms.Close();
						wc.Dispose();

						return qr_image;
					}
					catch { }
				}
			}

			return null;
		}

		/// <summary>
		/// Remove character.
		/// </summary>
		/// <param name="char_id">AoC char_id.</param>
		/// <returns>Character if succesful, else null.</returns>
		private Character removeCharacter(double char_id)
		{
			if (characterCache.ContainsKey(char_id))
			{
				Character removed = characterCache[char_id];
				characterCache.Remove(char_id);
				sortCharacters();

				// Remove from settings: every stored line of this char_id, since the stored nickname
				// may be older than the one from the API.
				foreach (string line in Properties.Settings.Default.Characters.Cast<string>().Where(l => l.Split(';')[2] == removed.char_id.ToString()).ToList())
				{
					Properties.Settings.Default.Characters.Remove(line);
				}
				Properties.Settings.Default.Save();

				return removed;
			}

			return null;
		}

		/// <summary>
		/// Load characters.
		/// </summary>
		private void loadCharacters()
		{
			characterCache = new Dictionary<double, Character>();

			// Do the magik
			if (Properties.Settings.Default.Characters.Count > 0)
			{
				foreach (string line in Properties.Settings.Default.Characters)
				{
					string[] parts = line.Split(';');
					// The stored nickname, parts[1], is not used. The nickname always comes fresh
					// from the API. A line with fewer than four parts, or a non-integer char_id,
					// throws here.
					var character = getCharacterFromAPI(parts[0], int.Parse(parts[2]), parts[3]);
					if (character != null)
					{
						// Characters the API could not return are skipped for this session but
						// stay in the settings. A second line with the same char_id replaces the
						// first.
						characterCache[character.char_id] = character;
					}
				}

				sortCharacters();
			}
		}

		/// <summary>
		/// Sort characters in cache.
		/// </summary>
		private void sortCharacters()
		{
			// Characters whose training ends soonest come first. Every cached character must have
			// current set for this ordering to work.
			var sortedDict = from entry in characterCache orderby entry.Value.current.end_ts select entry;
			characterCache = sortedDict.ToDictionary(pair => pair.Key, pair => pair.Value);
		}

		/// <summary>
		/// Create URL string for getting character progress file from API.
		/// </summary>
		/// <param name="dimension">Dimension string from core.</param>
		/// <param name="char_id">AoC char_id.</param>
		/// <param name="apikey">CharKey from charkey.txt or AuthKey line 3.</param>
		/// <returns>URL string for getting character progress file.</returns>
		private string createAAgetURL(string dimension, double char_id, string apikey)
		{
			// The dimension, key and window title are URL-encoded. The char_id and version are
			// inserted as they are.
			return Properties.Settings.Default.ApiUrl + string.Format("?op=aamon/aa/get&dimension={0}&char_id={1}&charkey={2}&agent={3}&version={4}", HttpUtility.UrlEncode(dimension), char_id, HttpUtility.UrlEncode(apikey), HttpUtility.UrlEncode(Text), Properties.Settings.Default.Version);
		}

		/// <summary>
		/// Get character info from API.
		/// </summary>
		/// <param name="dimension">Dimension string from core.</param>
		/// <param name="char_id">AoC char_id.</param>
		/// <returns>Character class or null.</returns>
		private Character getCharacterFromAPI(string dimension, double char_id, string apikey)
		{
			var url = createAAgetURL(dimension, char_id, apikey);

			XmlReader xmlRead = null;
			try
			{
				xmlRead = XmlReader.Create(url);

				// Verify status
				xmlRead.ReadToFollowing("status");
				// Any status other than "1" is reported as "character not found".
				if (xmlRead.ReadString() == "1")
				{
					try
					{
						// ID
						Character character = new Character(dimension, char_id, apikey);

						// Nickname
						xmlRead.ReadToFollowing("nickname");
						character.nickname = xmlRead.ReadString();

						// Current skill ID
						xmlRead.ReadToFollowing("current_skill_id");
						// A skill id of 0 means no training. No skill is expected to have that id,
						// so current stays unset.
						character.current_skill_id = int.Parse(xmlRead.ReadString());

						// Skills
						while (xmlRead.ReadToFollowing("skill"))
						{
							Skill skill = new Skill();

							// SKILL ID
							xmlRead.ReadToFollowing("id");
							skill.id = int.Parse(xmlRead.ReadString());

							// Skill name
							xmlRead.ReadToFollowing("skillname");
							skill.name = xmlRead.ReadString();

							// Skill rank
							xmlRead.ReadToFollowing("skillrank");
							skill.rank = int.Parse(xmlRead.ReadString());

							// Start date
							xmlRead.ReadToFollowing("start_dt");
							skill.start_dt = xmlRead.ReadString();

							// End date
							xmlRead.ReadToFollowing("end_dt");
							skill.end_dt = xmlRead.ReadString();

							// Duration
							xmlRead.ReadToFollowing("duration");
							skill.duration = int.Parse(xmlRead.ReadString());

							// Start timestamp
							xmlRead.ReadToFollowing("start_ts");
							skill.start_ts = double.Parse(xmlRead.ReadString());

							// End timestamp
							xmlRead.ReadToFollowing("end_ts");
							skill.end_ts = double.Parse(xmlRead.ReadString());

							// The skill whose id equals current_skill_id becomes the current one
							// and is the only one marked as in progress.
							if (skill.id == character.current_skill_id)
							{
								skill.training_in_progress = true;
								character.current = skill;								
							}

							// A repeated skill id makes Add throw. This is caught below and the
							// whole character comes back as null.
							character.history.Add(skill.id, skill);
						}

						xmlRead.Close();

						return character;
					}
					catch (Exception ex)
					{
						xmlRead.Close();
						MessageBox.Show(this, "Error occured when parsing XML: " + ex.ToString());
					}
				}
				else
				{
					xmlRead.Close();
					MessageBox.Show(this, "Character not found [" + dimension + "/" + char_id + "]");
				}
			}
			catch (Exception ex)
			{
				xmlRead?.Close();
				MessageBox.Show(this, "Error occured when talking with API: " + ex.ToString());
			}

			return null;
		}

		#endregion

		#region Events

		/// <summary>
		/// This runs every 1000 ms, as set by the designer timer.
		/// </summary>
		private void appTimer_Tick(object sender, EventArgs e)
		{
			// Update statusbar clock
			statusLbl.Text = "Current time: " + DateTime.Now.ToUniversalTime() + " UTC";

			// Update tabs
			foreach (var character in characterCache)
			{
				// Update tray icon text
				try
				{
					// Only the selected character's tab updates the tray text. The catch covers
					// characters that have no tab in the cache yet.
					if (mainWindowTC.SelectedTab == characterTabCache[character.Key])
					{
						updateTrayIconText(character.Value);
					}
				}
				catch { }

				// Update each tab training time textbox
				try
				{
					if (mainWindowTC.SelectedTab == characterTabCache[character.Key])
					{
						characterTabCache[character.Key].setCharacterTrainingText(character.Value);
					}
				}
				catch { }
				
				try
				{
					// Refresh icon only when character is doing something
					if (character.Value.current_skill_id > 0 && character.Value.current.training_in_progress)
					{
						// Check for skill completions
						double age = character.Value.current.end_ts - DateFunctions.DatetimeToTimestamp(DateTime.Now.ToUniversalTime());

						// Clearing training_in_progress makes this branch run once per completion,
						// not on every tick after it.
						if (age < 0) // Training completed
						{
							character.Value.current.training_in_progress = false;
							characterMenuCache[character.Key].Checked = false;

							// Show details for completed training
							switchTab(character.Key);

							// Popup user
							trayIcon.ShowBalloonTip(10000, "Skill training completed", character.Value.nickname + " has completed skill training of " + character.Value.current.name + " rank " + character.Value.current.rank + " @ " + DateFunctions.TimestampToDatetime(character.Value.current.end_ts) + " UTC.", ToolTipIcon.Info);

							// Restore on?
							if (Properties.Settings.Default.RestoreOnSkillCompletion)
							{
								restoreWindow();
							}

							// Play sound?
							if (Properties.Settings.Default.PlayNotificationSoundOnSkillCompletion)
							{
								playNotifySound();
							}
						}
					}
				}
				catch { }
			}
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			// Minimising sends the window to the tray. It does not show in the taskbar, because
			// ShowInTaskbar is false.
			if (WindowState == FormWindowState.Minimized)
			{
				hideWindow();
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window by the user only hides it; the application ends through Exit, which
			// disposes the form, or when Windows shuts down or the user logs off.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				hideWindow();
				e.Cancel = true;
			}
		}

		private void trayIcon_DoubleClick(object sender, EventArgs e)
		{
			// Mono reports a hidden window as Normal, so hidden counts as minimised too.
			if (WindowState == FormWindowState.Minimized || !Visible)
			{
				restoreWindow();
			}
			else
			{
				hideWindow();
			}
		}

		private void restoreMenuItem_Click(object sender, EventArgs e)
		{
			restoreWindow();
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			// Show window and set default values
			if (WindowState == FormWindowState.Minimized)
			{
				// The window is restored first so that Size and Location are saved from the normal
				// window state, not the minimised one.
				restoreWindow();
			}

			// Save window size
			Properties.Settings.Default.WindowSize = Size;
			Properties.Settings.Default.WindowPosition = Location;
			Properties.Settings.Default.Save();

			// Dispose = quit. Mono's NotifyIcon does not join the components container, so the
			// tray icon is disposed on its own.
			trayIcon.Dispose();
			Dispose();
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, Properties.Settings.Default.ApplicationName + " v" + Properties.Settings.Default.Version + "\n\nCreated by Sam Player [Guild] @ EN Fury PvP 2008-2012", "About");
		}

		private void homepageMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start(Properties.Settings.Default.DorsaliaUrl);
		}

		private void aamonMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start(Properties.Settings.Default.AamonUrl);
		}

		private void checkForNewVersionMenuItem_Click(object sender, EventArgs e)
		{
			checkForNewVersion(true);
		}

		private void addCharacterMenuItem_Click(object sender, EventArgs e)
		{
			restoreWindow();

			if (!mainWindowTC.TabPages.Contains(addCharacterTab))
			{
				mainWindowTC.TabPages.Add(addCharacterTab);
				// Showing the Add tab is remembered, so it reappears after a restart.
				Properties.Settings.Default.ShowAddCharacterTab = true;
				Properties.Settings.Default.Save();
			}

			mainWindowTC.SelectTab(addCharacterTab);
		}

		private void reloadCharactersMenuItem_Click(object sender, EventArgs e)
		{
			loadCharacters();
			updateCharacterGuiElements();

			MessageBox.Show(this, "Characters have been reloaded.");
		}

		private void showAllCharactersMenuItem_Click(object sender, EventArgs e)
		{
			var allcharswin = new ShowallForm(characterCache);
			allcharswin.Show();
		}

		private void charMenuOpenTSMI_Click(object sender, EventArgs e)
		{
			// Tag must hold a boxed double. Unboxing any other numeric type throws.
			var char_id = (double)((ToolStripMenuItem)sender).Tag;

			restoreWindow();
			switchTab(char_id);
		}

		private void charMenuQrCodeTSMI_Click(object sender, EventArgs e)
		{
			var char_id = (double)((ToolStripMenuItem)sender).Tag;
			var qrimg = createQrCodeImage(char_id);
			if (qrimg != null)
			{
				Form imgForm = new Form();
				imgForm.Size = new Size(206, 224);
				imgForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				imgForm.StartPosition = FormStartPosition.CenterScreen;
				imgForm.Text = "QR code for " + characterCache[char_id].nickname + " @ " + characterCache[char_id].dimension;

				PictureBox img = new PictureBox();
				img.Image = qrimg;
				img.Size = new Size(200, 200);
				imgForm.Controls.Add(img);

				imgForm.Show(this);
			}
			else
			{
				MessageBox.Show(this, "An error occured when trying to create QR code.");
			}
		}

		private void charMenuProfilerTSMI_Click(object sender, EventArgs e)
		{
			var char_id = (double)((ToolStripMenuItem)sender).Tag;
			var character = characterCache[char_id];

			Process.Start(String.Format(Properties.Settings.Default.ProfilerUrl, character.nickname, character.dimension));
		}

		private void charMenuUpdateTSMI_Click(object sender, EventArgs e)
		{
			var char_id = (double)((ToolStripMenuItem)sender).Tag;
			var character = reloadCharacter(char_id);
			if (character != null)
			{
				updateCharacterGuiElements();
				MessageBox.Show(this, character.nickname + " @ " + character.dimension + " has been reloaded.");
			}
			else
			{
				MessageBox.Show(this, "An error occured when trying to reload character.");
			}
		}

		private void charMenuRemoveTSMI_Click(object sender, EventArgs e)
		{
			var char_id = (double)((ToolStripMenuItem)sender).Tag;
			var character = removeCharacter(char_id);
			if (character != null)
			{
				updateCharacterGuiElements();
				MessageBox.Show(this, character.nickname + " @ " + character.dimension + " has been removed.");
			}
			else
			{
				MessageBox.Show(this, "An error occured when trying to remove character.");
			}
		}

		private void openSettingsFolderMenuItem_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			process.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			process.Start();
		}

		private void saveSettingsMenuItem_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.Save();

			MessageBox.Show(this, "Settings have been saved.");
		}

		private void alwaysOnTopMenuItem_Click(object sender, EventArgs e)
		{
			if (TopMost)
			{
				// One chained assignment keeps the form, the menu check and the stored setting in
				// the same state.
				TopMost = alwaysOnTopMenuItem.Checked = Properties.Settings.Default.AlwaysOnTop = false;
			}
			else
			{
				TopMost = alwaysOnTopMenuItem.Checked = Properties.Settings.Default.AlwaysOnTop = true;
			}

			Properties.Settings.Default.Save();
		}

		private void showStatusbarMenuItem_Click(object sender, EventArgs e)
		{
			if (appStatus.Visible)
			{
				appStatus.Visible = Properties.Settings.Default.ShowStatusBar = false;
				// 22 matches the designer height of the status strip.
				mainWindowTC.Height = mainWindowTC.Height + 22;
			}
			else
			{
				appStatus.Visible = Properties.Settings.Default.ShowStatusBar = true;
				mainWindowTC.Height = mainWindowTC.Height - 22;
			}

			Properties.Settings.Default.Save();
		}

		private void skillTrainingCompleteRestoreWindowMenuItem_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.RestoreOnSkillCompletion = !Properties.Settings.Default.RestoreOnSkillCompletion;
			Properties.Settings.Default.Save();
		}

		private void skillTrainingCompletedPlayNotificationSoundMenuItem_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.PlayNotificationSoundOnSkillCompletion = !Properties.Settings.Default.PlayNotificationSoundOnSkillCompletion;
			Properties.Settings.Default.Save();
		}

		private void autoStartMenuItem_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.AutoStartWithWindows = !Properties.Settings.Default.AutoStartWithWindows;
			Properties.Settings.Default.Save();

			if (Properties.Settings.Default.AutoStartWithWindows)
			{
				// The value sits under the current user's Run key, so it affects only this Windows
				// account.
				RegistryKey runKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
				runKey.SetValue("AAMon", Application.ExecutablePath);
				runKey.Close();

				MessageBox.Show(this, "Auto-run registry key has been set.");
			}
			else
			{
				RegistryKey runKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
				// The false argument means a missing value is ignored rather than raising an
				// error.
				runKey.DeleteValue("AAMon", false);
				runKey.Close();

				MessageBox.Show(this, "Auto-run registry key has been removed.");
			}
		}

		private void changeFontMenuItem_Click(object sender, EventArgs e)
		{
			var fontDialog = new FontDialog();
			fontDialog.Font = Properties.Settings.Default.TextBoxFont;

			// Any result other than Cancel stores the chosen font.
			if (fontDialog.ShowDialog(this) != DialogResult.Cancel)
			{
				Properties.Settings.Default.TextBoxFont = fontDialog.Font;
				Properties.Settings.Default.Save();

				foreach (var characterTab in characterTabCache.Values)
				{
					characterTab.setTextBoxFont(fontDialog.Font);
				}
			}
		}

		private void notificationSoundMenuItem_Click(object sender, EventArgs e)
		{
			var fileDialog = new OpenFileDialog();
			fileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.NotificationSoundFile);
			fileDialog.Filter = "wave files (*.wav)|*.wav";
			fileDialog.Title = "Select a wave file to be used as notification sound";

			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Properties.Settings.Default.NotificationSoundFile = fileDialog.FileName;
				Properties.Settings.Default.Save();
			}
		}

		private void newCharacterCancelBtn_Click(object sender, EventArgs e)
		{
			resetNewCharacterForm();
			mainWindowTC.Focus();
			mainWindowTC.TabPages.Remove(addCharacterTab);
			Properties.Settings.Default.ShowAddCharacterTab = false;
			Properties.Settings.Default.Save();
		}

		private void newCharacterSaveBtn_Click(object sender, EventArgs e)
		{
			var authkey = authKeyTextBox.Text.Trim();
			if (authkey.Length == 0)
			{
				MessageBox.Show(this, "AuthKey must be in the following format, with one entry per line:\nDimension;CharID;ApiKey\nDimension;CharID;ApiKey");
				return;
			}

			// Entries are split on line breaks, CRLF or LF alone (Mono's text box gives LF).
			var newentries = Regex.Split(authkey, "\r?\n");

			foreach (var newentry in newentries)
			{
				var bits = newentry.Split(';');
				if (bits.Length != 3)
				{
					MessageBox.Show(this, "AuthKey must be in the following format, with one entry per line:\nDimension;CharID;ApiKey\nDimension;CharID;ApiKey");
					// The first invalid entry stops the loop. Entries after it are not processed,
					// while entries before it have already been added.
					break;
				}

				var dimension = bits[0];
				double char_id;
				var apikey = bits[2];

				if (dimension.Length == 0)
				{
					MessageBox.Show(this, "Dimension must be a valid string.");
					break;
				}
				else
				{
					try
					{
						char_id = double.Parse(bits[1]);
					}
					catch
					{
						MessageBox.Show(this, "CharID must be a valid number.");
						break;
					}
				}

				if (apikey.Length == 0)
				{
					MessageBox.Show(this, "API Key must be a valid string.");
					break;
				}

				// A failed lookup skips this entry without any further message, because
				// getCharacterFromAPI has already reported the error.
				var character = getCharacterFromAPI(dimension, char_id, apikey);
				if (character != null)
				{
					string line = character.dimension + ";" + character.nickname + ";" + character.char_id + ";" + character.apikey;

					string msg = string.Empty;

					// Duplicates are found by char_id among the loaded characters, so the same
					// char_id under a different nickname or key is not added twice.
					if (characterCache.ContainsKey(character.char_id))
					{
						msg = "Character " + character.nickname + " has already been added.";
					}
					else
					{
						// A line still stored for a character that did not load is not stored
						// twice.
						if (!Properties.Settings.Default.Characters.Contains(line))
						{
							Properties.Settings.Default.Characters.Add(line);
						}
						// The adapter sorts the StringCollection itself in place before it is
						// saved.
						ArrayList.Adapter(Properties.Settings.Default.Characters).Sort();
						Properties.Settings.Default.Save();

						characterCache.Add(character.char_id, character);
						sortCharacters();

						msg = "Character " + character.nickname + " has been added.";
					}

					updateCharacterGuiElements();
					switchTab(character.char_id);
					resetNewCharacterForm();

					MessageBox.Show(this, msg);
				}
			}
		}

		private void mainWindowTC_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TabControl TabC = (TabControl)sender;
				for (int i = 0; i < mainWindowTC.TabPages.Count; i++)
				{
					if (mainWindowTC.GetTabRect(i).Contains(e.Location))
					{
						// Tabs without a Tag, such as the Add tab, convert to 0 and do not get a
						// context menu.
						double key = Convert.ToDouble(mainWindowTC.TabPages[i].Tag);
						if (key > 0)
						{
							tabCMS.Items.Clear();
							// The shared menu item moves out of the tray's Characters menu (Mono's
							// Add does not take it out there itself). tabCMS_Closed puts it back
							// there once this menu has closed.
							charactersMenuItem.DropDownItems.Remove(characterMenuCache[key]);
							tabCMS.Items.Add(characterMenuCache[key]);
							tabCMS.Show(mainWindowTC, e.Location);
						}
						break;
					}
				}
			}
		}

		private void tabCMS_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// The character's menu goes back to the tray's Characters menu, in characterCache's
			// order after the four fixed items; a character that this menu removed stays out.
			foreach (var characterMenu in tabCMS.Items.OfType<CharacterMenu>().ToList())
			{
				tabCMS.Items.Remove(characterMenu);
				charactersMenuItem.DropDownItems.Remove(characterMenu);
				var index = characterCache.Keys.ToList().IndexOf((double)characterMenu.openTSMI.Tag);
				if (index >= 0)
				{
					charactersMenuItem.DropDownItems.Insert(4 + index, characterMenu);
				}
			}
		}

		#endregion

	}
}
