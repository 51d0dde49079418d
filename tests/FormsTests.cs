/*
 * xUnit tests that drive NotePadForm and PcStats through their controls: each test builds and
 * shows a form, pumps queued messages, finds controls by name, then clicks buttons or raises mouse
 * events. They check tab pages, editor colours, written files, label text and window position.
 * Answer handles file dialogs by polling open forms from a timer started before the click.
 * Parallel runs are off for the assembly, since the tests share one message loop,
 * Application.OpenForms, temp files and the PcStatsStyle setting.
 */
using BriraLia.Forms;
using BriraLia.Properties;
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriraLia.Tests
{
    public class FormsTests
    {
        public FormsTests()
        {
            // Mono's file dialogs start in ~/Desktop and stop with an error where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// DoEvents after Show processes queued messages, so work done on showing, such as the Load
        /// event, has run before the test reads the form.
        /// </summary>
        private static T Shown<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all descendants and takes the first match; a missing name throws
            // IndexOutOfRangeException, a wrong type InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Pre-order walk: a panel holding a button yields the panel, then the button.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        // Clicks the form's button, then answers the file dialog it opens: the file type, if given, then the path in its
        // file-name box, then its button.
        private static void Answer(Form form, string buttonName, string path, string dialogButton, string fileType = null)
        {
            // A Windows Forms timer ticks on the UI thread, so while a modal dialog holds
            // PerformClick its ticks still run from the dialog's own message loop and can touch
            // its controls.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // A form counts as the dialog only when it has both an editable combo box,
                    // taken as the file-name box, and a button with the wanted caption.
                    ComboBox fileName = All(open).OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
                    Button button = All(open).OfType<Button>().FirstOrDefault(b => b.Text == dialogButton);
                    if (fileName != null && button != null)
                    {
                        // Stopped first so no later tick answers the dialog a second time.
                        timer.Stop();
                        if (fileType != null)
                        {
                            ComboBox types = All(open).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDownList);
                            // FindString matches the start of an entry, so "Java Files" selects
                            // the entry beginning with that text.
                            types.SelectedIndex = types.FindString(fileType);
                        }
                        // With Cancel the path is empty and the dialog closes without a file.
                        fileName.Text = path;
                        button.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            Find<Button>(form, buttonName).PerformClick();
            // If no matching dialog appeared, the timer is still running here and disposing it
            // ends the polling.
            timer.Dispose();
        }

        private static FastColoredTextBox Editor(TabPage tab)
        {
            // The editor is expected to be the tab page's first control.
            return (FastColoredTextBox)tab.Controls[0];
        }

        [Fact]
        public void NotePadOpensWithOneDarkDocument()
        {
            using (NotePadForm form = Shown<NotePadForm>())
            {
                TabControl tabs = Find<TabControl>(form, "TabController");
                Assert.Equal(new[] { "Document 1" }, tabs.TabPages.Cast<TabPage>().Select(tab => tab.Text));
                FastColoredTextBox editor = Editor(tabs.TabPages[0]);
                Assert.Equal(Color.FromArgb(84, 84, 84), editor.BackColor);
                Assert.Equal(Color.FromArgb(61, 61, 61), editor.IndentBackColor);
                Assert.Equal(Color.Gainsboro, editor.ForeColor);
            }
        }

        [Fact]
        public void NewFileAddsDocument2WithItsOwnEditor()
        {
            using (NotePadForm form = Shown<NotePadForm>())
            {
                TabControl tabs = Find<TabControl>(form, "TabController");
                Find<Button>(form, "NewBtn").PerformClick();
                Assert.Equal(new[] { "Document 1", "Document 2" }, tabs.TabPages.Cast<TabPage>().Select(tab => tab.Text));
                // NotSame shows the new tab got its own editor instance rather than sharing the
                // first.
                Assert.NotSame(Editor(tabs.TabPages[0]), Editor(tabs.TabPages[1]));
            }
        }

        [Fact]
        public void OpenShowsThePickedFileInANewTabAndCancelAddsNone()
        {
            string path = Path.Combine(Path.GetTempPath(), "BriraLiaOpen.txt");
            File.WriteAllText(path, "first line\nsecond line");
            using (NotePadForm form = Shown<NotePadForm>())
            {
                TabControl tabs = Find<TabControl>(form, "TabController");
                Answer(form, "Open", path, "Open");
                Assert.Equal(2, tabs.TabCount);
                // The tab title is the file name alone, not the full temp path.
                Assert.Equal("BriraLiaOpen.txt", tabs.TabPages[1].Text);
                Assert.Equal("first line\nsecond line", Editor(tabs.TabPages[1]).Text);

                // Cancelling the dialog must leave the tab count at 2.
                Answer(form, "Open", "", "Cancel");
                Assert.Equal(2, tabs.TabCount);
            }
        }

        [Fact]
        public void SaveWritesTheSelectedTabToThePickedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "BriraLiaSave.txt");
            // Deleted first so the assert reads only what this run wrote.
            File.Delete(path);
            using (NotePadForm form = Shown<NotePadForm>())
            {
                TabControl tabs = Find<TabControl>(form, "TabController");
                Editor(tabs.SelectedTab).Text = "saved text";
                Answer(form, "Save", path, "Save");
                Assert.Equal("saved text", File.ReadAllText(path));

                File.Delete(Path.ChangeExtension(path, ".java"));
                // The path has no extension and Java Files is chosen, so BriraLiaSave is expected
                // to be saved as BriraLiaSave.java.
                Answer(form, "Save", Path.ChangeExtension(path, null), "Save", "Java Files");
                Assert.Equal("saved text", File.ReadAllText(Path.ChangeExtension(path, ".java")));
            }
        }

        /// <summary>
        /// Expected top-bar colours per style; Green expects the same colour as Blue, and
        /// Transparent expects white with alpha 10.
        /// </summary>
        [Theory]
        [InlineData("Blue", 255, 48, 191, 227)]
        [InlineData("Orange", 255, 247, 154, 54)]
        [InlineData("Dark", 255, 31, 31, 31)]
        [InlineData("Transparent", 10, 255, 255, 255)]
        [InlineData("Green", 255, 48, 191, 227)]
        public void PcStatsStyleColoursTheTopBar(string style, int alpha, int red, int green, int blue)
        {
            // The setting is restored in finally so later tests see the original style even when
            // the assert fails.
            object before = Settings.Default["PcStatsStyle"];
            Settings.Default["PcStatsStyle"] = style;
            try
            {
                using (PcStats form = Shown<PcStats>())
                {
                    // Compared through ToArgb because Color equality also compares names, so a
                    // named colour and an equal FromArgb value would differ.
                    Assert.Equal(Color.FromArgb(alpha, red, green, blue).ToArgb(), Find<Panel>(form, "TopBar").BackColor.ToArgb());
                }
            }
            finally
            {
                Settings.Default["PcStatsStyle"] = before;
            }
        }

        [Fact]
        public void PcStatsShowsTheCountersAfterATick()
        {
            using (PcStats form = Shown<PcStats>())
            {
                Stopwatch watch = Stopwatch.StartNew();
                // Pumping messages for 1.5 s instead of sleeping lets UI-thread timer ticks run
                // and update the labels.
                while (watch.ElapsedMilliseconds < 1500)
                {
                    Application.DoEvents();
                }
                // Matches text such as "Cpu: 37%".
                Assert.Matches(@"^Cpu: \d+%$", Find<Label>(form, "CPUText").Text);
                Assert.Matches(@"^Mem: \d+%$", Find<Label>(form, "MemText").Text);
            }
        }

        [Fact]
        public void DraggingTheTopBarMovesPcStats()
        {
            using (PcStats form = Shown<PcStats>())
            {
                Panel topBar = Find<Panel>(form, "TopBar");
                Point start = form.Location;
                // OnMouseDown and OnMouseMove are protected, so reflection calls them to raise the
                // same events a real mouse would.
                MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
                down.Invoke(topBar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                move.Invoke(topBar, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 35, 25, 0) });
                // Press at (5,5), move to (35,25) with the left button: offset (30,20), so the
                // form moves 30 right and 20 down.
                Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);
            }
        }
    }
}
