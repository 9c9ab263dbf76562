// Stand-in for the Eldanix.com library web service, which can't be had: an HTTP server on this machine for the
// .ifczip libraries of a folder. Its root answers 200 OK with their names, which is what a client's connect
// checks; any other path answers 404 Not Found.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace EldanixLibraryService
{
    public class LibraryService : IDisposable
    {
        readonly HttpListener m_listener = new HttpListener();
        readonly string m_folder;

        /// <summary>Serves the folder's libraries at the prefix, such as http://127.0.0.1:8613/.</summary>
        public LibraryService( string prefix, string folder )
        {
            m_folder = folder;
            m_listener.Prefixes.Add( prefix );
            m_listener.Start();
            new Thread( Listen ) { IsBackground = true }.Start();
        }

        void Listen()
        {
            while( m_listener.IsListening )
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch( HttpListenerException )
                {
                    return;
                }
                catch( ObjectDisposedException )
                {
                    return;
                }
                Answer( context );
            }
        }

        void Answer( HttpListenerContext context )
        {
            string name = Uri.UnescapeDataString( context.Request.Url.AbsolutePath.TrimStart( '/' ) );
            byte[] body;
            if( name.Length == 0 )
            {
                string[] libraries = Directory.GetFiles( m_folder, "*.ifczip" ).Select( Path.GetFileName ).OrderBy( n => n ).ToArray();
                body = Encoding.UTF8.GetBytes( string.Join( "\n", libraries ) );
                context.Response.ContentType = "text/plain";
            }
            else
            {
                body = new byte[0];
                context.Response.StatusCode = (int) HttpStatusCode.NotFound;
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write( body, 0, body.Length );
            context.Response.Close();
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        /// <summary>Runs the service until stopped: EldanixLibraryService.exe prefix [folder].</summary>
        static void Main( string[] args )
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8613/";
            string folder = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            new LibraryService( prefix, folder );
            Console.WriteLine( "Serving the libraries of {0} at {1}; Ctrl+C stops.", folder, prefix );
            Thread.Sleep( Timeout.Infinite );
        }
    }
}
