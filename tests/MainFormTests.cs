/*
 * Tests MainForm entirely through its controls, which they look up by name, by showing a real
 * form, filling the folder text box and clicking buttons with PerformClick. Each test works in its
 * own fresh temporary folder. Most tests lay out Doxygen-style files there, press GO ! and then
 * check how the files were sorted into html, template and pict subfolders, how the links were
 * rewritten and what the output box logged. The assertions read results as soon as the click
 * returns, so they expect the work to be finished by then.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Mono's WinForms crashes when two tests build forms on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DoxygenHtmlPostProcessor.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own m_root, and Dispose
    /// removes it afterwards.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private string m_root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(m_root);
        }

        public void Dispose()
        {
            // The delete is recursive, so it also clears the html, template and pict subfolders
            // that the form creates.
            Directory.Delete(m_root, true);
        }

        /// <summary>
        /// Shows a new form, types the folder into it and presses GO !.
        /// </summary>
        private static MainForm PressGo(string folder)
        {
            MainForm form = new MainForm();
            form.Show();
            form.Controls["textBoxHTMLFolder"].Text = folder;
            ((Button)form.Controls["buttonGo"]).PerformClick();
            // The form is returned still open so the caller can check button states, and the
            // caller must close it.
            return form;
        }

        /// <summary>
        /// Presses GO ! on the folder and returns what the output box shows.
        /// </summary>
        private static string RunGo(string folder)
        {
            MainForm form = PressGo(folder);
            string log = form.Controls["textBoxOutput"].Text;
            form.Close();
            return log;
        }

        private static string[] Names(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void Go_SortsTheFilesAndRewritesTheLinks()
        {
            // The frameset page links two pages, so both pages are expected to end up in html, and
            // index.html gets the "html/" prefix.
            File.WriteAllText(Path.Combine(m_root, "index.html"),
                "<frameset><frame src=\"tree.html\"><frame src=\"main.html\"></frameset>");
            File.WriteAllText(Path.Combine(m_root, "tree.html"),
                "<link href=\"doxygen.css\"><img src=\"ftv2node.png\"><a href=\"main.html\">Main</a>");
            File.WriteAllText(Path.Combine(m_root, "main.html"),
                "<link href=\"doxygen.css\"><link href=\"tabs.css\"><img src=\"doxygen.png\">" +
                "<img src=\"tab_b.gif\"><img src=\"class_foo.png\"><img src=\"photo.jpg\"><img src=\"anim.gif\">");
            foreach (string name in new[] { "doxygen.css", "tabs.css", "doxygen.png", "ftv2node.png", "tab_b.gif",
                "class_foo.png", "class_foo.map", "class_foo.md5", "photo.jpg", "anim.gif" })
            {
                // Each file's content is just its own name, since only the file names matter here.
                File.WriteAllText(Path.Combine(m_root, name), name);
            }

            string log = RunGo(m_root);

            // Only index.html is expected to stay at the root after sorting.
            Assert.Equal(new[] { "index.html" }, Names(m_root));
            Assert.Equal(new[] { "main.html", "tree.html" }, Names(Path.Combine(m_root, "html")));
            Assert.Equal(new[] { "doxygen.css", "doxygen.png", "ftv2node.png", "tab_b.gif", "tabs.css" },
                Names(Path.Combine(m_root, "template")));
            // class_foo.map and class_foo.md5 are not linked from any page, yet they are expected
            // in pict next to class_foo.png.
            Assert.Equal(new[] { "anim.gif", "class_foo.map", "class_foo.md5", "class_foo.png", "photo.jpg" },
                Names(Path.Combine(m_root, "pict")));
            Assert.Equal("<frameset><frame src=\"html/tree.html\"><frame src=\"html/main.html\"></frameset>",
                File.ReadAllText(Path.Combine(m_root, "index.html")));
            // The link to main.html stays as it is, because both pages share the html folder; the
            // asset links get "../template/" or "../pict/".
            Assert.Equal("<link href=\"../template/doxygen.css\"><img src=\"../template/ftv2node.png\"><a href=\"main.html\">Main</a>",
                File.ReadAllText(Path.Combine(m_root, "html", "tree.html")));
            Assert.Equal("<link href=\"../template/doxygen.css\"><link href=\"../template/tabs.css\"><img src=\"../template/doxygen.png\">" +
                "<img src=\"../template/tab_b.gif\"><img src=\"../pict/class_foo.png\"><img src=\"../pict/photo.jpg\"><img src=\"../pict/anim.gif\">",
                File.ReadAllText(Path.Combine(m_root, "html", "main.html")));
            // 16 listed template images, 3 of them present.
            Assert.Equal(13, log.Split('\n').Count(line => line.StartsWith("cannot find ")));
            // ftv2blank.png is one of the listed template images that was not created above.
            Assert.Contains("cannot find ftv2blank.png", log);
            Assert.DoesNotContain("cannot find doxygen.png", log);
            Assert.EndsWith("---- End! ----" + Environment.NewLine, log);
        }

        [Theory]
        [InlineData("missing")]
        [InlineData(null)]
        public void Go_WithoutAnExistingFolder_LogsInvalidFolderAndCreatesNothing(string name)
        {
            // The null case passes an empty string, so both an empty box and a nonexistent path
            // are covered.
            string log = RunGo(name == null ? "" : Path.Combine(m_root, name));

            Assert.EndsWith("invalid folder !" + Environment.NewLine, log);
            // The form must not have created any of its subfolders.
            Assert.Empty(Directory.GetFileSystemEntries(m_root));
        }

        [Fact]
        public void Go_WithoutIndexHtml_LogsCannotFindIndexHtml()
        {
            // An empty folder is valid, so the run still reaches its end line.
            string log = RunGo(m_root);

            Assert.Contains("cannot find index.html" + Environment.NewLine, log);
            Assert.EndsWith("---- End! ----" + Environment.NewLine, log);
        }

        [Fact]
        public void Go_WhenAMoveFails_LogsTheErrorAndEnablesTheButtonsAgain()
        {
            // pict already holds a class_foo.png, so moving the root file of the same name into it
            // fails.
            Directory.CreateDirectory(Path.Combine(m_root, "pict"));
            File.WriteAllText(Path.Combine(m_root, "pict", "class_foo.png"), "old");
            File.WriteAllText(Path.Combine(m_root, "class_foo.png"), "new");
            MainForm form = PressGo(m_root);

            string log = form.Controls["textBoxOutput"].Text;
            Assert.Contains("class_foo.png", log);
            // The failure stops the run before its end line is written.
            Assert.DoesNotContain("---- End! ----", log);
            Assert.True(form.Controls["buttonGo"].Enabled);
            Assert.True(form.Controls["buttonQuit"].Enabled);
            form.Close();
        }

        [Fact]
        public void Browse_PutsThePickedFolderInTheTextBox()
        {
            MainForm form = new MainForm();
            form.Show();
            // Clicking Browse blocks while the folder dialog is modal, but this WinForms timer
            // ticks on the dialog's message loop, so it can drive the dialog from inside.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                // Until another form opens, each tick does nothing and the timer keeps polling
                // every 100 ms.
                if (dialog == null)
                {
                    return;
                }
                // The timer is stopped before acting so the dialog is handled only once.
                timer.Stop();
                // Under Mono the tree's "Personal" node is the home folder.
                TreeView tree = dialog.Controls.OfType<TreeView>().First();
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(node => node.Text == "Personal");
                dialog.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
            };
            timer.Start();

            ((Button)form.Controls["buttonBrowse"]).PerformClick();

            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), form.Controls["textBoxHTMLFolder"].Text);
            form.Close();
        }

        [Fact]
        public void Quit_ClosesTheForm()
        {
            MainForm form = new MainForm();
            form.Show();

            ((Button)form.Controls["buttonQuit"]).PerformClick();

            // Closing a form shown without a modal call disposes it, which is what Quit is
            // expected to do.
            Assert.True(form.IsDisposed);
        }
    }
}
