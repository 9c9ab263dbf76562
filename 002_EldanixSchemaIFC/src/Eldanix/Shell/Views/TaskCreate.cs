using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Eldanix.Data;
using Eldanix.Format.ISO;
using Eldanix.Schema;
using Eldanix.Schema.IFC;
using Eldanix.Shell.Models;

namespace Eldanix.Shell.Views
{
    /// <summary>
    /// A task view that lists the formats whose [FormatInfo] operations hold all of its flags, and runs the
    /// one the user chooses: a format with an extension on the file the user picks, a format without one on
    /// the service its setting (named for the format's class) addresses.
    /// </summary>
    public class TaskCreate : UserControl
    {
        readonly IShellApplication m_application;
        readonly List<Type> m_formats;
        readonly ListView m_list;
        readonly Button m_run;
        readonly Label m_status;

        public TaskCreate(IfcObjectDefinition instance, IShellApplication application, FormatOperations operations)
        {
            m_application = application;
            m_formats = typeof(TaskCreate).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && Info(t) != null && (Info(t).Operations & operations) == operations)
                .OrderBy(DisplayName).ToList();

            string direction = (operations & FormatOperations.Export) != 0 ? "Export" : "Import";
            Label title = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) };
            title.Text = operations.ToString().Replace(", ", " ") + (instance != null && instance.Name.HasValue ? " - " + instance.Name.Value.Value : "");
            m_list = new ListView { Name = "listFormats", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            m_list.Columns.Add("Format", 160);
            m_list.Columns.Add("Description", 420);
            foreach (Type format in m_formats)
                m_list.Items.Add(new ListViewItem(new[] { DisplayName(format), Description(format) }) { Tag = format });
            if (m_list.Items.Count > 0)
                m_list.Items[0].Selected = true;
            m_run = new Button { Text = direction + "...", Dock = DockStyle.Left, Width = 100, Enabled = m_formats.Count > 0 };
            m_run.Click += OnRun;
            m_status = new Label { Name = "labelStatus", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8, 0, 0, 0) };
            m_status.Text = m_formats.Count > 0 ? "" : "No format to " + direction.ToLowerInvariant() + " with.";
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(m_status);
            bottom.Controls.Add(m_run);
            Controls.Add(m_list);
            Controls.Add(bottom);
            Controls.Add(title);
        }

        /// <summary>
        /// Runs the format on the location: connects to a service and shows its status, or reads the file and
        /// opens the root read as the document. A file or service that fails is reported in the view. The
        /// formats of this assembly only read.
        /// </summary>
        public void Run(Type type, string location)
        {
            string name = DisplayName(type);
            if (location == null)
            {
                m_status.Text = name + ": no address is set.";
                return;
            }
            FormatIFZ format = (FormatIFZ)Activator.CreateInstance(type);
            format.URL = location;
            try
            {
                if (Info(type).Extension == null)
                {
                    format.Connect();
                    m_status.Text = name + ": " + format.Status;
                    return;
                }
                format.Load();
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is WebException || e is UnauthorizedAccessException)
            {
                m_status.Text = name + ": " + e.Message;
                return;
            }
            IfcObjectDefinition document = (IfcObjectDefinition)format.Target;
            m_application.Document = document;
            FILE_SCHEMA schema = format.Headers.OfType<FILE_SCHEMA>().FirstOrDefault();
            m_status.Text = string.Format("{0}: read {1} '{2}'{3}", name, DisplayName(document.GetType()),
                document.Name.HasValue ? document.Name.Value.Value : "", schema != null && schema.schema != null ? " (" + string.Join(", ", schema.schema) + ")" : "");
        }

        void OnRun(object sender, EventArgs e)
        {
            if (m_list.SelectedItems.Count == 0)
                return;
            Type type = (Type)m_list.SelectedItems[0].Tag;
            string extension = Info(type).Extension;
            if (extension == null)
            {
                Run(type, ConfigurationManager.AppSettings[type.Name]);
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = string.Format("{0} (*.{1})|*.{1}", DisplayName(type), extension);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(type, dialog.FileName);
            }
        }

        static FormatInfoAttribute Info(Type type)
        {
            return (FormatInfoAttribute)Attribute.GetCustomAttribute(type, typeof(FormatInfoAttribute));
        }

        static string DisplayName(Type type)
        {
            DisplayNameAttribute attribute = (DisplayNameAttribute)Attribute.GetCustomAttribute(type, typeof(DisplayNameAttribute));
            return attribute != null ? attribute.DisplayName : type.Name;
        }

        static string Description(Type type)
        {
            DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(type, typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : "";
        }
    }
}
