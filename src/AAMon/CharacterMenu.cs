/*
 * Builds the tray submenu for one character. Its label joins the nickname and the dimension, and
 * its check mark shows a running training. Each of its five action items carries the character's
 * char_id in Tag.
 */
using System.Windows.Forms;

namespace AAMon
{
    /// <summary>
    /// Menu of one character; each item's Tag holds the character's char_id.
    /// </summary>
    internal class CharacterMenu : ToolStripMenuItem
    {
        public ToolStripMenuItem openTSMI;
        public ToolStripMenuItem qrCodeTSMI;
        public ToolStripMenuItem profilerTSMI;
        public ToolStripMenuItem updateTSMI;
        public ToolStripMenuItem removeTSMI;

        public CharacterMenu(Character character)
        {
            this.Text = character.nickname + " @ " + character.dimension;
            // Checked only when a current skill id is set and that skill reports training in
            // progress. An id of 0 leaves the item unchecked whatever the current skill holds.
            this.Checked = character.current_skill_id != 0 && character.current.training_in_progress;

            openTSMI = new ToolStripMenuItem("Open");
            qrCodeTSMI = new ToolStripMenuItem("QR code");
            profilerTSMI = new ToolStripMenuItem("Profiler");
            updateTSMI = new ToolStripMenuItem("Update");
            removeTSMI = new ToolStripMenuItem("Remove");

            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { openTSMI, qrCodeTSMI, profilerTSMI, updateTSMI, removeTSMI })
            {
                // Tag holds a boxed double, so a reader of Tag must unbox it as double, not int.
                item.Tag = character.char_id;
                this.DropDownItems.Add(item);
            }
        }
    }
}
