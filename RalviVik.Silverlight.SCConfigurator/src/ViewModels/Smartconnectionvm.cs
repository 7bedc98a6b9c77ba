using System;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
  /// <summary>
  /// Link view model that wraps a Connection, so the editor can draw it between two node view
  /// models.
  /// </summary>
  public class SmartConnectionVM : LinkVM
  {
    private Connection wrappedConnection;

    #region Constructor
    /// <summary>
    ///   Smart connection view model constructor
    /// </summary>
    /// <param name = "type">Link type</param>
    public SmartConnectionVM(LinkType type)
      : base(type)
    {
    }

    /// <summary>
    ///   Smart connection view model constructor
    /// </summary>
    /// <param name = "type">Link type</param>
    /// <param name = "wrappedConnection">Connection to wrap by view model</param>
    public SmartConnectionVM(LinkType type, Connection wrappedConnection)
      : this(type)
    {
      // WrappedLink and the typed field refer to the same Connection; the field saves casting when
      // the Connection property is read.
      WrappedLink = wrappedConnection;
      this.wrappedConnection = wrappedConnection;
    }

    /// <summary>
    ///   Smart connection view model constructor
    /// </summary>
    /// <param name = "type">Link type</param>
    /// <param name = "source">Connection source node</param>
    /// <param name = "target">Connection target node</param>
    /// <param name = "wrappedConnection">Connection to wrap by view model</param>
    public SmartConnectionVM(LinkType type, GraphVM graphVM, NodeVM source, NodeVM target, Connection wrappedConnection)
      : this(type, wrappedConnection)
    {
      // Graph, Source and Target are set after the wrapped connection, so the base link already
      // has its model when its endpoints are given.
      Graph = graphVM;
      Source = source;
      Target = target;
    }
    #endregion

    public Connection Connection
    {
      get { return wrappedConnection; }
    }

    /// <summary>
    /// A link's identity is its connection Guid, and it is null when nothing is wrapped.
    /// Assignments are ignored.
    /// </summary>
    public override Object Key
    {
      get
      {
        if (Connection != null)
        {
          return Connection.Guid;
        }
        return null;
      }
      set { }
    }
  }
}
