/*
 * Builds a tab page whose read-only rich text box describes one character's current skill
 * training. The sentence and its colors are written into an off-screen RichTextBox, and that box's
 * RTF is then copied into the visible one. The constructor sets up both boxes and draws the first
 * text. Later calls to setCharacterTrainingText redraw only while the character's refresh flag is
 * true. The flag is cleared once the character has no skill or a finished skill, but stays set
 * during training so each call recomputes the time left.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using Renravio.Lib;
using AAMon.Properties;

namespace AAMon
{
    /// <summary>
    /// Tab page showing the skill training state of one character.
    /// </summary>
    internal class CharacterTab : TabPage
    {
        /// <summary>
        /// Off-screen box where the text is written and colored; it is never added to Controls, and
        /// only its Rtf is passed on to textbox.
        /// </summary>
        private RichTextBox textboxBuffer;
        private RichTextBox textbox { get; set; }

        /// <summary>
        /// Initialize a new character tab.
        /// </summary>
        /// <param name="character">character to create tab for</param>
        public CharacterTab(Character character)
        {
            this.Tag = character.char_id; // store char_id in Tag property
            this.Text = character.nickname + " @ " + character.dimension;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            textboxBuffer = new RichTextBox();

            textbox = new RichTextBox();
            textbox.Tag = character.char_id;
            textbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textbox.Dock = DockStyle.Fill;
            textbox.BackColor = Settings.Default.TextBoxBackground;
            textbox.Font = Settings.Default.TextBoxFont;
            textbox.ReadOnly = true;
            // Mono drops the colors and fonts of RTF set before the box has a handle.
            textbox.CreateControl();

            // Fills the box before it is added to the tab, so the first paint already shows the
            // training text, provided refresh is true on the passed character.
            this.setCharacterTrainingText(character);

            this.Controls.Add(textbox);
        }

        /// <summary>
        /// Update skill training information for this character.
        /// </summary>
        /// <param name="character">character to print info for</param>
        public void setCharacterTrainingText(Character character)
        {
            // When refresh is false nothing is touched and the visible box keeps its last text.
            if (character.refresh == true)
            {
                // Substrings to color, in three lists by color, each kept in the order the
                // substrings appear in the text; characters only ever holds the one nickname here.
                ArrayList characters = new ArrayList();
                ArrayList props = new ArrayList();
                ArrayList values = new ArrayList();

                this.textboxBuffer.Clear();
                this.textboxBuffer.ForeColor = Settings.Default.TextBoxColor;

                characters.Add(character.nickname);

                // A skill id of 0 means nothing is training, so only the nickname gets a color and
                // the whole line is italic.
                if (character.current_skill_id == 0)
                {
                    this.textboxBuffer.Font = new Font(Settings.Default.TextBoxFont, FontStyle.Italic);
                    this.textboxBuffer.Text = character.nickname + " has no skill in training at the moment.";
                    character.refresh = false; // refreshed.
                }
                else
                {
                    // Seconds until end_ts, with both sides as Unix seconds in UTC; e.g. an end_ts
                    // 1000 seconds ahead gives 1000, which secondsToAge shows as "16m 40s".
                    double seconds = character.current.end_ts - DateFunctions.DatetimeToTimestamp(DateTime.Now.ToUniversalTime());

                    // A negative count means the end time has passed; this branch clears refresh,
                    // so the completed text stays until refresh is true again.
                    if (seconds < 0)
                    {
                        DateTime eta = DateFunctions.TimestampToDatetime(character.current.end_ts);

                        string _eta = eta.ToString();

                        props.Add(character.current.name);
                        props.Add(character.current.rank.ToString());

                        values.Add(_eta);

                        this.textboxBuffer.Font = new Font(Settings.Default.TextBoxFont, FontStyle.Italic);
                        this.textboxBuffer.Text = character.nickname + " has completed skill training of " + character.current.name + " rank " + character.current.rank + " @ " + _eta + " UTC.";
                        character.refresh = false; // refreshed.
                    }
                    else
                    {
                        // Still training, so refresh is left true and every call recomputes the
                        // time left; this branch uses the regular font instead of italic.
                        DateTime eta = DateFunctions.TimestampToDatetime(character.current.end_ts);

                        string _eta = eta.ToString();
                        string _ttl = DateFunctions.secondsToAge(seconds);

                        props.Add(character.current.name);
                        props.Add(character.current.rank.ToString());
                        // The duration is searched with its "h" suffix, matching the text built
                        // below.
                        props.Add(character.current.duration.ToString() + "h");

                        values.Add(_eta);
                        values.Add(_ttl);

                        this.textboxBuffer.Font = Settings.Default.TextBoxFont;
                        this.textboxBuffer.Text = character.nickname + " is currently training " + character.current.name + " rank " + character.current.rank + " on a " + character.current.duration + "h timer.\n" + "ETA: " + DateFunctions.TimestampToDatetime(character.current.end_ts).ToString() + " UTC, time left: " + _ttl + ".";
                    }
                }

                // Each list is in the order of the text, so each search starts after the previous
                // match of its list.
                int from = 0;
                foreach (string name in characters)
                {
                    // Find returns -1 when the text is absent; nothing is then colored and from
                    // stays where it was.
                    int s_start = this.textboxBuffer.Find(name, from, RichTextBoxFinds.None);
                    if (s_start >= 0)
                    {
                        this.textboxBuffer.Select(s_start, name.Length);
                        from = s_start + name.Length;
                        this.textboxBuffer.SelectionColor = Settings.Default.TextBoxCharacterColor;
                    }
                }

                from = 0;
                // Each pass restarts at 0 because it is a separate list; e.g. skill Foo rank 3 on
                // a 24h timer finds "Foo", then "3" after Foo, then "24h" after that 3.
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
                // The ETA is searched from the start of the text, and the time left only after the
                // ETA.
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

                // Copying the RTF moves the text, fonts and colors into the visible box in one
                // assignment.
                this.textbox.Rtf = this.textboxBuffer.Rtf;
                this.textbox.SelectionStart = this.textbox.Text.Length; // move cursor to the end
            }
        }

        /// <summary>
        /// Apply a given Font setting to the output RichTextBox.
        /// </summary>
        /// <param name="f">font to apply</param>
        public void setTextBoxFont(Font f)
        {
            // Only the visible box changes; the buffer still takes its font from Settings on each
            // redraw, and its RTF replaces the visible text.
            this.textbox.Font = f;
        }
    }
}
