using System;
using System.Linq;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	/// <summary>
	/// Wraper class which monitors a singlle object
	/// If required may be turned into a proxy type which will monitor a specific type
	/// Ovverides REAL proxy with our own methods
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class MethodCallMonitor<T> : RealProxy
		where T : MarshalByRefObject
	{

		//Event descriptors
		public event BeforeMethodCallEventHandler BeforeMethodCall;
		public event AfterMethodCallEventHandler AfterMethodCall;
		public event MethodCallExceptionEventHandler MethodCallException;

		protected virtual string ObjUri { get; set; }
		public virtual string[] MonitoredMethods { get; set; }

		/// <summary>
		/// Ctors etc
		/// </summary>
		/// <param name="_target">Target object being monitored</param>
		MethodCallMonitor( MarshalByRefObject _target )
			: base( typeof( T ) )
		{
			if ( _target == null )
				throw new ArgumentNullException( "target" );
			MonitoredMethods = null; // all methods by default
			//register instance 
			ObjUri = RemotingServices.Marshal( _target ).URI;
		}

		/// <summary>
		/// Method which passes all calls to the wraped object thru our monitoring wrapper
		/// </summary>
		/// <param name="_invokeMessage"></param>
		/// <returns></returns>
		public override IMessage Invoke( IMessage _invokeMessage )
		{

			if ( _invokeMessage is IConstructionCallMessage )
			{
				InitializeServerObject( ( IConstructionCallMessage )_invokeMessage );
				// The proxy wraps an object that already exists, so construction only initializes
				// the server side and returns an empty response.
				return new ConstructionResponse( null, ( IMethodCallMessage )_invokeMessage );
			}

			IMethodCallMessage callMsg = _invokeMessage as IMethodCallMessage;
			if ( callMsg != null )
			{

				MethodCallMessageWrapper wrapper = new MethodCallMessageWrapper( callMsg );
				// The wrapper is dispatched straight to the sink chain, so it must carry the URI
				// registered in the constructor or the dispatch cannot find the target object.
				wrapper.Properties[ "__Uri" ] = ObjUri;

				//check if this is a method we monitor
				bool notMonitored = false;
				// A null or empty list means every method is monitored; otherwise only the listed
				// names raise events.
				if ( MonitoredMethods != null && MonitoredMethods.Length > 0 )
				{
					notMonitored = ( !wrapper.MethodName.IPD_In( MonitoredMethods ) );
				}
				if ( !notMonitored )
				{
					//Before event handling
					object ret = ( ( MethodInfo )wrapper.MethodBase ).ReturnType.IPD_GetDefaultValue();
					object[] args = wrapper.Args;
					ReturnMessage retMessage = new ReturnMessage( ret, args, args.Length, wrapper.LogicalCallContext, wrapper );

					BeforeMethodCallEventArgs evargs = new BeforeMethodCallEventArgs( wrapper ) { Cancel = false, ReturnMessage = retMessage };
					OnBeforeMethodCall( evargs );
					// Cancelling skips the real call, but AfterMethodCall is still raised so that
					// listeners pairing Before with After stay balanced.
					if ( evargs.Cancel )
					{
						AfterMethodCallEventArgs evargs2 = new AfterMethodCallEventArgs( wrapper, true ) { ReturnMessage = evargs.ReturnMessage };
						OnAfterMethodCall( evargs2 );
						return evargs2.ReturnMessage;
					}

				}

				//pass the call and exceptions to the wrapped object, alter reply to callee
				IMessage replyMsg = null;
				try
				{
					replyMsg = ChannelServices.SyncDispatchMessage( wrapper );
					IMethodReturnMessage methodReply = ( IMethodReturnMessage )replyMsg;

					if ( !notMonitored )
					{
						AfterMethodCallEventArgs evargs = new AfterMethodCallEventArgs( wrapper, true )
						{
							ReturnMessage = replyMsg
						};

						OnAfterMethodCall( evargs );
						replyMsg = evargs.ReturnMessage;
					}
				}
				catch ( Exception ex )
				{
					replyMsg = null;
					if ( !notMonitored )
					{
						// Rethrow starts as true, so an exception is passed on unless a handler
						// clears the flag; when cleared, the handler's ReturnMessage becomes the
						// reply.
						MethodCallExceptionEventArgs evargsEx = new MethodCallExceptionEventArgs( wrapper, ex ) { Rethrow = true };
						OnMethodCallException( evargsEx );
						if ( evargsEx.Rethrow )
							throw new TargetInvocationException( evargsEx.Exception );
						return evargsEx.ReturnMessage;
					}
					else
					{
						// Unmonitored calls always rethrow, wrapped the same way as monitored
						// ones.
						throw new TargetInvocationException( ex );
					}
				}

				return replyMsg;

			}
			else
			{
				//Not a method call, dispatch as is
				return ChannelServices.SyncDispatchMessage( _invokeMessage );
			}

		}

		/// <summary>
		/// Creates monitoring realm
		/// </summary>
		/// <param name="target">Object around which we model the monitor class</param>
		/// <param name="_proxy">Registration object - responsible for recieving callbacks from our monitor</param>
		/// <returns></returns>
		public static T Create( T target, out MethodCallMonitor<T> _proxy )
		{

			// Callers use the transparent proxy in place of the target; the out parameter is
			// needed to subscribe to the events.
			MethodCallMonitor<T> proxy = new MethodCallMonitor<T>( target );
			_proxy = proxy;
			return ( T )proxy.GetTransparentProxy();
		}


		#region Events
		protected virtual void OnBeforeMethodCall( BeforeMethodCallEventArgs _e )
		{
			// The delegate is copied before the null check so that an unsubscribe on another
			// thread cannot null it between the check and the call.
			BeforeMethodCallEventHandler bmce = BeforeMethodCall;
			if ( bmce != null )
				bmce( this, _e );
		}
		protected virtual void OnAfterMethodCall( AfterMethodCallEventArgs _e )
		{
			AfterMethodCallEventHandler amce = AfterMethodCall;
			if ( amce != null )
				amce( this, _e );
		}
		protected virtual void OnMethodCallException( MethodCallExceptionEventArgs _e )
		{
			MethodCallExceptionEventHandler mmce = MethodCallException;
			if ( mmce != null )
				mmce( this, _e );
		}
		#endregion

	}
}
