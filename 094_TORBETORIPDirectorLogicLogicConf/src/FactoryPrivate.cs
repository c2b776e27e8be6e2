/*
 * Keeps one process-wide instance of a private factory for this configuration module and hands the
 * module name "LogicConfiguration" to the base factory.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
	/// <summary>
	/// Private singleton factory
	/// </summary>
	internal class FactoryPrivate : FactoryPrivateBase
	{
		#region Constructors & Destructor
		/// <summary>
		/// Internal constructor for singleton object
		/// </summary>
		public FactoryPrivate() : base("LogicConfiguration") { }
		#endregion

		#region Singleton management
		/// <summary>
		/// The static initializer creates the instance, so Instance never returns null.
		/// </summary>
		static private FactoryPrivate s_Instance = new FactoryPrivate();
		static public FactoryPrivate Instance { get { return s_Instance; } }
		#endregion

		#region Members Fields
		private object m_LockObject = new object();
		#endregion
	}

}
