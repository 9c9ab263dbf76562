// Stand-in for DevComponents DotNetBar: the items a Bar holds. Each item keeps a plain ToolStrip item in step
// with its properties; the Bar shows those in a ToolStrip.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a Bar: a button, label, combo box or docked panel.</summary>
    public abstract class BaseItem
    {
        bool m_visible = true;
        bool m_beginGroup;
        string m_name, m_text, m_tooltip;
        eItemAlignment m_alignment;

        protected BaseItem( ToolStripItem part )
        {
            Part = part;
            if( part != null )
            {
                part.Click += delegate { OnClick( EventArgs.Empty ); };
                Separator = new ToolStripSeparator { Available = false };
            }
        }

        /// <summary>The ToolStrip item that shows this item, or null for an item that shows a control.</summary>
        internal ToolStripItem Part { get; }

        /// <summary>The separator shown before the item when it begins a group.</summary>
        internal ToolStripSeparator Separator { get; }

        public event EventHandler Click;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; if( Part != null ) Part.Name = value; }
        }

        public virtual string Text
        {
            get { return m_text; }
            set { m_text = value; if( Part != null ) Part.Text = value; }
        }

        public string Tooltip
        {
            get { return m_tooltip; }
            set { m_tooltip = value; if( Part != null ) Part.ToolTipText = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; UpdateAvailable(); }
        }

        /// <summary>Draws a separator before the item.</summary>
        public bool BeginGroup
        {
            get { return m_beginGroup; }
            set { m_beginGroup = value; UpdateAvailable(); }
        }

        public bool Enabled
        {
            get { return Part == null || Part.Enabled; }
            set { if( Part != null ) Part.Enabled = value; }
        }

        public eItemAlignment ItemAlignment
        {
            get { return m_alignment; }
            set
            {
                m_alignment = value;
                if( Part != null ) Part.Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            }
        }

        protected virtual void OnClick( EventArgs e )
        {
            Click?.Invoke( this, e );
        }

        void UpdateAvailable()
        {
            if( Part == null )
                return;
            Part.Available = m_visible;
            Separator.Available = m_visible && m_beginGroup;
        }
    }

    /// <summary>A toolbar button with an image of the bar's image list and a text.</summary>
    public class ButtonItem : BaseItem
    {
        int m_imageIndex = -1;
        eButtonStyle m_style;

        public ButtonItem() : base( new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text } )
        {
        }

        public int ImageIndex
        {
            get { return m_imageIndex; }
            set { m_imageIndex = value; ApplyImage(); }
        }

        public int ImagePaddingHorizontal
        {
            get { return Part.Padding.Horizontal; }
            set { Part.Padding = new Padding( value / 2, Part.Padding.Top, value - value / 2, Part.Padding.Bottom ); }
        }

        /// <summary>Default shows the text alone, ImageAndText the image beside it.</summary>
        public eButtonStyle ButtonStyle
        {
            get { return m_style; }
            set
            {
                m_style = value;
                Part.DisplayStyle = value == eButtonStyle.ImageAndText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            }
        }

        /// <summary>Sets the image again once the item sits in a ToolStrip with an image list.</summary>
        internal void ApplyImage()
        {
            if( Part.Owner != null && Part.Owner.ImageList != null && m_imageIndex < Part.Owner.ImageList.Images.Count )
                Part.ImageIndex = m_imageIndex;
        }
    }

    /// <summary>A text label, as on a status bar.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() : base( new ToolStripLabel() )
        {
        }
    }

    /// <summary>An editable drop-down list on a toolbar.</summary>
    public class ComboBoxItem : BaseItem
    {
        public ComboBoxItem() : base( new ToolStripComboBox() )
        {
        }

        ComboBox Combo
        {
            get { return ( (ToolStripComboBox) Part ).ComboBox; }
        }

        public int ComboWidth
        {
            get { return Part.Width; }
            set { Part.Width = value; Combo.Width = value; }
        }

        public int DropDownHeight
        {
            get { return Combo.DropDownHeight; }
            set { Combo.DropDownHeight = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return Combo.DropDownStyle; }
            set { Combo.DropDownStyle = value; }
        }

        public int ItemHeight
        {
            get { return Combo.ItemHeight; }
            set { Combo.ItemHeight = value; }
        }
    }

    /// <summary>The toolbar's drop-down for adding or removing its buttons.</summary>
    public class CustomizeItem : BaseItem
    {
        public CustomizeItem() : base( new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.None } )
        {
        }

        /// <summary>Whether the drop-down offers the customize entry.</summary>
        public bool CustomizeItemVisible { get; set; }
    }

    /// <summary>An item of a dock-container bar: it shows a control (a PanelDockContainer) filling the bar.</summary>
    public class DockContainerItem : BaseItem
    {
        Control m_control;

        public DockContainerItem() : base( null )
        {
        }

        public Control Control
        {
            get { return m_control; }
            set
            {
                m_control = value;
                if( value != null )
                    value.Dock = DockStyle.Fill;
            }
        }
    }
}
