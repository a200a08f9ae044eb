using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace Crawler 
{
  /// <summary>
  /// Web response read over a spider connection.
  /// </summary>
  public class SpiderResponse : WebResponse
  {
    // Stand-in for the hidden-string decoder: the texts are not in the tree.
    public static string DecodeString(int id, int key)
    {
      return "#" + (id ^ key);
    }

    internal static void InsertItem(System.Collections.ArrayList list, int index, byte value, int key1, int key2)
    {
      list.Insert(index, value);
    }

    protected Uri requestUri;
    // Data to be stored in the object
    protected long contentLengthValue = -1L;	
    protected string contentTypeValue;
    protected System.Net.WebHeaderCollection headerCollection = new System.Net.WebHeaderCollection();
    protected SpiderConnection connection;
    
    public override long ContentLength
    {
      get { return Velrinia.WebSpider.Job.GetContentLength(this.connection, 100, 84); }
      set { contentLengthValue = value; }
    }
    
    public override string ContentType 
    {
      get { return contentTypeValue; }
      set { contentTypeValue = value; }
    }
    
    public override Uri ResponseUri 
    {
      get 
      { 
        var request = TextNormalizer.GetRequestUri(this.connection, 340, 355);
        
        return request;
      }
    }
    
    public override WebHeaderCollection Headers
    {
      get { return headerCollection; }
    }
    
    /// <summary>
    /// The response takes over the given connection and closes it in Close; headers start out
    /// empty.
    /// </summary>
    public SpiderResponse(SpiderConnection connection)
    {
      this.connection = connection;
    }
    
    public override void Close() 
    {
      // Closes the connection and the response stream.
      if(this.connection != null)
      {
        this.connection.CloseConnection();
      }
      // networkStream stays null until GetResponseStream has been called, so closing an unread
      // response closes only the connection.
      if(networkStream != null)
      {
        Velrinia.Application.WebSpiderFamily.UserInterface.Model.GeneralOptions.Helpers.CloseStream(networkStream, 666, 681);
      }
    }

    protected NetworkStream networkStream;
    /// <summary>
    /// Returns the response stream.
    /// </summary>
    /// <returns>The response stream </returns> 
    public override Stream GetResponseStream() 
    {	
      // Each call wraps the connection's socket in a new stream and keeps it in networkStream so
      // that Close can close it.
      networkStream = new NetworkStream(connection.GetSocket());
      return networkStream;			
    }
  }
}
