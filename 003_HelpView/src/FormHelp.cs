/*
 * Shows a local help folder in a window, with a contents tree on the left built from the folder's
 * .htm files and subfolders, and an embedded browser on the right that displays the pages. The
 * constructor finds the help folder one level above the assembly's folder, fills the tree's top
 * level, and opens either a given page or index.htm. Clicking a file node navigates the browser,
 * while clicking a folder node loads its children on first use and toggles it open or shut. After
 * every navigation, the Navigated handler walks the URL's segments through the tree to expand
 * folders and select the shown page, then refreshes the back and forward buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace HelpView
{
    public class FormHelp : Office2007Form
    {
        /// <summary>
        /// Help root ending in "/help/"; every URL and folder path the form builds starts from it,
        /// so BaseUrl and HomeUrl are only valid after the constructor sets it.
        /// </summary>
        string m_dir;
        /// <summary>
        /// Set to -2 through 2 by the font handlers, with 0 as the medium size.
        /// </summary>
        int m_fontsize;
        IContainer components;
        TreeView treeViewTOC;
        WebBrowser webBrowser;
        ImageList imageListSmall;
        private DockContainerItem dockContainerItem2;
        private DotNetBarManager dotNetBarManager;
        private DockSite dockSiteStatus;
        private DockSite dockSite1;
        private Bar barContents;
        private PanelDockContainer panelDockContainerContents;
        private DockContainerItem dockContainerItem1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSiteToolbars;
        private Bar barFind;
        private ButtonItem buttonItemBack;
        private ComboBoxItem comboBoxItemSearch;
        private ButtonItem buttonItemSearch;
        private Bar barCommands;
        private ButtonItem buttonItemForward;
        private ButtonItem buttonItemStop;
        private ButtonItem buttonItemRefresh;
        private ButtonItem buttonItemHome;
        private ButtonItem buttonItemPrint;
        private ButtonItem buttonItemFont;
        private ButtonItem buttonItemContents;
        private ButtonItem buttonItemPin;
        private CustomizeItem customizeItemStandard;
        private DockSite dockSite8;
        private Bar barStatus;
        private DockContainerItem dockContainerItem3;
        private LabelItem labelItemStatus;

        public FormHelp( string path )
        {
            // Must run first, because it creates treeViewTOC and webBrowser, which the following
            // lines use.
            InitializeComponent();
            
            // get the installation directory of the help subdirectory
            m_dir = Path.GetDirectoryName( this.GetType().Assembly.Location );
            // The second call climbs one more level, so an assembly in C:\App\bin gives C:\App,
            // then C:\App/help/.
            m_dir = Path.GetDirectoryName( m_dir );
            m_dir += "/help/";
            
            m_fontsize = 0;

            treeViewTOC.Nodes.Clear();
            // A null parent makes InitTree add the help root's pages and folders as top-level
            // nodes.
            InitTree( null, BaseUrl );

            // path is taken relative to the help root and appended to it, e.g.
            // "02-Guide/01-Start.htm".
            if( path != null )
            {
                webBrowser.Navigate( BaseUrl + path );
            }
            else
            {
                GoHome();
            }
        }

        private void toolStripButtonBack_Click( object sender, EventArgs e )
        {
            webBrowser.GoBack();
        }

        private void toolStripButtonForward_Click( object sender, EventArgs e )
        {
            webBrowser.GoForward();            
        }

        private void toolStripButtonStop_Click( object sender, EventArgs e )
        {
            webBrowser.Stop();
        }

        private void toolStripButtonRefresh_Click( object sender, EventArgs e )
        {
            webBrowser.Refresh();
        }

        private void toolStripButtonHome_Click( object sender, EventArgs e )
        {
            GoHome();
        }

        private void toolStripButtonPrint_Click( object sender, EventArgs e )
        {
            webBrowser.ShowPrintDialog();
        }

        private void toolStripButtonContents_Click( object sender, EventArgs e )
        {
            barContents.Visible = !barContents.Visible;
        }

        private void webBrowser_Navigated( object sender, WebBrowserNavigatedEventArgs e )
        {
            string url = e.Url.ToString();
            // Everything after "/help/" is taken as a path relative to the help root. If the
            // marker is absent, IndexOf returns -1 and the substring starts at index 5. That
            // almost never matches a root node name, so the walk stops at once.
            int helpfileIndex = url.IndexOf( "/help/" );
            string path = url.Substring( helpfileIndex + 6 );

            // For ".../help/02-Guide/01-Start.htm" this gives "02-Guide" and "01-Start.htm". These
            // are matched against the node Name keys that InitTree sets to file and folder names,
            // not against the display text.
            string[] parts = path.Split( '/' );
            TreeNode node = null;
            for( int i = 0; i < parts.Length; ++i )
            {
                string part = parts[i];
                TreeNode partNode;
                if( node != null )
                {
                    // The string indexer looks a child up by its Name key and yields null when
                    // none matches, which ends the walk below.
                    partNode = node.Nodes[part];
                }
                else
                {
                    partNode = treeViewTOC.Nodes[part];
                }
                
                if( partNode == null )
                    break;
                
                if( partNode.Tag is DirectoryInfo )
                {
                    DirectoryInfo di = (DirectoryInfo) partNode.Tag;
                    // A folder with no children has not been loaded yet; InitTree fills and
                    // expands it. The folder icon is left unchanged here, unlike in the click
                    // handler.
                    if( partNode.Nodes.Count == 0 )
                    {
                        InitTree( partNode, di.FullName );
                    }
                    else
                    {
                        partNode.Expand();
                    }
                    // Only a folder becomes the parent for the next segment, so deeper parts are
                    // looked up inside it.
                    node = partNode;
                }
                else
                {
                    treeViewTOC.SelectedNode = partNode;
                }
                
            }

            UpdateNavigation();
        }

        private void UpdateNavigation()
        {
            // Runs after each navigation, so the buttons follow the browser's own history.
            buttonItemBack.Enabled = webBrowser.CanGoBack;
            buttonItemForward.Enabled = webBrowser.CanGoForward;
        }

        private void toolStripButtonPin_Click( object sender, EventArgs e )
        {
            this.TopMost = !this.TopMost;
            // Image 10 is pin.bmp, shown while the window stays on top; 11 is pin_off.bmp.
            if( this.TopMost )
            {
                buttonItemPin.ImageIndex = 10;
            }
            else
            {
                buttonItemPin.ImageIndex = 11;
            }
        }

        void UpdateFontSize()
        {
        }

        private void ToolStripMenuItemFontLargest_Click( object sender, EventArgs e )
        {
            m_fontsize = 2;
            UpdateFontSize();
        }

        private void ToolStripMenuItemFontLarger_Click( object sender, EventArgs e )
        {
            m_fontsize = 1;
            UpdateFontSize();
        }

        private void ToolStripMenuItemFontMedium_Click( object sender, EventArgs e )
        {
            m_fontsize = 0;
            UpdateFontSize();
        }

        private void ToolStripMenuItemFontSmaller_Click( object sender, EventArgs e )
        {
            m_fontsize = -1;
            UpdateFontSize();
        }

        private void ToolStripMenuItemFontSmallest_Click( object sender, EventArgs e )
        {
            m_fontsize = -2;
            UpdateFontSize();
        }

        private string BaseUrl
        {
            get { return m_dir; }
        }

        private string HomeUrl
        {
            get
            {
                // Home page; InitTree leaves index.htm out of the tree, so this and the Home
                // button are the ways to reach it.
                return BaseUrl + "index.htm";
            }
        }

        /// <summary>
        /// Adds one level only: .htm pages first, then subfolders, each in name order, as NTFS
        /// returns them. Subfolders stay empty until they are clicked or navigated into. A
        /// missing folder adds nothing.
        /// </summary>
        private void InitTree( TreeNode topnode, string url )
        {
            DirectoryInfo di = new DirectoryInfo( url );
            if( !di.Exists )
            {
                return;
            }

            foreach( FileInfo fi in di.GetFiles().OrderBy( f => f.Name, StringComparer.OrdinalIgnoreCase ) )
            {
                // The extension check is an ordinal, case-sensitive match, so ".HTM" and ".html"
                // files get no node.
                if( fi.Extension.Equals( ".htm" ) && !fi.Name.Equals( "index.htm" ) )
                {
                    string fileName = Path.GetFileNameWithoutExtension( fi.Name );
                    string text = fileName.Replace( '-', ' ' );
                    char c = text[0];
                    // A leading digit marks an ordering prefix of three characters. For example,
                    // "01-Intro.htm" becomes "01 Intro" and then "Intro". This keeps the sorted
                    // order while hiding the prefix.
                    if( c >= '0' && c <= '9' )
                    {
                        text = text.Substring( 3 );
                    }

                    TreeNode tn = new TreeNode();
                    tn.Tag = fi;
                    tn.Text = text;
                    // Image 2 (help.ico) marks a page, whether or not it is selected.
                    tn.ImageIndex = 2;
                    tn.SelectedImageIndex = 2;
                    // Name keeps the extension, because URL segments such as "01-Start.htm" are
                    // looked up by this key.
                    tn.Name = fi.Name;
                    if( topnode != null )
                        topnode.Nodes.Add( tn );
                    else
                        treeViewTOC.Nodes.Add( tn );
                }
            }

            foreach( DirectoryInfo dir in di.GetDirectories().OrderBy( d => d.Name, StringComparer.OrdinalIgnoreCase ) )
            {
                // An "images" folder, in any letter case, gets no node.
                if( !dir.Name.Equals("images", StringComparison.OrdinalIgnoreCase ) )
                { 
                    string text = dir.Name.Replace('-', ' ');
                    // The test uses dir.Name while the cut applies to text. Replace swaps one
                    // character for one, so both have the same length and the same three
                    // characters are removed.
                    char c = dir.Name[0];
                    if( c >= '0' && c <= '9' )
                    {
                        text = text.Substring( 3 );
                    }

                    TreeNode tn = new TreeNode();
                    tn.Tag = dir;
                    tn.Text = text;
                    tn.ImageIndex = 0;
                    // Folders show image 0 (closed) and image 1 when selected; the click handler
                    // sets both to match the expanded state.
                    tn.SelectedImageIndex = 1;
                    tn.Name = dir.Name;
                    if( topnode != null )
                        topnode.Nodes.Add( tn );
                    else
                        treeViewTOC.Nodes.Add( tn );
                }
            }

            if( topnode != null )
            {
                // A freshly loaded folder opens at once so its new children are visible.
                topnode.Expand();
            }
        }

        private void GoHome()
        {
            webBrowser.Navigate( HomeUrl );
        }

        private void toolStripSplitButtonSearch_ButtonClick( object sender, EventArgs e )
        {
            DoSearch();
        }

        private void toolStripComboBoxSearch_Validated( object sender, EventArgs e )
        {
            DoSearch();
        }

        private void DoSearch()
        {
        }

        private void toolStripComboBoxSearch_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Enter )
            {
                DoSearch();
            }
        }

        private void barContents_VisibleChanged( object sender, EventArgs e )
        {
            // Image 1 (contents.bmp) while the contents bar is visible, 0 (contents_hide.bmp) when
            // hidden.
            buttonItemContents.ImageIndex = barContents.Visible?1:0;
        }

        private void treeViewTOC_MouseClick( object sender, MouseEventArgs e )
        {
            TreeViewHitTestInfo hit = treeViewTOC.HitTest( e.Location );
            if( hit.Node != null )
            {
                // InitTree tags every node with a FileInfo or DirectoryInfo, so the cast holds for
                // any node it built.
                FileSystemInfo fsi = (FileSystemInfo) hit.Node.Tag;
                if( fsi is DirectoryInfo )
                {
                    if( !hit.Node.IsExpanded )
                    {
                        if( hit.Node.Nodes.Count == 0 )
                        {
                            // Loads children only on the first open; later opens reuse the nodes
                            // already added.
                            InitTree( hit.Node, fsi.FullName );
                        }
                        hit.Node.Expand();
                        hit.Node.ImageIndex = 1;
                        hit.Node.SelectedImageIndex = 1;
                    }
                    else
                    {
                        hit.Node.Collapse();
                        hit.Node.ImageIndex = 0;
                        hit.Node.SelectedImageIndex = 0;
                    }
                }
                else
                {
                    // Opens the page by its file path. The Navigated handler that follows selects
                    // this node and updates the buttons.
                    webBrowser.Navigate( fsi.FullName );
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The base class releases the form's own handle and controls after the components
            // container is freed.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout, with the command and find bars on top, the contents bar docked left
        /// holding the tree, and the browser filling the rest. It also wires the Navigated,
        /// MouseClick, VisibleChanged and button Click handlers, and the find bar, status bar, and
        /// Stop, Refresh and Font buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormHelp ) );
            this.treeViewTOC = new System.Windows.Forms.TreeView();
            this.imageListSmall = new System.Windows.Forms.ImageList( this.components );
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager( this.components );
            this.dockSiteStatus = new DevComponents.DotNetBar.DockSite();
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.labelItemStatus = new DevComponents.DotNetBar.LabelItem();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.barContents = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerContents = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSiteToolbars = new DevComponents.DotNetBar.DockSite();
            this.barFind = new DevComponents.DotNetBar.Bar();
            this.comboBoxItemSearch = new DevComponents.DotNetBar.ComboBoxItem();
            this.buttonItemSearch = new DevComponents.DotNetBar.ButtonItem();
            this.barCommands = new DevComponents.DotNetBar.Bar();
            this.buttonItemBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemForward = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemStop = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemHome = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPrint = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFont = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemContents = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPin = new DevComponents.DotNetBar.ButtonItem();
            this.customizeItemStandard = new DevComponents.DotNetBar.CustomizeItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSiteStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barContents)).BeginInit();
            this.barContents.SuspendLayout();
            this.panelDockContainerContents.SuspendLayout();
            this.dockSiteToolbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewTOC
            // 
            this.treeViewTOC.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeViewTOC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTOC.HideSelection = false;
            this.treeViewTOC.HotTracking = true;
            this.treeViewTOC.ImageIndex = 0;
            this.treeViewTOC.ImageList = this.imageListSmall;
            this.treeViewTOC.ItemHeight = 20;
            this.treeViewTOC.Location = new System.Drawing.Point( 0, 0 );
            this.treeViewTOC.Name = "treeViewTOC";
            this.treeViewTOC.SelectedImageIndex = 0;
            this.treeViewTOC.ShowLines = false;
            this.treeViewTOC.ShowPlusMinus = false;
            this.treeViewTOC.ShowRootLines = false;
            this.treeViewTOC.Size = new System.Drawing.Size( 200, 343 );
            this.treeViewTOC.TabIndex = 0;
            this.treeViewTOC.TabStop = false;
            this.treeViewTOC.MouseClick += new System.Windows.Forms.MouseEventHandler( this.treeViewTOC_MouseClick );
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageListSmall.ImageStream" )));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListSmall.Images.SetKeyName( 0, "contents_hide.bmp" );
            this.imageListSmall.Images.SetKeyName( 1, "contents.bmp" );
            this.imageListSmall.Images.SetKeyName( 2, "help.ico" );
            this.imageListSmall.Images.SetKeyName( 3, "back.bmp" );
            this.imageListSmall.Images.SetKeyName( 4, "forward.bmp" );
            this.imageListSmall.Images.SetKeyName( 5, "stop.bmp" );
            this.imageListSmall.Images.SetKeyName( 6, "refresh.bmp" );
            this.imageListSmall.Images.SetKeyName( 7, "HomeHS.png" );
            this.imageListSmall.Images.SetKeyName( 8, "print.bmp" );
            this.imageListSmall.Images.SetKeyName( 9, "font.bmp" );
            this.imageListSmall.Images.SetKeyName( 10, "pin.bmp" );
            this.imageListSmall.Images.SetKeyName( 11, "pin_off.bmp" );
            this.imageListSmall.Images.SetKeyName( 12, "search.bmp" );
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point( 209, 55 );
            this.webBrowser.Margin = new System.Windows.Forms.Padding( 0 );
            this.webBrowser.MinimumSize = new System.Drawing.Size( 20, 20 );
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size( 423, 369 );
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler( this.webBrowser_Navigated );
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "dockContainerItem2";
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.F1 );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlC );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlA );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlV );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlX );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlZ );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.CtrlY );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.Del );
            this.dotNetBarManager.AutoDispatchShortcuts.Add( DevComponents.DotNetBar.eShortcut.Ins );
            this.dotNetBarManager.BottomDockSite = this.dockSiteStatus;
            this.dotNetBarManager.EnableFullSizeDock = false;
            this.dotNetBarManager.Images = this.imageListSmall;
            this.dotNetBarManager.LeftDockSite = this.dockSite1;
            this.dotNetBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager.ParentForm = this;
            this.dotNetBarManager.RightDockSite = this.dockSite2;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSiteToolbars;
            this.dotNetBarManager.TopDockSite = this.dockSite3;
            // 
            // dockSiteStatus
            // 
            this.dockSiteStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteStatus.Controls.Add( this.barStatus );
            this.dockSiteStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteStatus.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer( new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barStatus, 632, 19)}, DevComponents.DotNetBar.eOrientation.Vertical );
            this.dockSiteStatus.Location = new System.Drawing.Point( 0, 424 );
            this.dockSiteStatus.Name = "dockSiteStatus";
            this.dockSiteStatus.Size = new System.Drawing.Size( 632, 22 );
            this.dockSiteStatus.TabIndex = 20;
            this.dockSiteStatus.TabStop = false;
            // 
            // barStatus
            // 
            this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
            this.barStatus.AccessibleName = "DotNetBar Bar";
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barStatus.AutoSyncBarCaption = true;
            this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.barStatus.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.labelItemStatus} );
            this.barStatus.Location = new System.Drawing.Point( 0, -1 );
            this.barStatus.Name = "barStatus";
            this.barStatus.PaddingBottom = 2;
            this.barStatus.PaddingLeft = 4;
            this.barStatus.PaddingRight = 4;
            this.barStatus.PaddingTop = 4;
            this.barStatus.RoundCorners = false;
            this.barStatus.Size = new System.Drawing.Size( 632, 23 );
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barStatus.TabIndex = 0;
            this.barStatus.TabStop = false;
            this.barStatus.Visible = false;
            // 
            // labelItemStatus
            // 
            this.labelItemStatus.Name = "labelItemStatus";
            this.labelItemStatus.Text = "Eldanix Model Viewer";
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add( this.barContents );
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer( new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.barContents, 206, 369)}, DevComponents.DotNetBar.eOrientation.Horizontal );
            this.dockSite1.Location = new System.Drawing.Point( 0, 55 );
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size( 209, 369 );
            this.dockSite1.TabIndex = 17;
            this.dockSite1.TabStop = false;
            // 
            // barContents
            // 
            this.barContents.AccessibleDescription = "DotNetBar Bar (barContents)";
            this.barContents.AccessibleName = "DotNetBar Bar";
            this.barContents.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barContents.CanAutoHide = false;
            this.barContents.CanDockBottom = false;
            this.barContents.CanDockLeft = false;
            this.barContents.CanDockRight = false;
            this.barContents.CanDockTab = false;
            this.barContents.CanDockTop = false;
            this.barContents.CanHide = true;
            this.barContents.CanUndock = false;
            this.barContents.Controls.Add( this.panelDockContainerContents );
            this.barContents.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.barContents.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barContents.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1} );
            this.barContents.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barContents.Location = new System.Drawing.Point( 0, 0 );
            this.barContents.Name = "barContents";
            this.barContents.RoundCorners = false;
            this.barContents.Size = new System.Drawing.Size( 206, 369 );
            this.barContents.Stretch = true;
            this.barContents.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barContents.TabIndex = 0;
            this.barContents.TabStop = false;
            this.barContents.Text = "Table of Contents";
            this.barContents.VisibleChanged += new System.EventHandler( this.barContents_VisibleChanged );
            // 
            // panelDockContainerContents
            // 
            this.panelDockContainerContents.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainerContents.Controls.Add( this.treeViewTOC );
            this.panelDockContainerContents.Location = new System.Drawing.Point( 3, 23 );
            this.panelDockContainerContents.Name = "panelDockContainerContents";
            this.panelDockContainerContents.Size = new System.Drawing.Size( 200, 343 );
            this.panelDockContainerContents.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerContents.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainerContents.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelDockContainerContents.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDockContainerContents.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerContents.Style.GradientAngle = 90;
            this.panelDockContainerContents.TabIndex = 0;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainerContents;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point( 632, 55 );
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size( 0, 369 );
            this.dockSite2.TabIndex = 18;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point( 0, 446 );
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size( 632, 0 );
            this.dockSite8.TabIndex = 24;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point( 0, 55 );
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size( 0, 391 );
            this.dockSite5.TabIndex = 21;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point( 632, 55 );
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size( 0, 391 );
            this.dockSite6.TabIndex = 22;
            this.dockSite6.TabStop = false;
            // 
            // dockSiteToolbars
            // 
            this.dockSiteToolbars.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteToolbars.Controls.Add( this.barFind );
            this.dockSiteToolbars.Controls.Add( this.barCommands );
            this.dockSiteToolbars.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteToolbars.Location = new System.Drawing.Point( 0, 0 );
            this.dockSiteToolbars.Name = "dockSiteToolbars";
            this.dockSiteToolbars.Size = new System.Drawing.Size( 632, 55 );
            this.dockSiteToolbars.TabIndex = 23;
            this.dockSiteToolbars.TabStop = false;
            // 
            // barFind
            // 
            this.barFind.AccessibleDescription = "bar1 (bar1)";
            this.barFind.AccessibleName = "bar1";
            this.barFind.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.barFind.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barFind.Images = this.imageListSmall;
            this.barFind.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItemSearch,
            this.buttonItemSearch} );
            this.barFind.Location = new System.Drawing.Point( 0, 25 );
            this.barFind.Name = "barFind";
            this.barFind.Size = new System.Drawing.Size( 632, 28 );
            this.barFind.Stretch = true;
            this.barFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barFind.TabIndex = 0;
            this.barFind.TabStop = false;
            this.barFind.Text = "bar1";
            this.barFind.Visible = false;
            // 
            // comboBoxItemSearch
            // 
            this.comboBoxItemSearch.ComboWidth = 160;
            this.comboBoxItemSearch.DropDownHeight = 106;
            this.comboBoxItemSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxItemSearch.ItemHeight = 17;
            this.comboBoxItemSearch.Name = "comboBoxItemSearch";
            // 
            // buttonItemSearch
            // 
            this.buttonItemSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItemSearch.ImageIndex = 12;
            this.buttonItemSearch.Name = "buttonItemSearch";
            this.buttonItemSearch.Text = "Search";
            // 
            // barCommands
            // 
            this.barCommands.AccessibleDescription = "Standard Bar";
            this.barCommands.AccessibleName = "Standard Bar";
            this.barCommands.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barCommands.CanCustomize = false;
            this.barCommands.Dock = System.Windows.Forms.DockStyle.Top;
            this.barCommands.DockLine = 1;
            this.barCommands.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barCommands.Images = this.imageListSmall;
            this.barCommands.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBack,
            this.buttonItemForward,
            this.buttonItemStop,
            this.buttonItemRefresh,
            this.buttonItemHome,
            this.buttonItemPrint,
            this.buttonItemFont,
            this.buttonItemContents,
            this.buttonItemPin,
            this.customizeItemStandard} );
            this.barCommands.Location = new System.Drawing.Point( 0, 0 );
            this.barCommands.Name = "barCommands";
            this.barCommands.RoundCorners = false;
            this.barCommands.Size = new System.Drawing.Size( 632, 25 );
            this.barCommands.Stretch = true;
            this.barCommands.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barCommands.TabIndex = 1;
            this.barCommands.TabStop = false;
            // 
            // buttonItemBack
            // 
            this.buttonItemBack.ImageIndex = 3;
            this.buttonItemBack.ImagePaddingHorizontal = 6;
            this.buttonItemBack.Name = "buttonItemBack";
            this.buttonItemBack.Text = "Back";
            this.buttonItemBack.Tooltip = "Back";
            this.buttonItemBack.Click += new System.EventHandler( this.toolStripButtonBack_Click );
            // 
            // buttonItemForward
            // 
            this.buttonItemForward.ImageIndex = 4;
            this.buttonItemForward.ImagePaddingHorizontal = 6;
            this.buttonItemForward.Name = "buttonItemForward";
            this.buttonItemForward.Text = "Forward";
            this.buttonItemForward.Tooltip = "Forward";
            this.buttonItemForward.Click += new System.EventHandler( this.toolStripButtonForward_Click );
            // 
            // buttonItemStop
            // 
            this.buttonItemStop.ImageIndex = 5;
            this.buttonItemStop.ImagePaddingHorizontal = 6;
            this.buttonItemStop.Name = "buttonItemStop";
            this.buttonItemStop.Text = "Stop";
            this.buttonItemStop.Tooltip = "Stop";
            this.buttonItemStop.Visible = false;
            this.buttonItemStop.Click += new System.EventHandler( this.toolStripButtonStop_Click );
            // 
            // buttonItemRefresh
            // 
            this.buttonItemRefresh.ImageIndex = 6;
            this.buttonItemRefresh.ImagePaddingHorizontal = 6;
            this.buttonItemRefresh.Name = "buttonItemRefresh";
            this.buttonItemRefresh.Text = "Refresh";
            this.buttonItemRefresh.Tooltip = "Refresh";
            this.buttonItemRefresh.Visible = false;
            this.buttonItemRefresh.Click += new System.EventHandler( this.toolStripButtonRefresh_Click );
            // 
            // buttonItemHome
            // 
            this.buttonItemHome.ImageIndex = 7;
            this.buttonItemHome.ImagePaddingHorizontal = 6;
            this.buttonItemHome.Name = "buttonItemHome";
            this.buttonItemHome.Text = "Home";
            this.buttonItemHome.Tooltip = "Home";
            this.buttonItemHome.Click += new System.EventHandler( this.toolStripButtonHome_Click );
            // 
            // buttonItemPrint
            // 
            this.buttonItemPrint.BeginGroup = true;
            this.buttonItemPrint.ImageIndex = 8;
            this.buttonItemPrint.ImagePaddingHorizontal = 6;
            this.buttonItemPrint.Name = "buttonItemPrint";
            this.buttonItemPrint.Text = "Print";
            this.buttonItemPrint.Tooltip = "Print";
            this.buttonItemPrint.Click += new System.EventHandler( this.toolStripButtonPrint_Click );
            // 
            // buttonItemFont
            // 
            this.buttonItemFont.ImageIndex = 9;
            this.buttonItemFont.ImagePaddingHorizontal = 6;
            this.buttonItemFont.Name = "buttonItemFont";
            this.buttonItemFont.Text = "Change Font Size";
            this.buttonItemFont.Tooltip = "Change Font Size";
            this.buttonItemFont.Visible = false;
            // 
            // buttonItemContents
            // 
            this.buttonItemContents.ImageIndex = 1;
            this.buttonItemContents.ImagePaddingHorizontal = 6;
            this.buttonItemContents.Name = "buttonItemContents";
            this.buttonItemContents.Text = "Hide Table of Contents";
            this.buttonItemContents.Tooltip = "Hide Table of Contents";
            this.buttonItemContents.Click += new System.EventHandler( this.toolStripButtonContents_Click );
            // 
            // buttonItemPin
            // 
            this.buttonItemPin.ImageIndex = 11;
            this.buttonItemPin.ImagePaddingHorizontal = 6;
            this.buttonItemPin.Name = "buttonItemPin";
            this.buttonItemPin.Text = "Not On Top";
            this.buttonItemPin.Tooltip = "Not On Top";
            this.buttonItemPin.Click += new System.EventHandler( this.toolStripButtonPin_Click );
            // 
            // customizeItemStandard
            // 
            this.customizeItemStandard.CustomizeItemVisible = false;
            this.customizeItemStandard.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.customizeItemStandard.Name = "customizeItemStandard";
            this.customizeItemStandard.Text = "&Add or Remove Buttons";
            this.customizeItemStandard.Tooltip = "Bar Options";
            this.customizeItemStandard.Visible = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point( 0, 55 );
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size( 632, 0 );
            this.dockSite3.TabIndex = 19;
            this.dockSite3.TabStop = false;
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "dockContainerItem3";
            // 
            // FormHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.ClientSize = new System.Drawing.Size( 632, 446 );
            this.Controls.Add( this.webBrowser );
            this.Controls.Add( this.dockSite1 );
            this.Controls.Add( this.dockSite2 );
            this.Controls.Add( this.dockSite3 );
            this.Controls.Add( this.dockSiteStatus );
            this.Controls.Add( this.dockSite5 );
            this.Controls.Add( this.dockSite6 );
            this.Controls.Add( this.dockSiteToolbars );
            this.Controls.Add( this.dockSite8 );
            this.DoubleBuffered = true;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "FormHelp";
            this.Text = "Eldanix Help";
            this.dockSiteStatus.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.barStatus ) ).EndInit();
            this.dockSite1.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.barContents ) ).EndInit();
            this.barContents.ResumeLayout( false );
            this.panelDockContainerContents.ResumeLayout( false );
            this.dockSiteToolbars.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.barFind ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.barCommands ) ).EndInit();
            this.ResumeLayout( false );

        }

    }
}
