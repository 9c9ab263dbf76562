/*
 * Exercises the help window against a folder of pages and numbered subfolders that each test
 * builds from scratch. The form is shown, its private tree, bars and buttons are reached by
 * reflection, and they are driven by simulated clicks and navigation events. The tests cover the
 * table of contents built from file and folder names, lazy filling and toggling of folder nodes,
 * selection after navigation, and the two toolbar toggles. The constructor deletes any leftover
 * folder before writing, and Dispose removes it again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using HelpView;
using Xunit;

namespace Tekla.Reviewer.Tests.HelpView
{
    /// <summary>
    /// FormHelp reads the help folder beside the folder of its assembly: each test writes one there first.
    /// Run under Xvfb (the form is shown so its tree and toolbar lay out).
    /// </summary>
    public class FormHelpTests : IDisposable
    {
        /// <summary>
        /// The first GetDirectoryName strips the file name and the second goes up one folder, so
        /// help becomes a sibling of the folder that holds the assembly.
        /// </summary>
        readonly string m_help = Path.Combine( Path.GetDirectoryName( Path.GetDirectoryName( typeof( FormHelp ).Assembly.Location ) ), "help" );
        readonly FormHelp m_form;

        public FormHelpTests()
        {
            if( Directory.Exists( m_help ) )
                Directory.Delete( m_help, true );
            // Neither images folder appears in the expected trees below, so those folders are left
            // out of the contents.
            foreach( string dir in new[] { "04-Tools", "images", "03-Models/images" } )
                Directory.CreateDirectory( Path.Combine( m_help, dir ) );
            // Written out of order; index.htm, notes.txt and Upper.HTM do not appear in the
            // expected tree.
            foreach( string file in new[] { "index.htm", "02-Second-Topic.htm", "01-First.htm", "notes.txt", "Upper.HTM", "03-Models/02-Walls.htm", "03-Models/01-Slabs.htm" } )
                File.WriteAllText( Path.Combine( m_help, file ), "<html></html>" );
            m_form = new FormHelp( null );
            m_form.Show();
            // DoEvents lets the shown form finish its layout, so the node bounds used by the click
            // tests are set.
            Application.DoEvents();
        }

        public void Dispose()
        {
            m_form.Dispose();
            Directory.Delete( m_help, true );
        }

        T Field<T>( string name )
        {
            // Reads a private instance field of the form by name; a wrong name makes GetField
            // return null, and the call then throws here.
            return (T) typeof( FormHelp ).GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( m_form );
        }

        static string[] Labels( TreeNodeCollection nodes )
        {
            return nodes.Cast<TreeNode>().Select( n => n.Text ).ToArray();
        }

        void ClickToolbar( string text )
        {
            Control bar = Field<Bar>( "barCommands" );
            // The bar must host exactly one ToolStrip, and the button's text must be unique on it.
            ToolStrip strip = bar.Controls.OfType<ToolStrip>().Single();
            strip.Items.Cast<ToolStripItem>().Single( i => i.Text == text ).PerformClick();
        }

        [Fact]
        public void TreeListsPagesThenFoldersInNameOrderWithoutTheirPrefixes()
        {
            TreeView tree = Field<TreeView>( "treeViewTOC" );
            // Numeric prefixes set the order and are dropped along with their dash, the remaining
            // dashes become spaces, and pages come before folders.
            Assert.Equal( new[] { "First", "Second Topic", "Models", "Tools" }, Labels( tree.Nodes ) );
            // Nodes are keyed by the full folder name, and a folder's children are not loaded
            // until it is clicked.
            Assert.Empty( tree.Nodes["03-Models"].Nodes );
        }

        [Fact]
        public void ClickingAFolderNodeLoadsAndOpensItThenClosesIt()
        {
            TreeView tree = Field<TreeView>( "treeViewTOC" );
            TreeNode models = tree.Nodes["03-Models"];
            // The point lies two pixels inside the node's bounds, so the hit test finds the node.
            var click = new MouseEventArgs( MouseButtons.Left, 1, models.Bounds.X + 2, models.Bounds.Y + 2, 0 );
            // OnMouseClick is protected on Control, so it is invoked by reflection to run the
            // tree's click handling without real input.
            MethodInfo onMouseClick = typeof( Control ).GetMethod( "OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance );

            onMouseClick.Invoke( tree, new object[] { click } );
            Assert.Equal( new[] { "Slabs", "Walls" }, Labels( models.Nodes ) );
            Assert.True( models.IsExpanded );
            // ImageIndex follows the state: 1 while open, 0 while closed.
            Assert.Equal( 1, models.ImageIndex );

            onMouseClick.Invoke( tree, new object[] { click } );
            Assert.False( models.IsExpanded );
            Assert.Equal( 0, models.ImageIndex );
            // Closing keeps the loaded children, so the second click does not clear them.
            Assert.Equal( 2, models.Nodes.Count );
        }

        [Fact]
        public void NavigatingToAPageOpensItsFolderAndSelectsIt()
        {
            TreeView tree = Field<TreeView>( "treeViewTOC" );
            var navigated = new WebBrowserNavigatedEventArgs( new Uri( Path.Combine( m_help, "03-Models", "02-Walls.htm" ) ) );
            // The handler is private and is called with a null sender, so it must rely only on the
            // event's Url.
            typeof( FormHelp ).GetMethod( "webBrowser_Navigated", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( m_form, new object[] { null, navigated } );

            // Page nodes are keyed by file name, extension included, under their folder's node.
            Assert.Same( tree.Nodes["03-Models"].Nodes["02-Walls.htm"], tree.SelectedNode );
            Assert.True( tree.Nodes["03-Models"].IsExpanded );
        }

        [Fact]
        public void ContentsButtonHidesAndShowsTheContents()
        {
            Bar contents = Field<Bar>( "barContents" );
            ButtonItem button = Field<ButtonItem>( "buttonItemContents" );

            ClickToolbar( "Hide Table of Contents" );
            Assert.False( contents.Visible );
            // The image tracks visibility, 0 when hidden and 1 when shown, while the button text
            // stays the same for both clicks.
            Assert.Equal( 0, button.ImageIndex );

            ClickToolbar( "Hide Table of Contents" );
            Assert.True( contents.Visible );
            Assert.Equal( 1, button.ImageIndex );
        }

        [Fact]
        public void PinButtonKeepsTheWindowOnTopAndLetsItGo()
        {
            ButtonItem pin = Field<ButtonItem>( "buttonItemPin" );

            ClickToolbar( "Not On Top" );
            Assert.True( m_form.TopMost );
            // The pin image is 10 while on top and 11 otherwise; the button text does not change.
            Assert.Equal( 10, pin.ImageIndex );

            ClickToolbar( "Not On Top" );
            Assert.False( m_form.TopMost );
            Assert.Equal( 11, pin.ImageIndex );
        }
    }
}
