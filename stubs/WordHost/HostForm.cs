// Part of the Word stand-in (stubs/WordHost): the Word window. It loads the add-in as VSTO does and
// shows the add-in's ribbon tabs above the document and its task panes at the document's right.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using ZenreTix.WordAddin;

namespace WordHost
{
    public class HostForm : Form, IServiceProvider
    {
        /// <summary>
        /// The ribbon ID of a Word document window; a ribbon shows here when its RibbonType names it.
        /// </summary>
        private const string RibbonId = "Microsoft.Word.Document";

        private readonly RichTextBox body = new RichTextBox { Dock = DockStyle.Fill, HideSelection = false };
        private readonly TabControl ribbonStrip = new TabControl { Dock = DockStyle.Top, Height = 110 };
        private readonly WordDocument document;
        private readonly ThisAddIn addIn;
        private string path;

        public HostForm()
        {
            Text = "Document1 - Word";
            Size = new Size(1100, 700);
            var documentArea = new Panel { Dock = DockStyle.Fill };
            documentArea.Controls.Add(body);
            var menu = new MenuStrip();
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add(new ToolStripMenuItem("Save", null, (sender, e) => Save()) { ShortcutKeys = Keys.Control | Keys.S });
            menu.Items.Add(file);
            Controls.Add(documentArea);
            Controls.Add(ribbonStrip);
            Controls.Add(menu);
            MainMenuStrip = menu;

            document = new WordDocument(body);
            var factory = new HostFactory(documentArea);
            addIn = new ThisAddIn(factory, this);
            addIn.Load();
            foreach (RibbonBase ribbon in factory.Ribbons.Where(r => (((RibbonBase)r).RibbonType ?? "").Split(',').Contains(RibbonId)))
            {
                foreach (HostTab tab in ribbon.Tabs)
                {
                    ribbonStrip.TabPages.Add((TabPage)tab.Control);
                }
            }
            FormClosed += (sender, e) => addIn.Unload();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(Microsoft.Office.Interop.Word.Application) ? document : null;
        }

        /// <summary>
        /// Writes the document's text to its file, asking for the file the first time.
        /// </summary>
        private void Save()
        {
            if (path == null)
            {
                using (var dialog = new SaveFileDialog { Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*", FileName = "Document1.txt" })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    path = dialog.FileName;
                }
            }
            File.WriteAllText(path, body.Text);
            Text = Path.GetFileName(path) + " - Word";
        }
    }
}
