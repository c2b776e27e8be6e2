namespace TORBETOR.IPDirector.Infrastructure
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure.InfraLog;
	
	/// <summary>
	/// Classe abstraite qui offre des méthodes de base pour la création d'objets 
	/// </summary>
	public abstract class FactoryBase
	{
		/// <summary>
		/// Gestion des instances
		/// </summary>
		protected InstanceManagement m_InstanceManagement;

		/// <summary>
		/// Framework List
		/// </summary>
		protected FrameworkList m_Framework;

		/// <summary>
		/// Log type
		/// </summary>
		protected string m_LogType = "InfraFactoryPublic";

		/// <summary>
		/// Initializes a new instance of the <see cref="FactoryBase"/> class.
		/// </summary>
		/// <param name="_framework">The _framework.</param>
		/// <param name="_logType">Type of the _log.</param>
		public FactoryBase(FrameworkList _framework, string _logType)
        {
			// A null, empty or blank log type keeps the default "InfraFactoryPublic", so every
			// failure is still logged under some category.
			if(!string.IsNullOrWhiteSpace(_logType))
            {
                m_LogType = _logType;
            }

			m_Framework = _framework;
			// The instance manager receives the resolved log type, so failures it logs share this
			// factory's category.
			m_InstanceManagement = new InstanceManagement(_framework, m_LogType);
        }

		/// <summary>
		/// Creates the specified _creator.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_creator">The _creator.</param>
		/// <param name="_params">The _params.</param>
		/// <returns></returns>
		internal T Create<T>(string _creator, params object[] _params) where T: class
        {
            // The creator string and parameters pass through unchanged; what comes back on failure
            // is decided by the instance manager.
            return m_InstanceManagement.CreateInstance<T>(_creator, _params);
        }

        /// <summary>
        /// Creates the specified _creator.
        /// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="U"></typeparam>
		/// <param name="_creator">The _creator.</param>
		/// <param name="_params">The _params.</param>
        /// <returns></returns>
		internal T Create<T,U>(string _creator, params object[] _params) where T : class
		{
			// U is forwarded as the second generic argument, for types built from two configured
			// types.
			return m_InstanceManagement.CreateInstance<T,U>(_creator, _params);
		}

		/// <summary>
		/// Sets the UT.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_value">The _value.</param>
        public void SetUT<T>(T _value) where T : class
        {
        }

        /// <summary>
        /// Sets the UT.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U"></typeparam>
        /// <param name="_value">The _value.</param>
        public void SetUT<T, U>(T _value) where T : class
        {
        }

		/// <summary>
		/// Destroys the specified reference.
		/// </summary>
		/// <param name="_reference">The _reference.</param>
		public virtual void Destroy(object _reference)    
		{
			try
			{
				if(_reference != null)
				{
					// Null references are skipped so that removal is only attempted for real
					// instances; any failure is logged and not rethrown.
					m_InstanceManagement.RemoveInstance(_reference);
				}
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
		}

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			try
			{
				if(m_InstanceManagement != null)
				{
					// Only the reference is dropped; the manager itself is not disposed, and later
					// Create calls on this factory will fail once it is null.
					m_InstanceManagement = null;
				}
			}
			catch (Exception e)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
		#endregion
	}
}
