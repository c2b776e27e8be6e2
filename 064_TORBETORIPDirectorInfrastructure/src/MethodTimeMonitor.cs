/*
 * Collects per-object, per-method call counts and total elapsed time for objects wrapped by
 * MethodCallMonitor proxies. GetAsMonitored builds the proxy and subscribes three handlers.
 * MethodBegin takes a pooled Stopwatch and files it under the call message. MethodEnd stops that
 * stopwatch and adds its time to the entry for that object and method name. MethodExceptionEnd
 * only releases the stopwatch, so failed calls are not counted. Report returns cloned snapshots of
 * the totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	public class MethodTimeMonitor<T> where T : MarshalByRefObject
	{
		protected object m_Sync = new object();
		/// <summary>
		/// Guards RunningMethods and pool access, while m_Sync guards Monitored, so starting or
		/// stopping a call does not wait on Report.
		/// </summary>
		protected object m_Transition_sync = new object();
		protected virtual Dictionary<T, Dictionary<string, TimeMonitorEntry>> Monitored { get; private set; }
		protected virtual GenericPool<Stopwatch> PerfCounterPool { get; private set; }
		//msg has to implement GetHashCode & Equals
		protected virtual Dictionary<IMethodCallMessage, GenericPoolItem<Stopwatch>> RunningMethods { get; private set; }
		protected string m_LogType = "InfraLibrary";

		public MethodTimeMonitor()
		{
			this.Monitored = new Dictionary<T, Dictionary<string, TimeMonitorEntry>>();
			this.RunningMethods = new Dictionary<IMethodCallMessage, GenericPoolItem<Stopwatch>>();
			this.PerfCounterPool = new GenericPool<Stopwatch>( 1, 32 );
		}

		#region Delegate callbacks
		protected virtual void MethodBegin( T obj, BeforeMethodCallEventArgs _args )
		{
			GenericPoolItem<Stopwatch> item;
			lock ( m_Transition_sync )
			{
				item = this.PerfCounterPool.ObtainItem();

				// The message object is the key, so the same object must reach MethodEnd or
				// MethodExceptionEnd for the stopwatch to be found again.
				RunningMethods[ _args.Msg ] = item;
				item.Value.Reset();
				item.Value.Start();
			}
		}
		protected virtual void MethodExceptionEnd( T obj, MethodCallExceptionEventArgs args )
		{
			GenericPoolItem<Stopwatch> item = null;
			try
			{
				lock ( m_Transition_sync )
				{
					// On a miss TryGetValue leaves item null, so the finally block releases
					// nothing.
					if ( !RunningMethods.TryGetValue( args.Msg, out item ) )
						return;
					RunningMethods.Remove( args.Msg );
				}
			}
			finally
			{
				if ( item != null )
					item.Dispose();
			}
		}
		protected virtual void MethodEnd( T obj, AfterMethodCallEventArgs args )
		{
			GenericPoolItem<Stopwatch> item = null;

			lock ( m_Transition_sync )
			{
				if ( !RunningMethods.TryGetValue( args.Msg, out item ) )
					return;
				RunningMethods.Remove( args.Msg );
				// Stopped before m_Sync is taken, so time spent waiting for the statistics lock is
				// not measured.
				item.Value.Stop();
			}

			try
			{
				lock ( m_Sync )
				{
					Dictionary<string, TimeMonitorEntry> mons;
					if ( !Monitored.TryGetValue( obj, out mons ) )
						Monitored[ obj ] = mons = new Dictionary<string, TimeMonitorEntry>();

					TimeMonitorEntry entry = null;
					if ( !mons.TryGetValue( args.MethodName, out entry ) )
					{
						mons[ args.MethodName ] = entry = new TimeMonitorEntry();
						entry.MethodName = args.MethodName;
					}

					// Example: calls of 30 ms and 50 ms give CallCount 2 and TotalTime 80 ms, so
					// the average is 40 ms.
					entry.CallCount++;
					entry.TotalTime += item.Value.Elapsed;
				}
			}
			finally
			{
				// In finally so the pooled stopwatch is released even if recording throws.
				item.Dispose();
			}
		} 
		#endregion

		public virtual T GetAsMonitored( T obj )
		{
			return GetAsMonitored( obj, null );
		}
		/// <summary>
		/// A null methodsToMonitor makes the proxy report every method. The lambdas capture the
		/// unwrapped obj, so statistics are keyed by the target, not by the returned proxy.
		/// </summary>
		private T GetAsMonitored( T obj, string[] methodsToMonitor )
		{
			MethodCallMonitor<T> proxy;
			T obj_inst = MethodCallMonitor<T>.Create( obj, out proxy );
			proxy.MonitoredMethods = methodsToMonitor;
			proxy.BeforeMethodCall += ( sender, e ) => MethodBegin( obj, e );
			proxy.AfterMethodCall += ( sender, e ) => MethodEnd( obj, e );
			proxy.MethodCallException += ( sender, e ) => MethodExceptionEnd( obj, e );
			return obj_inst;
		}

		/// <summary>
		/// After which call to Monitored will no longer be available
		/// </summary>
		/// <param name="obj"></param>
		public virtual void DiscardMonitoring( T obj )
		{
			lock ( m_Sync )
			{
				// Only the statistics are dropped; the proxy keeps raising events, so a later call
				// recreates the entry.
				this.Monitored.Remove( obj );
			}
		}
		/// <summary>
		/// Returns monitoring information as TimeMonitorEntry array
		/// </summary>
		/// <returns>All monitoring entries</returns>
		public virtual KeyValuePair<T, TimeMonitorEntry[]>[] Report()
		{
			List<KeyValuePair<T, TimeMonitorEntry[]>> rez = new List<KeyValuePair<T, TimeMonitorEntry[]>>();
			lock ( m_Sync )
			{
				foreach ( var kvp in this.Monitored )
				{
					List<TimeMonitorEntry> e_list = new List<TimeMonitorEntry>();
					foreach ( var entry in kvp.Value )
					{
						// Cloned so callers get a snapshot that later calls cannot change.
						e_list.Add( entry.Value.Clone() );
					}
					rez.Add( new KeyValuePair<T, TimeMonitorEntry[]>( kvp.Key, e_list.ToArray() ) );
				}
			}
			return rez.ToArray();
		}
	}

	public class TimeMonitorEntry
	{
		public TimeMonitorEntry()
		{
			this.CallCount = 0;
			this.TotalTime = TimeSpan.Zero;
		}
		public virtual string MethodName { get; set; }
		public virtual int CallCount { get; set; }
		public virtual TimeSpan TotalTime { get; set; }
		public virtual TimeMonitorEntry Clone()
		{
			return new TimeMonitorEntry()
			{
				CallCount = this.CallCount,
				TotalTime = this.TotalTime,
				MethodName = this.MethodName
			};
		}
	}
}
