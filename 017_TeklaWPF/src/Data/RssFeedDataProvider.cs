/*
 * A data source provider that downloads an RSS document over HTTP and exposes its item nodes as an
 * observable collection. Refresh calls BeginQuery, which resolves Source, starts an asynchronous
 * request and restarts a DispatcherTimer that triggers the next Refresh after RefreshInterval,
 * five minutes by default. The response callback loads the shared XmlDocument, then
 * OnQueryFinished returns Items and queues UpdateData on the dispatcher to refill it with
 * /rss/channel/item nodes. Changing Source or MaxItems refreshes immediately unless refresh is
 * deferred.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml;

namespace Tekla.WPF.Data
{
  [Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
  public class RssFeedDataProvider : DataSourceProvider, IUriContext
  {
    public RssFeedDataProvider()
    {
      // Because BeginQuery stops and restarts the timer, each interval counts from the start of
      // the latest query.
      _timer.Tick += ((s, e) => Refresh());
    }

    protected override void BeginQuery()
    {
      // With Source null the timer is not restarted, so polling stops until a Source is set.
      _timer.Stop();

      if (Source != null)
      {
        var uri = Source;

        if (!uri.IsAbsoluteUri)
        {
          // A relative Source is resolved against BaseUri, which a XAML loader supplies through
          // IUriContext.
          uri = new Uri(BaseUri, Source);
        }

        try
        {
          var request = (HttpWebRequest)WebRequest.Create(uri);
          request.UserAgent = UserAgent;

          if (CookieContainer != null)
          {
            request.CookieContainer = CookieContainer;
          }

          if (Credentials != null)
          {
            request.Credentials = Credentials;
          }

          request.BeginGetResponse(ReadCallback, new RequestState() { Request = request, RssFeedDataProvider = this });
        }
        catch (Exception e)
        {
          DebugOutput.WriteLine(this, "Failed to retrive RSS feed '{0}': {1}", Source, e.Message);
          // A failure while starting the request reports the current items with the error and
          // queues no UpdateData.
          base.OnQueryFinished(_items, e, null, null);
        }

        // Restarted even after a failure, so the next tick tries again.
        _timer.Start();
      }
    }

    private void ReadCallback(IAsyncResult asynchronousResult)
    {
      var state = (RequestState)asynchronousResult.AsyncState;
      Exception exception = null;

      try
      {
        var response = (HttpWebResponse)state.Request.EndGetResponse(asynchronousResult);
        var stream = response.GetResponseStream();

        // Runs on the response callback, not the dispatcher; the single document is replaced here
        // and read later by UpdateData.
        _document.Load(stream);
        stream.Close();
      }
      catch (Exception e)
      {
        exception = e;
        DebugOutput.WriteLine(this, "Failed to retrive RSS feed '{0}': {1}", state.Request.RequestUri, e.Message);
      }
      finally
      {
        // On success Items is the result and UpdateData runs on the dispatcher; on failure the
        // result is null and Items keeps its old nodes.
        OnQueryFinished(exception == null ? _items : null, exception, exception == null ? new DispatcherOperationCallback(o => { UpdateData(); return null; }) : null, null);
      }
    }

    private void UpdateData()
    {
      // Clearing and re-adding raises a reset and then one Add per node to bound views.
      _items.Clear();

      if (_document.DocumentElement != null)
      {
        var nodes = _document.DocumentElement.SelectNodes("/rss/channel/item");

        if (nodes != null)
        {
          // -1 means no limit; otherwise Take caps the count, e.g. MaxItems 3 over 10 items keeps
          // the first 3, and 0 keeps none.
          var elements = MaxItems == -1 ? nodes.Cast<XmlNode>() : nodes.Cast<XmlNode>().Take(MaxItems);
          
          foreach (var element in elements)
          {
            _items.Add(element);
          }
        }
      }
    }

    Uri IUriContext.BaseUri
    {
      get
      {
        return BaseUri;
      }
      set
      {
        BaseUri = value;
      }
    }

    protected virtual Uri BaseUri
    {
      get;
      set;
    }

    public Uri Source
    {
      get
      {
        return _source;
      }
      set
      {
        if (_source != value)
        {
          _source = value;
          OnPropertyChanged(new PropertyChangedEventArgs("Source"));

          if (!IsRefreshDeferred)
          {
            Refresh();
          }
        }
      }
    }

    [DefaultValue(-1)]
    public int MaxItems
    {
      get
      {
        return _maxItems;
      }
      set
      {
        if (_maxItems != value)
        {
          _maxItems = value;
          OnPropertyChanged(new PropertyChangedEventArgs("MaxItems"));

          if (!IsRefreshDeferred)
          {
            Refresh();
          }
        }
      }
    }

    public TimeSpan RefreshInterval
    {
      get
      {
        return _timer.Interval;
      }
      set
      {
        _timer.Interval = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RefreshInterval"));
      }
    }     

    public ObservableCollection<XmlNode> Items
    {
      get
      {
        return _items;
      }
    }

    public ICredentials Credentials
    {
      get;
      set;
    }

    public CookieContainer CookieContainer
    {
      get;
      set;
    }

    public string UserAgent
    {
      get;
      set;
    }

    /// <summary>
    /// Carries the request into ReadCallback, which reads only Request.
    /// </summary>
    private class RequestState
    {
      public HttpWebRequest Request
      {
        get;
        set;
      }

      public RssFeedDataProvider RssFeedDataProvider
      {
        get;
        set;
      }
    }

    private Uri _source;
    private int _maxItems = -1;
    /// <summary>
    /// The same instance is returned for the provider's whole lifetime, so bindings never need to
    /// re-fetch it.
    /// </summary>
    private readonly ObservableCollection<XmlNode> _items = new ObservableCollection<XmlNode>();
    private readonly XmlDocument _document = new XmlDocument() { XmlResolver = null };
    private readonly DispatcherTimer _timer = new DispatcherTimer(DispatcherPriority.Normal) { Interval = TimeSpan.FromMinutes(5) };

  }
}
