/*
 * Tracks whether the Arrowhead Online server can be reached by pinging it on a timer and
 * publishing changes of a single availability flag. The timer pings at once on construction and
 * then every three minutes. A network-down notification stops the timer and marks the server
 * unavailable. A network-up notification, or a communication or timeout error reported by another
 * network service, restarts the timer with an immediate ping. Availability changes are posted to
 * the synchronization context captured at construction when there is one, and Dispose stops the
 * timer and detaches from the static network-change event.
 */
using System;
using System.ComponentModel.Composition;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net;

namespace Tekla.Network.Services
{
    using ArrowheadOnline.Client;
    using Tenduke.Patterns;

    /// <summary>
    /// Monitors the availability of the Arrowhead Online server.
    /// </summary>
    [Export(typeof(IErrorObserver))]
    [Export(typeof(IServerStatus))]
    internal sealed class ServerStatus : IServerStatus, IErrorObserver, IDisposable
    {
        public ServerStatus()
        {
            // Captured here because timer callbacks run on thread-pool threads; when the object is
            // constructed with no current context this is null, and events are then raised on the
            // pinging thread.
            this.SynchronizationContext = SynchronizationContext.Current;
            NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
            // A due time of zero makes the first ping run straight away instead of after the first
            // three-minute interval.
            _timer = new Timer(TimerProc, null, TimeSpan.Zero, _pingInterval);
        }


        #region IDisposable implementation

        public void Dispose()
        {
            _timer.Dispose();
            // NetworkChange is static, so without this the event would keep the instance reachable
            // and the handler firing after disposal.
            NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
        }

        #endregion // IDisposable implementation

        #region IErrorObserver implementation

        /// <summary>
        /// Receives errors
        /// </summary>
        public void Error(Exception error)
        {
            // Other network services pass each failure of Call or CallOneWay here through their
            // imported error observers. Only these two exception types are taken as a sign that
            // the server may be gone, and they trigger an immediate re-ping rather than changing
            // the flag directly.
            if (error is CommunicationException || error is TimeoutException)
            {
                DebugOutput.WriteLine(this, "Exception while communicating to server: {0}", error.Message);

                // Re-start ping
                RestartMonitoring();
            }
        }
        #endregion // IErrorObserver

        #region IServerStatus implementaion

        public bool IsServerAvailable
        {
            get
            {
                return _available;
            }
            private set
            {
                // Events fire only on a real change. Because the flag starts false, a first failed
                // ping raises nothing, while a first successful one raises Available.
                if (value != _available)
                {
                    _available = value;
                    if (ServerAvailabilityChanged != null)
                    {
                        var args = _available ? ServerAvailabilityEventArgs.Available : ServerAvailabilityEventArgs.NotAvailable;

                        if (SynchronizationContext != null)
                        {
                            // The handler field is read when the posted callback runs, not when it
                            // is posted, so a handler removed in between is not called; Raise
                            // skips a null delegate.
                            SynchronizationContext.Post(_ => ServerAvailabilityChanged.Raise(this, args), null);
                        }
                        else
                        {
                            ServerAvailabilityChanged.Raise(this, args);
                        }
                    }
                }
            }
        }

        public SynchronizationContext SynchronizationContext
        {
            get;
            set;
        }

        public event EventHandler<ServerAvailabilityEventArgs> ServerAvailabilityChanged;
        public event EventHandler<ProxyAuthenticationRequiredEventArgs> ProxyAuthenticationRequired;

        #endregion // IServerStatus implementaion

        #region private

        private readonly TimeSpan _pingInterval = TimeSpan.FromMinutes(3);
        private readonly Timer _timer;
        private bool _available = false;

        /// <summary>
        /// Pings the server
        /// </summary>
        internal void Ping()
        {            
            try
            {
                Response response = Service.Ping();
                // A response carrying a request or operation error counts as unavailable even
                // though the call itself returned.
                IsServerAvailable = !response.HasError();
            }
            catch(EndpointNotFoundException e)
            {
                DebugOutput.WriteLine(this, "Cannot reach server: {0}", e.Message);
                IsServerAvailable = false;                

                var we = e.InnerException as WebException;
                // Only an HTTP protocol error carries a response to inspect. A 407 status from it
                // raises ProxyAuthenticationRequired directly on the pinging thread, not through
                // the synchronization context.
                if(we != null && we.Status == WebExceptionStatus.ProtocolError)
                {                    
                    if(((HttpWebResponse)we.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        ProxyAuthenticationRequired.Raise(this, new ProxyAuthenticationRequiredEventArgs(we));
                    }
                }
            }
            catch(Exception e)
            {
                DebugOutput.WriteLine(this, "Cannot reach server: {0}", e.Message);
                IsServerAvailable = false;
            }
        }

        /// <summary>
        /// Re-starts the monitoring to test the server for availability
        /// </summary>
        private void RestartMonitoring()
        {
            _timer.Change(TimeSpan.Zero, _pingInterval);
        }

        /// <summary>
        /// Stops the monitoring
        /// </summary>
        private void StopMonitoring()
        {
            // An infinite due time suspends callbacks until RestartMonitoring sets a new schedule.
            _timer.Change(Timeout.Infinite, 0);            
        }


        /// <summary>
        /// The timer callback
        /// </summary>
        private void TimerProc(object state)
        {
            Ping();
        }


        /// <summary>
        /// Handle network availability change
        /// </summary>
        private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable)
            {
                // Network comes available - start ping monitoring
                RestartMonitoring();
            }
            else
            {
                // Network gone away - stop ping monitoring
                StopMonitoring();
                // Set without pinging, since with no network the server cannot be reached.
                IsServerAvailable = false;
            }
        }


        #endregion // private
    }
}
