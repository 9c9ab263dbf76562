// Stand-in for DevComponents DotNetBar: the ribbon of an Office2007RibbonForm. The ribbon shows its tabs in a
// strip along its top and the checked tab's panel below; a panel holds ribbon bars, each a group of buttons
// in a ToolStrip over its caption.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonControl : Control
    {
        readonly ToolStrip m_tabs;

        public RibbonControl()
        {
            Items = new ItemCollection( AddTab );
            m_tabs = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add( m_tabs );
        }

        /// <summary>The ribbon's tabs.</summary>
        public ItemCollection Items { get; }

        protected override void OnControlAdded( ControlEventArgs e )
        {
            base.OnControlAdded( e );
            // The tab strip docks last, so the panels fill the room below it.
            if( e.Control != m_tabs )
                e.Control.BringToFront();
        }

        void AddTab( BaseItem item )
        {
            RibbonTabItem tab = item as RibbonTabItem;
            if( tab == null )
                return;
            m_tabs.Items.Add( tab.Part );
            tab.Click += delegate { Select( tab ); };
        }

        void Select( RibbonTabItem selected )
        {
            foreach( BaseItem item in Items )
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if( tab != null )
                    tab.Checked = tab == selected;
            }
        }
    }

    /// <summary>A tab of the ribbon: checking it shows its panel.</summary>
    public class RibbonTabItem : BaseItem
    {
        RibbonPanel m_panel;

        public RibbonTabItem() : base( new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text } )
        {
        }

        public RibbonPanel Panel
        {
            get { return m_panel; }
            set { m_panel = value; if( value != null ) value.Visible = Checked; }
        }

        public bool Checked
        {
            get { return ( (ToolStripButton) Part ).Checked; }
            set
            {
                ( (ToolStripButton) Part ).Checked = value;
                if( m_panel != null )
                    m_panel.Visible = value;
            }
        }
    }

    /// <summary>The panel of a ribbon tab, filling the ribbon below its tabs; it holds the tab's ribbon bars.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A group of buttons on a ribbon panel, with its caption below them.</summary>
    public class RibbonBar : Control
    {
        readonly ToolStrip m_strip;
        readonly Label m_caption;

        public RibbonBar()
        {
            Items = new ItemCollection( item => { if( item.Part != null ) m_strip.Items.Add( item.Part ); } );
            m_strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow };
            m_caption = new Label { Dock = DockStyle.Bottom, Height = 18, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add( m_strip );
            Controls.Add( m_caption );
        }

        public ItemCollection Items { get; }

        protected override void OnTextChanged( EventArgs e )
        {
            base.OnTextChanged( e );
            m_caption.Text = Text;
        }
    }

    /// <summary>Items of a ribbon or ribbon bar, each handed to the owner as it is added.</summary>
    public class ItemCollection : Collection<BaseItem>
    {
        readonly Action<BaseItem> m_added;

        internal ItemCollection( Action<BaseItem> added )
        {
            m_added = added;
        }

        public void AddRange( BaseItem[] items )
        {
            foreach( BaseItem item in items )
                Add( item );
        }

        protected override void InsertItem( int index, BaseItem item )
        {
            base.InsertItem( index, item );
            m_added( item );
        }
    }
}
