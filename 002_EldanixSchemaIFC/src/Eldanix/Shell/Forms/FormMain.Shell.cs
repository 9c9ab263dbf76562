using System;
using System.Windows.Forms;
using Eldanix.Schema.IFC;
using Eldanix.Shell.Models;
using Eldanix.Shell.Views;

namespace Eldanix.Shell.Forms
{
    /// <summary>
    /// The shell's main window: a ribbon offering the six tasks, each shown below it as a view made with the
    /// open document and the window as the program.
    /// </summary>
    public partial class FormMain : IShellApplication
    {
        IfcObjectDefinition m_document;

        public FormMain()
        {
            InitializeComponent();
        }

        public IfcObjectDefinition Document
        {
            get { return m_document; }
            set
            {
                m_document = value;
                Text = value != null && value.Name.HasValue ? "Eldanix - " + value.Name.Value.Value : "Eldanix";
            }
        }

        public void ShowTask(Control view)
        {
            while (panelTask.Controls.Count > 0)
                panelTask.Controls[0].Dispose();
            view.Dock = DockStyle.Fill;
            panelTask.Controls.Add(view);
        }

        private void buttonImportDocument_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskImportDocument(Document, this));
        }

        private void buttonExportDocument_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskExportDocument(Document, this));
        }

        private void buttonImportLibrary_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskImportLibrary(Document, this));
        }

        private void buttonExportLibrary_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskExportLibrary(Document, this));
        }

        private void buttonImportClassification_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskImportClassification(Document, this));
        }

        private void buttonExportClassification_Click(object sender, EventArgs e)
        {
            ShowTask(new TaskExportClassification(Document, this));
        }
    }
}
