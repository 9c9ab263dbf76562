// Stand-in for DevComponents DotNetBar: a Bar is a toolbar, status bar or docked panel. Here a plain control
// that shows its items in a ToolStrip, or, laid out as a dock container, its panel under a caption.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control, ISupportInitialize
    {
        readonly ToolStrip m_strip;
        readonly Label m_caption;
        bool m_ownVisible = true;
        eLayoutType m_layoutType;

        public Bar()
        {
            Items = new SubItemsCollection( this );
            // The grip stays hidden whatever GrabHandleStyle says, because this stub only stores
            // that style, whereas DotNetBar draws the grab handle the style names.
            m_strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            m_caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
            Controls.Add( m_strip );
            Controls.Add( m_caption );
        }

        public SubItemsCollection Items { get; }

        /// <summary>The image list the bar's buttons take their ImageIndex from.</summary>
        public ImageList Images
        {
            get { return m_strip.ImageList; }
            set
            {
                m_strip.ImageList = value;
                foreach( BaseItem item in Items )
                    ( item as ButtonItem )?.ApplyImage();
            }
        }

        /// <summary>Toolbar shows the items in a ToolStrip; DockContainer shows the item's control under a caption.</summary>
        public eLayoutType LayoutType
        {
            get { return m_layoutType; }
            set
            {
                m_layoutType = value;
                m_strip.Visible = value != eLayoutType.DockContainer;
                m_caption.Visible = value == eLayoutType.DockContainer;
            }
        }

        public eBarType BarType { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eDockSide DockSide { get; set; }
        public int DockLine { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool RoundCorners { get; set; }
        public bool Stretch { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanAutoHide { get; set; }
        /// <summary>
        /// CanHide, CanUndock and the CanDock properties only store their values in this stub and
        /// nothing here reads them, whereas in DotNetBar they decide whether the user may hide,
        /// undock or dock the bar on each side.
        /// </summary>
        public bool CanHide { get; set; }
        public bool CanUndock { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }

        public int PaddingLeft
        {
            get { return Padding.Left; }
            set { Padding = new Padding( value, Padding.Top, Padding.Right, Padding.Bottom ); }
        }

        public int PaddingTop
        {
            get { return Padding.Top; }
            set { Padding = new Padding( Padding.Left, value, Padding.Right, Padding.Bottom ); }
        }

        public int PaddingRight
        {
            get { return Padding.Right; }
            set { Padding = new Padding( Padding.Left, Padding.Top, value, Padding.Bottom ); }
        }

        public int PaddingBottom
        {
            get { return Padding.Bottom; }
            set { Padding = new Padding( Padding.Left, Padding.Top, Padding.Right, value ); }
        }

        /// <summary>Whether the bar itself is set visible, whatever its parents.</summary>
        internal bool OwnVisible
        {
            get { return m_ownVisible; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        protected override void SetVisibleCore( bool value )
        {
            m_ownVisible = value;
            base.SetVisibleCore( value );
            ( Parent as DockSite )?.UpdateSize();
        }

        protected override void OnSizeChanged( System.EventArgs e )
        {
            base.OnSizeChanged( e );
            ( Parent as DockSite )?.UpdateSize();
        }

        protected override void OnTextChanged( System.EventArgs e )
        {
            base.OnTextChanged( e );
            m_caption.Text = Text;
        }

        protected override void OnControlAdded( ControlEventArgs e )
        {
            base.OnControlAdded( e );
            // The caption docks first, so a panel filling the bar sits below it.
            if( e.Control != m_caption )
                m_caption.SendToBack();
        }

        internal void AddPart( BaseItem item )
        {
            if( item.Part == null )
                return;
            m_strip.Items.Add( item.Separator );
            m_strip.Items.Add( item.Part );
            ( item as ButtonItem )?.ApplyImage();
        }

        /// <summary>The items of a bar, shown in its ToolStrip in the order added.</summary>
        public class SubItemsCollection : Collection<BaseItem>
        {
            readonly Bar m_bar;

            internal SubItemsCollection( Bar bar )
            {
                m_bar = bar;
            }

            public void AddRange( BaseItem[] items )
            {
                foreach( BaseItem item in items )
                    Add( item );
            }

            protected override void InsertItem( int index, BaseItem item )
            {
                base.InsertItem( index, item );
                m_bar.AddPart( item );
            }
        }
    }
}
