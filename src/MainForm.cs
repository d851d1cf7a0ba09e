/*
 * Reorganizes a folder of Doxygen html output in place. Pictures go to a pict subfolder, pages
 * other than index.html go to an html subfolder, and stylesheets and the fixed navigation images
 * go to a template subfolder. The user picks the folder with buttonBrowse_Click, which fills
 * textBoxHTMLFolder, and then buttonGo_Click runs Process, which reads that text box and reports
 * each phase in textBoxOutput. Process first moves files and then rewrites quoted references
 * inside index.html and the moved pages so links still resolve from their new places. The moves
 * must finish before the rewrites, because the rewrite steps list their files from the new
 * subfolders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DoxygenHtmlPostProcessor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Names of the images used for the tree view, tabs and logo. Process moves them into the
        /// template folder and rewrites references to them, which keeps them apart from the content
        /// pictures that go to pict.
        /// </summary>
        private string[] m_templateImg = 
            {
                "doxygen.png",
                "ftv2blank.png",
                "ftv2doc.png",
                "ftv2folderclosed.png",
                "ftv2folderopen.png",
                "ftv2lastnode.png",
                "ftv2link.png",
                "ftv2mlastnode.png",
                "ftv2mnode.png",
                "ftv2node.png",
                "ftv2plastnode.png",
                "ftv2pnode.png",
                "ftv2vertline.png",
                "tab_b.gif",
                "tab_l.gif",
                "tab_r.gif",
            };

        public MainForm()
        {
            InitializeComponent();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // Do not allow the user to create new folders via the FolderBrowserDialog.
            folderBrowserDialog.ShowNewFolderButton = false;

            // Set the help text description for the FolderBrowserDialog.
            folderBrowserDialog.Description =
                "Select the html directory that Doxygen created.";

            // Show the FolderBrowserDialog.
            DialogResult result = folderBrowserDialog.ShowDialog();
            // On cancel the text box keeps whatever path it already had.
            if (result == DialogResult.OK)
            {
                textBoxHTMLFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Process runs on the UI thread. The buttons are disabled for its duration. An
        /// exception inside Process is logged in the output box and the buttons come back.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            this.buttonGo.Enabled = false;
            this.buttonQuit.Enabled = false;
            try
            {
                Process();
            }
            catch (Exception ex)
            {
                textBoxOutput.AppendText(ex.Message + Environment.NewLine);
            }
            this.buttonGo.Enabled = true;
            this.buttonQuit.Enabled = true;
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Process()
        {
            List<string> fileList = new List<string>();
            List<string> imgList = new List<string>();

            textBoxOutput.AppendText("---- Start ----" + Environment.NewLine);

            //Paths & direcories
            string rootFolder = textBoxHTMLFolder.Text;
            string pictFolderName = "pict", htmlFolderName = "html", templateFolderName = "template";
            // The three subfolders sit directly under the chosen folder, so the moved pages reach
            // pict and template by climbing one level with ../.
            string pictFolder = rootFolder + "\\" + pictFolderName;
            string htmlFolder = rootFolder + "\\" + htmlFolderName;
            string templateFolder = rootFolder + "\\" + templateFolderName;

            // Creating Folders
            textBoxOutput.AppendText("--- Creating new folders ---" + Environment.NewLine);
            // An empty or nonexistent path stops here before anything is moved. CreateDirectory
            // does nothing when a folder already exists, so a second run gets past this point.
            if (Directory.Exists(rootFolder))
            {
                Directory.CreateDirectory(pictFolder);
                Directory.CreateDirectory(htmlFolder);
                Directory.CreateDirectory(templateFolder);
            }
            else
            {
                textBoxOutput.AppendText("invalid folder !" + Environment.NewLine);
                return;
            }

            // Moving Templates Images
            textBoxOutput.AppendText("--- Moving pictures ---" + Environment.NewLine);
            // This runs before the general image move so that these names land in template;
            // otherwise the *.png and *.gif scans below would carry them into pict. A name that is
            // not found is only logged and the loop continues.
            foreach (string itemimg in m_templateImg)
            {
                FileInfo fileinfoimg = new FileInfo(rootFolder + "\\" + itemimg);
                if (fileinfoimg.Exists)
                {
                    fileinfoimg.MoveTo(templateFolder + "\\" + fileinfoimg.Name);
                }
                else
                {
                    textBoxOutput.AppendText("cannot find " + itemimg + Environment.NewLine);
                }
            }

            // Moving Images
            fileList.Clear();
            // The .map and .md5 files go to pict along with the pictures. FileInfo.MoveTo throws
            // if a file of the same name is already in the target folder; the exception ends
            // Process at that point and buttonGo_Click logs its message.
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.png"));
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.jpg"));
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.gif"));
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.map"));
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.md5"));
            foreach (string item in fileList)
            {
                FileInfo fileinfo = new FileInfo(item);
                fileinfo.MoveTo(pictFolder + "\\" + fileinfo.Name);
            }

            // Moving Html Files
            textBoxOutput.AppendText("--- Moving html files ---" + Environment.NewLine);
            fileList.Clear();
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.html"));
            foreach (string item in fileList)
            {
                FileInfo fileinfo = new FileInfo(item);
                // index.html stays in the root as the entry page and is rewritten below to point
                // into html.
                if (fileinfo.Name != "index.html")
                {
                    fileinfo.MoveTo(htmlFolder + "\\" + fileinfo.Name);
                }
            }

            // moving CSS Files
            textBoxOutput.AppendText("--- Moving template files ---" + Environment.NewLine);
            fileList.Clear();
            // Stylesheets such as doxygen.css and tabs.css move to template, to match the
            // references rewritten in the pages further down.
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.css"));
            fileList.AddRange(Directory.GetFiles(rootFolder, "*.gif"));
            foreach (string item in fileList)
            {
                FileInfo fileinfo = new FileInfo(item);
                fileinfo.MoveTo(templateFolder + "\\" + fileinfo.Name);
            }

            // updating index.html
            textBoxOutput.AppendText("--- Updating index.html ---" + Environment.NewLine);
            // A missing index.html is only logged, and the later steps still run.
            if (File.Exists(rootFolder + "\\index.html"))
            {
                StreamReader sr = new StreamReader(rootFolder + "\\index.html");
                string fileText = sr.ReadToEnd();

                // Only quoted names change, so html/tree.html of an earlier run stays as it is.
                fileText = fileText.Replace("\"tree.html", "\"" + htmlFolderName + "/tree.html");
                // For example, a quoted main.html becomes html/main.html, which is relative to the
                // root where index.html stays.
                fileText = fileText.Replace("\"main.html", "\"" + htmlFolderName + "/main.html");

                // The reader is closed before the StreamWriter opens the same path, which
                // truncates the file and writes the new text.
                sr.Close();
                StreamWriter sw = new StreamWriter(rootFolder + "\\index.html");
                sw.Write(fileText);
                sw.Close();
            }
            else
            {
                textBoxOutput.AppendText("cannot find index.html" + Environment.NewLine);
            }

            // updating template paths
            textBoxOutput.AppendText("--- Updating template paths ---" + Environment.NewLine);
            fileList.Clear();
            // Only pages in the html folder are rewritten, and index.html in the root keeps its
            // bare names. Each reference gains ../template/, so a quoted tab_b.gif becomes
            // ../template/tab_b.gif, because the page now sits one level below the root.
            fileList.AddRange(Directory.GetFiles(htmlFolder, "*.html"));
            foreach (string item in fileList)
            {
                StreamReader sr = new StreamReader(item);
                string fileText = sr.ReadToEnd();
                sr.Close();

                fileText = fileText.Replace("\"doxygen.css", "\"../" + templateFolderName + "/doxygen.css");
                fileText = fileText.Replace("\"tabs.css", "\"../" + templateFolderName + "/tabs.css");

                foreach (string itemimg in m_templateImg)
                {
                    // Matching is by the file name right after a quote, so a longer name that
                    // ends in it, or a path already rewritten, stays as it is.
                    fileText = fileText.Replace("\"" + itemimg, "\"../" + templateFolderName + "/" + itemimg);
                }

                StreamWriter sw = new StreamWriter(item);
                sw.Write(fileText);
                sw.Close();
            }

            // updating images paths
            textBoxOutput.AppendText("--- Updating images paths ---" + Environment.NewLine);
            fileList.Clear();
            fileList.AddRange(Directory.GetFiles(htmlFolder, "*.html"));
            imgList.Clear();
            // The png, jpg and gif files of the pict folder, as the moving step lists them.
            imgList.AddRange(Directory.GetFiles(pictFolder, "*.png"));
            // This lists pict after the moves, so the template images, which already went to
            // template, are not among these names.
            imgList.AddRange(Directory.GetFiles(pictFolder, "*.jpg"));
            imgList.AddRange(Directory.GetFiles(pictFolder, "*.gif"));

            foreach (string itemhtml in fileList)
            {
                StreamReader sr = new StreamReader(itemhtml);
                string fileText = sr.ReadToEnd();
                sr.Close();

                // Each picture name found in pict gets the prefix ../pict/ wherever it follows a
                // quote; for a file graph.png, the text "graph.png becomes "../pict/graph.png.
                // Every name is replaced in every page, so the work grows with the number of pages
                // times the number of pictures.
                foreach (string itemimg in imgList)
                {
                    FileInfo fileinfo = new FileInfo(itemimg);
                    fileText = fileText.Replace("\"" + fileinfo.Name, "\"../" + pictFolderName + "/" + fileinfo.Name);
                }

                // Each page is written back to its own path only after all of its replacements are
                // done.
                StreamWriter sw = new StreamWriter(itemhtml);
                sw.Write(fileText);
                sw.Close();
            }
            textBoxOutput.AppendText("---- End! ----" + Environment.NewLine);
        }
    }
}
