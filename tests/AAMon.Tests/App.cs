using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AAMon.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AAMon.Tests
{
    /// <summary>
    /// The program as Program.cs joins it: a shown MainForm against the API stand-in, with each
    /// modal dialog closed as it opens (message boxes answered with OK or Answer, and their texts
    /// kept; common dialogs handed to OnDialog, which chooses a value and closes them with OK).
    /// </summary>
    internal sealed class App : IDisposable
    {
        /// <summary>
        /// Fury/1 trains until an hour from now, Fury/2 has no skill in training, Crom/3 has
        /// completed its training; the API reports the program's own version.
        /// </summary>
        public const string Data = "version;1.0.0\n"
            + "character;Fury;1;k1;Alpha;11\nskill;10;Sprint;1;1;-90000\nskill;11;Mana Flow;3;2;3600\n"
            + "character;Fury;2;k2;Beta;0\nskill;21;Sprint;1;1;-7200\n"
            + "character;Crom;3;k3;Gamma;31\nskill;31;Elite Warrior;2;4;-600\n";

        public ApiStub.ApiStub Api;
        public MainForm Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.No;
        public Action<CommonDialog> OnDialog;
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> closed = new HashSet<Form>();

        /// <param name="saved">Characters setting lines (dimension;nickname;char_id;apikey).</param>
        public App(string data = Data, params string[] saved)
        {
            Settings.Default.Reset();
            if (saved.Length > 0)
            {
                Settings.Default.Characters = new System.Collections.Specialized.StringCollection();
                Settings.Default.Characters.AddRange(saved);
            }
            StartApi(data);
            closer.Tick += closeDialogs;
            closer.Start();
            Form = new MainForm();
            Form.Show();
            Pump(0.2);
        }

        public void StartApi(string data)
        {
            Api?.Stop();
            var file = Path.GetTempFileName();
            File.WriteAllText(file, data);
            Api = new ApiStub.ApiStub(file);
        }

        /// <summary>
        /// A private field or property of the object, such as a designer control of MainForm.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, flags);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(name, flags);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public T Get<T>(string name)
        {
            return Get<T>(Form, name);
        }

        public void Click(string menuItem)
        {
            Get<ToolStripItem>(menuItem).PerformClick();
            Pump(0.1);
        }

        public Dictionary<double, Character> Characters => Get<Dictionary<double, Character>>("characterCache");

        public TabControl Tabs => Get<TabControl>("mainWindowTC");

        public List<string> TabTexts => Tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToList();

        public CharacterMenu Menu(double char_id)
        {
            return Get<Dictionary<double, CharacterMenu>>("characterMenuCache")[char_id];
        }

        public List<string> CharacterMenuTexts => Get<ToolStripMenuItem>("charactersMenuItem").DropDownItems.OfType<CharacterMenu>().Select(m => m.Text).ToList();

        /// <summary>
        /// The text box of a character tab.
        /// </summary>
        public RichTextBox TabBox(double char_id)
        {
            return Get<RichTextBox>(Get<Dictionary<double, CharacterTab>>("characterTabCache")[char_id], "textbox");
        }

        public string TabText(double char_id)
        {
            return TabBox(char_id).Text.TrimEnd();
        }

        /// <summary>
        /// A private method of the object, such as an event handler that no control here can raise.
        /// </summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Runs the message loop for the given time, or until the condition holds.
        /// </summary>
        public static void Pump(double seconds, Func<bool> until = null)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end && (until == null || !until()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Exit, as the tray menu does it, then a new MainForm on the saved settings.
        /// </summary>
        public void Restart()
        {
            Click("exitMenuItem");
            Form = new MainForm();
            Form.Show();
            Pump(0.2);
        }

        private void closeDialogs(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !closed.Contains(f)).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    closed.Add(form);
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    form.DialogResult = Get<MessageBoxButtons>(form, "msgbox_buttons") == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    closed.Add(form);
                    OnDialog(Get<CommonDialog>(form, "owner"));
                }
            }
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is ShowallForm || f.GetType() == typeof(Form)).ToList())
            {
                form.Dispose();
            }
            if (!Form.IsDisposed)
            {
                Click("exitMenuItem");
            }
            closer.Dispose();
            Api.Stop();
        }
    }
}
