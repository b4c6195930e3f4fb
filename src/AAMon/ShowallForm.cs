/*
 * Shows one window listing the training state of every character in a shared dictionary, refreshed
 * by a one-second timer. Each tick rebuilds all entries into one string and writes it to an
 * off-screen RichTextBox. Nicknames, skill properties and times are colored there in three passes,
 * and the RTF is then copied into the visible read-only box. Size, position and topmost state come
 * from Settings at construction. Size and position are written back when the form closes, which
 * also stops the timer and disposes the boxes. Double-clicking the text toggles the window border.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using Renravio.Lib;
using System.Text;
using AAMon.Properties;

namespace AAMon
{
	/// <summary>
	/// Window showing the skill training state of all cached characters.
	/// </summary>
	internal class ShowallForm : Form
	{
        private RichTextBox textboxBuffer;
        private RichTextBox textbox { get; set; }
        private Timer timer;
        /// <summary>
        /// Holds the dictionary passed to the constructor, not a copy, so entries the caller adds
        /// or changes appear on the next tick, in the dictionary's enumeration order.
        /// </summary>
        private Dictionary<double, Character> characterCache;

		public ShowallForm(Dictionary<double, Character> cache)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			this.InitializeComponent();

            //
            // Restore window size and position.
            //
            this.Size = Settings.Default.ShowallWindowSize;

            // The saved position is used only if both the current location and the saved one keep
            // the whole window, at the restored size, inside the primary screen's working area.
            // Otherwise the designer's CenterScreen start position stays.
            if (this.Location.X >= 0 
                && this.Location.X + this.Size.Width <= Screen.PrimaryScreen.WorkingArea.Width 
                && this.Location.Y >= 0 
                && this.Location.Y + this.Size.Height <= Screen.PrimaryScreen.WorkingArea.Height
                && Settings.Default.ShowallWindowPosition.X >= 0 
                && Settings.Default.ShowallWindowPosition.X + this.Size.Width <= Screen.PrimaryScreen.WorkingArea.Width 
                && Settings.Default.ShowallWindowPosition.Y >= 0 
                && Settings.Default.ShowallWindowPosition.Y + this.Size.Height <= Screen.PrimaryScreen.WorkingArea.Height)
            {
                // Without Manual start position the form would ignore Location when shown.
                this.StartPosition = FormStartPosition.Manual;
			    this.Location = Settings.Default.ShowallWindowPosition;
            }

            this.TopMost = Settings.Default.AlwaysOnTop;
            this.characterCache = cache;


            // Off-screen buffer that is never added to Controls; all text and color changes happen
            // there before one Rtf copy.
            textboxBuffer = new RichTextBox();
            textbox = new RichTextBox();
            textbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textbox.Dock = DockStyle.Fill;
            textbox.BackColor = Settings.Default.TextBoxBackground;
            textbox.Font = Settings.Default.TextBoxFont;
            textbox.ReadOnly = true;
            textbox.DoubleClick += new EventHandler(this.textbox_DoubleClick);
            this.Controls.Add(textbox);

            // A Windows Forms timer, so ticks run on the UI thread and can touch the boxes
            // directly; nothing sets the text before the first tick, so the box is empty for the
            // first second.
            timer = new Timer();
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Tick += new EventHandler(this.timer_Tick);
		}

        void timer_Tick(object sender, EventArgs e)
        {
            // With an empty cache the box keeps whatever it showed last.
            if (characterCache.Count > 0)
            {
                // Any exception from a redraw is discarded, and the next tick one second later
                // tries again.
                try
                {
                    setCharacterTrainingText();
                }
                catch { }
            }
        }

        private void textbox_DoubleClick(object sender, EventArgs e)
        {
            // Switching to None removes the title bar and border, leaving only the text; a second
            // double-click restores a sizable frame.
            if (this.FormBorderStyle == FormBorderStyle.Sizable)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        /// <summary>
        /// Rebuilds the full text on every call without any refresh flag; entries are separated by
        /// blank lines.
        /// </summary>
        private void setCharacterTrainingText()
        {
            ArrayList characters = new ArrayList();
            ArrayList props = new ArrayList();
            ArrayList values = new ArrayList();
            StringBuilder text_string = new StringBuilder();

            // One current time for the whole pass, so every character's time left is measured from
            // the same instant.
            double ts = DateFunctions.DatetimeToTimestamp(DateTime.Now.ToUniversalTime());

            foreach (KeyValuePair<double, Character> c in this.characterCache)
            {
                characters.Add(c.Value.nickname);

                if (c.Value.current_skill_id == 0)
                {
                    // Entries with no skill in training add only the nickname to the color lists.
                    text_string.Append(c.Value.nickname + " has no skill in training at the moment.\n\n");
                }
                else
                {
                    // A negative result means training has finished; e.g. an end_ts 3725 seconds
                    // ahead shows a time left of "01h 02m 05s".
                    double seconds = c.Value.current.end_ts - ts;

                    if (seconds < 0)
                    {
                        DateTime eta = DateFunctions.TimestampToDatetime(c.Value.current.end_ts);

                        string _eta = eta.ToString();

                        props.Add(c.Value.current.name);
                        props.Add(c.Value.current.rank.ToString());

                        values.Add(_eta);

                        text_string.Append(c.Value.nickname + " has completed skill training of " + c.Value.current.name + " rank " + c.Value.current.rank + " @ " + _eta + " UTC.\n\n");
                    }
                    else
                    {
                        DateTime eta = DateFunctions.TimestampToDatetime(c.Value.current.end_ts);

                        string _eta = eta.ToString();
                        string _ttl = DateFunctions.secondsToAge(seconds);

                        props.Add(c.Value.current.name);
                        props.Add(c.Value.current.rank.ToString());
                        props.Add(c.Value.current.duration.ToString() + "h");

                        values.Add(_eta);
                        values.Add(_ttl);

                        text_string.Append(c.Value.nickname + " is currently training " + c.Value.current.name + " rank " + c.Value.current.rank + " on a " + c.Value.current.duration + "h timer.\n" + "ETA: " + DateFunctions.TimestampToDatetime(c.Value.current.end_ts).ToString() + " UTC, time left: " + _ttl + ".\n\n");
                    }
                }
            }

            this.textboxBuffer.Clear();
            this.textboxBuffer.ForeColor = Settings.Default.TextBoxColor;
            // Trim drops the trailing blank lines after the last entry; the text must be in place
            // before the Find passes below.
            this.textboxBuffer.Text = text_string.ToString().Trim();

            // Each list is in the order of the text, so each search starts after the previous
            // match of its list; a later color pass overwrites an earlier one on overlapping text.
            int from = 0;
            // from carries over between entries, so a nickname repeated for a second character is
            // matched at its second place, not the first.
            foreach (string character in characters)
            {
                int s_start = this.textboxBuffer.Find(character, from, RichTextBoxFinds.None);
                if (s_start >= 0)
                {
                    this.textboxBuffer.Select(s_start, character.Length);
                    from = s_start + character.Length;
                    this.textboxBuffer.SelectionColor = Settings.Default.TextBoxCharacterColor;
                }
            }

            // Props are matched in entry order: each skill name, then its rank, then its duration
            // when training is still running.
            from = 0;
            foreach (string prop in props)
            {
                int s_start = this.textboxBuffer.Find(prop, from, RichTextBoxFinds.None);
                if (s_start >= 0)
                {
                    this.textboxBuffer.Select(s_start, prop.Length);
                    from = s_start + prop.Length;
                    this.textboxBuffer.SelectionColor = Settings.Default.TextBoxPropertyColor;
                }
            }

            from = 0;
            // Values go ETA, then time left for running training, in the same order as the text.
            foreach (string value in values)
            {
                int s_start = this.textboxBuffer.Find(value, from, RichTextBoxFinds.None);
                if (s_start >= 0)
                {
                    this.textboxBuffer.Select(s_start, value.Length);
                    from = s_start + value.Length;
                    this.textboxBuffer.SelectionColor = Settings.Default.TextBoxValueColor;
                }
            }

            // One Rtf assignment replaces all the visible text with the colored result.
            this.textbox.Rtf = this.textboxBuffer.Rtf;
            this.textbox.SelectionStart = this.textbox.Text.Length; // move cursor to the end
        }
        #region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowallForm));
            this.SuspendLayout();
            // 
            // ShowallForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowallForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Settings.Default.ApplicationName;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowallForm_FormClosing);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Settings are saved first, so the next ShowallForm constructor reads this size and
		/// position back.
		/// </summary>
		private void ShowallForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            //
            // Save window size and position.
            //
            Settings.Default.ShowallWindowSize = this.Size;
			Settings.Default.ShowallWindowPosition = this.Location;
            Settings.Default.Save();

            // Stopping the timer here keeps ticks from redrawing into boxes that are disposed just
            // after.
            timer.Stop();
            timer.Dispose();

            textboxBuffer.Dispose();
            textbox.Dispose();

            this.Dispose();
		}
		#endregion
	}
}
