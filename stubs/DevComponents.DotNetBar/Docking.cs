// Stand-in for DevComponents DotNetBar: dock sites along the form's edges, the layout records the designer
// gives them, the docked panel, and the manager that ties the sites to the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A strip along one edge of the form that holds bars. A side site is as wide as its widest shown bar,
    /// which fills it; a top or bottom site is as high as its shown bars together. With no bar shown it takes
    /// no room.
    /// </summary>
    public class DockSite : Control
    {
        DocumentDockContainer m_container;

        /// <summary>The bars of the site with the size each takes in it.</summary>
        public DocumentDockContainer DocumentDockContainer
        {
            get { return m_container; }
            set { m_container = value; UpdateSize(); }
        }

        protected override void OnControlAdded( ControlEventArgs e )
        {
            base.OnControlAdded( e );
            UpdateSize();
        }

        protected override void OnControlRemoved( ControlEventArgs e )
        {
            base.OnControlRemoved( e );
            UpdateSize();
        }

        protected override void OnDockChanged( EventArgs e )
        {
            base.OnDockChanged( e );
            UpdateSize();
        }

        internal void UpdateSize()
        {
            bool side = Dock == DockStyle.Left || Dock == DockStyle.Right;
            if( !side && Dock != DockStyle.Top && Dock != DockStyle.Bottom )
                return;
            int extent = 0;
            foreach( Control c in Controls )
            {
                Bar bar = c as Bar;
                if( bar == null || !bar.OwnVisible )
                    continue;
                Size size = SizeOf( bar );
                if( side )
                {
                    if( bar.Dock == DockStyle.None )
                        bar.Dock = DockStyle.Fill;
                    extent = Math.Max( extent, size.Width );
                }
                else
                {
                    extent += size.Height;
                }
            }
            if( side )
                Width = extent;
            else
                Height = extent;
        }

        Size SizeOf( Bar bar )
        {
            if( m_container != null )
            {
                foreach( DocumentBaseContainer doc in m_container.Documents )
                {
                    DocumentBarContainer barDoc = doc as DocumentBarContainer;
                    if( barDoc != null && barDoc.Bar == bar )
                        return new Size( barDoc.Width, barDoc.Height );
                }
            }
            return bar.Size;
        }
    }

    public abstract class DocumentBaseContainer
    {
    }

    /// <summary>One bar of a dock site and the size it takes there.</summary>
    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer( Bar bar, int width, int height )
        {
            Bar = bar;
            Width = width;
            Height = height;
        }

        public Bar Bar { get; }
        public int Width { get; }
        public int Height { get; }
    }

    /// <summary>The bars of a dock site, laid side by side or one above the other.</summary>
    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer( DocumentBaseContainer[] documents, eOrientation orientation )
        {
            Documents.AddRange( documents );
            Orientation = orientation;
        }

        public List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();
        public eOrientation Orientation { get; }
    }

    /// <summary>The panel a dock-container bar shows; here a plain Panel.</summary>
    public class PanelDockContainer : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    /// <summary>How an element is drawn: its colours taken from parts of the colour scheme.</summary>
    public class ElementStyle
    {
        public StringAlignment Alignment { get; set; }
        public ElementColor BackColor1 { get; } = new ElementColor();
        public ElementColor BackColor2 { get; } = new ElementColor();
        public ElementColor BorderColor { get; } = new ElementColor();
        public ElementColor ForeColor { get; } = new ElementColor();
        public int GradientAngle { get; set; }
    }

    public class ElementColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Ties the dock sites to the form and holds the suite's form-wide settings.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager( IContainer container )
        {
            container.Add( this );
        }

        /// <summary>Keys the manager passes on to the focused control rather than to bar items.</summary>
        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();

        public Form ParentForm { get; set; }
        public ImageList Images { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public string LicenseKey { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
    }
}
