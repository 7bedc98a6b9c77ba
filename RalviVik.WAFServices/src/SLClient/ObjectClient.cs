/*
 * Calls WCF operations on a channel that a ChannelFactory creates for TServiceContract, choosing
 * each operation by name at run time. Begin appends an AsyncCallback and a private state object to
 * the caller's arguments and invokes the contract's Begin<name> method by reflection. On
 * completion, OnCallback reads that state back, invokes End<name> and passes the result or
 * exception to the caller's delegate in ClientEventArgs. The constructor creates one channel, and
 * every call reuses it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.ServiceModel.Channels;

namespace RalviVik.WAFServices.SLClient
{
  public class ObjectClient<TServiceContract, TResult> where TServiceContract : class
  {
    /// <summary>
    /// General WCF chanel.
    /// </summary>
    private TServiceContract Channel { get; set; }

    private Type ContractType { get; set; }

    private ObjectClient()
    {
      ContractType = typeof(TServiceContract);
    }

    public ObjectClient(Binding binding, System.ServiceModel.EndpointAddress address)
      : this()
    {
      var factory = new System.ServiceModel.ChannelFactory<TServiceContract>(binding, address);
      this.Channel = factory.CreateChannel();
    }

    public ObjectClient(string endpointConfigurationName)
      : this()
    {
      var factory = new System.ServiceModel.ChannelFactory<TServiceContract>(endpointConfigurationName);
      this.Channel = factory.CreateChannel();
    }

    /// <summary>
    /// With no delegate, End still runs on completion, but its result and any exception are
    /// discarded.
    /// </summary>
    public void Begin(string methodName, object state, params object[] parameterArray)
    {
      Begin(methodName, null, state, parameterArray);
    }
    /// <summary>
    /// For example, Begin("Find", cb, s, 5, "x") grows {5, "x"} to {5, "x", OnCallback, state} and
    /// calls BeginFind(5, "x", callback, state). An explicit null array becomes just {OnCallback,
    /// state}. The Begin method must be public on TServiceContract, or InvokeMember throws
    /// synchronously here.
    /// </summary>
    public void Begin(string methodName, ObjectClientAsyncDelegate callback, object state, params object[] parameterArray)
    {
      //WCF clients expect method to end with optional callback and state.
      if (parameterArray != null)
      {
        Array.Resize(ref parameterArray, parameterArray.Length + 2);
      }
      else
      {
        parameterArray = new object[2];
      }
      ObjectClientState callState = new ObjectClientState()
      {
        Callback = callback,
        MethodName = methodName,
        UserState = state
      };
      parameterArray[parameterArray.Length-1] = callState;
      parameterArray[parameterArray.Length-2] = (AsyncCallback)OnCallback;
   
      ContractType.InvokeMember("Begin"+ methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, Channel, parameterArray);
    }

    private void OnCallback(IAsyncResult result)
    {
      ObjectClientState state = result.AsyncState as ObjectClientState;
      // A completion whose state is not an ObjectClientState is ignored, and End is not called for
      // it.
      if (state == null)
        return;

      object plainResult = null;
      Exception exception = null;
      try
      {
        plainResult = ContractType.InvokeMember("End" + state.MethodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, Channel, new object[] { result });
      }
      catch (TargetInvocationException ex)
      {
        // Reflection wraps whatever End throws, so the inner exception, such as a service fault,
        // is reported instead.
        exception = ex.InnerException ?? ex;
      }
      catch (Exception ex)
      {
        exception = ex;
      }

      if (state.Callback != null)
      {
        state.Callback(this, new ClientEventArgs(plainResult, exception, false, state.UserState));
      }
    }

    public class ClientEventArgs : AsyncCompletedEventArgs
    {
      private object m_Result;
      public ClientEventArgs(object result, Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
      {
        m_Result = result;
      }

      public TResult Result
      {
        get 
        {
          // A null result, or one of another type, yields default(TResult) rather than throwing a
          // cast exception.
          if (m_Result is TResult)
            return (TResult)m_Result;
          else
            return default(TResult);
        }
      }
    }

    private class ObjectClientState
    {
      public ObjectClientAsyncDelegate Callback
      {
        get;
        set;
      }

      public string MethodName
      {
        get;
        set;
      }

      public object UserState { get; set; }
    }

    public delegate void ObjectClientAsyncDelegate(object sender, ClientEventArgs ea);
  }

}
