using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Eldanix.Shell.Forms
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;
        private RibbonControl ribbonControl;
        private RibbonTabItem ribbonTabHome;
        private RibbonPanel ribbonPanelHome;
        private RibbonBar ribbonBarDocument;
        private RibbonBar ribbonBarLibrary;
        private RibbonBar ribbonBarClassification;
        private ButtonItem buttonImportDocument;
        private ButtonItem buttonExportDocument;
        private ButtonItem buttonImportLibrary;
        private ButtonItem buttonExportLibrary;
        private ButtonItem buttonImportClassification;
        private ButtonItem buttonExportClassification;
        private Panel panelTask;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new RibbonControl();
            this.ribbonTabHome = new RibbonTabItem();
            this.ribbonPanelHome = new RibbonPanel();
            this.ribbonBarDocument = new RibbonBar();
            this.ribbonBarLibrary = new RibbonBar();
            this.ribbonBarClassification = new RibbonBar();
            this.buttonImportDocument = new ButtonItem();
            this.buttonExportDocument = new ButtonItem();
            this.buttonImportLibrary = new ButtonItem();
            this.buttonExportLibrary = new ButtonItem();
            this.buttonImportClassification = new ButtonItem();
            this.buttonExportClassification = new ButtonItem();
            this.panelTask = new Panel();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanelHome.SuspendLayout();
            this.SuspendLayout();
            //
            // ribbonControl
            //
            this.ribbonControl.Controls.Add(this.ribbonPanelHome);
            this.ribbonControl.Dock = DockStyle.Top;
            this.ribbonControl.Items.AddRange(new BaseItem[] { this.ribbonTabHome });
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Size = new System.Drawing.Size(900, 100);
            //
            // ribbonTabHome
            //
            this.ribbonTabHome.Name = "ribbonTabHome";
            this.ribbonTabHome.Panel = this.ribbonPanelHome;
            this.ribbonTabHome.Text = "Home";
            this.ribbonTabHome.Checked = true;
            //
            // ribbonPanelHome
            //
            this.ribbonPanelHome.Controls.Add(this.ribbonBarClassification);
            this.ribbonPanelHome.Controls.Add(this.ribbonBarLibrary);
            this.ribbonPanelHome.Controls.Add(this.ribbonBarDocument);
            this.ribbonPanelHome.Name = "ribbonPanelHome";
            //
            // ribbonBarDocument
            //
            this.ribbonBarDocument.Dock = DockStyle.Left;
            this.ribbonBarDocument.Items.AddRange(new BaseItem[] { this.buttonImportDocument, this.buttonExportDocument });
            this.ribbonBarDocument.Name = "ribbonBarDocument";
            this.ribbonBarDocument.Size = new System.Drawing.Size(140, 70);
            this.ribbonBarDocument.Text = "Document";
            //
            // ribbonBarLibrary
            //
            this.ribbonBarLibrary.Dock = DockStyle.Left;
            this.ribbonBarLibrary.Items.AddRange(new BaseItem[] { this.buttonImportLibrary, this.buttonExportLibrary });
            this.ribbonBarLibrary.Name = "ribbonBarLibrary";
            this.ribbonBarLibrary.Size = new System.Drawing.Size(140, 70);
            this.ribbonBarLibrary.Text = "Library";
            //
            // ribbonBarClassification
            //
            this.ribbonBarClassification.Dock = DockStyle.Left;
            this.ribbonBarClassification.Items.AddRange(new BaseItem[] { this.buttonImportClassification, this.buttonExportClassification });
            this.ribbonBarClassification.Name = "ribbonBarClassification";
            this.ribbonBarClassification.Size = new System.Drawing.Size(140, 70);
            this.ribbonBarClassification.Text = "Classification";
            //
            // buttons
            //
            this.buttonImportDocument.Name = "buttonImportDocument";
            this.buttonImportDocument.Text = "Import";
            this.buttonImportDocument.Click += new System.EventHandler(this.buttonImportDocument_Click);
            this.buttonExportDocument.Name = "buttonExportDocument";
            this.buttonExportDocument.Text = "Export";
            this.buttonExportDocument.Click += new System.EventHandler(this.buttonExportDocument_Click);
            this.buttonImportLibrary.Name = "buttonImportLibrary";
            this.buttonImportLibrary.Text = "Import";
            this.buttonImportLibrary.Click += new System.EventHandler(this.buttonImportLibrary_Click);
            this.buttonExportLibrary.Name = "buttonExportLibrary";
            this.buttonExportLibrary.Text = "Export";
            this.buttonExportLibrary.Click += new System.EventHandler(this.buttonExportLibrary_Click);
            this.buttonImportClassification.Name = "buttonImportClassification";
            this.buttonImportClassification.Text = "Import";
            this.buttonImportClassification.Click += new System.EventHandler(this.buttonImportClassification_Click);
            this.buttonExportClassification.Name = "buttonExportClassification";
            this.buttonExportClassification.Text = "Export";
            this.buttonExportClassification.Click += new System.EventHandler(this.buttonExportClassification_Click);
            //
            // panelTask
            //
            this.panelTask.Dock = DockStyle.Fill;
            this.panelTask.Name = "panelTask";
            //
            // FormMain
            //
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.ribbonControl);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Eldanix";
            this.ribbonControl.ResumeLayout(false);
            this.ribbonPanelHome.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
