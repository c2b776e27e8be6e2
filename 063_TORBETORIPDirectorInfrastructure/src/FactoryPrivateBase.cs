/*
 * Abstract base for factories that build objects from a given implementation type. Both creation
 * paths first look in a table of unit-test objects keyed by the requested type T and return that
 * object if one is set. Otherwise CreateInstance builds a new object on every call, while
 * GetInstanceStatic builds one object per implementation type and keeps it for later calls.
 * SetUTObject fills or clears the test table, and Destroy disposes objects. A failed creation is
 * logged as critical, unless the class name contains "InfraLog", and the caller gets default(T)
 * instead of an exception.
 */
namespace TORBETOR.IPDirector.Infrastructure
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.Infrastructure.InfraLog;

	/// <summary>
	/// Classe abstraite de base pour la création d'objets privés
	/// </summary>
	public abstract class FactoryPrivateBase
	{
		/// <summary>
		/// Dictionnaire contenant les objets statiques
		/// </summary>
		private volatile IDictionary<Type, Object> m_DicoStatic = new ConcurrentDictionary<Type, Object>();

		/// <summary>
		/// Dictionnaire contenant les objets provenant des Unit Tests
		/// </summary>
		private volatile IDictionary<Type, Object> m_DicoUT = new Dictionary<Type, Object>();

		/// <summary>
		/// Log type
		/// </summary>
		private string m_LogType = "InfraFactoryPublic";
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FactoryPrivateBase"/> class.
		/// </summary>
		/// <param name="_logType">Type of the _log.</param>
		public FactoryPrivateBase(string _logType)
        {
            // A null, empty or whitespace-only log type keeps the default "InfraFactoryPublic".
            if (!string.IsNullOrWhiteSpace(_logType))
            {
                m_LogType = _logType;
            }
        }

		/// <summary>
		/// Crée un nouvel objet
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_implementationInterface"></param>
		/// <param name="_parameters"></param>
		/// <returns></returns>
		protected T CreateInstance<T>(Type _implementationInterface, params object[] _parameters)
		{
			Type typeT;
			T item = default(T);

			try
			{
				typeT = typeof(T);
				// The key is the requested type T, not the implementation type, so a test object
				// set for T replaces whatever implementation the caller passes.
				if (this.m_DicoUT.ContainsKey(typeT))
				{
					item = (T)this.m_DicoUT[typeT];
				}
				else if(_parameters != null && _parameters.Length > 0)
				{
					// With arguments, Activator picks the public constructor that matches their
					// runtime types; a null or empty array falls through to the parameterless
					// constructor below.
					item = (T)Activator.CreateInstance(_implementationInterface, _parameters);
				}
				else
				{
					item = (T)Activator.CreateInstance(_implementationInterface);
				}
			}
			catch (Exception e)
			{
                // The item is still default(T) at this point, which is null for reference types,
                // so callers must check the result.
                string classFullName = _implementationInterface.FullName;
                if (!classFullName.Contains("InfraLog"))
                {
                    if (e.InnerException != null)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(
                            m_LogType, 
                            e.ToString() + " - " + 
                            e.InnerException.ToString() + " - " +
                            string.Format("ClassFullName:{0}", classFullName) + " - " +
                            System.Environment.StackTrace);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(
                            m_LogType, 
                            e.ToString() + " - InnerException is null - " +
                            string.Format("ClassFullName:{0}", classFullName) + " - " +
                            System.Environment.StackTrace);
                    }
                }
			}

			return item;			
		}
		
		/// <summary>
		/// Permet de récupérer une instance synchronisé
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_implementationInterface"></param>
		/// <param name="_parameters"></param>
		/// <returns></returns>
		protected T GetInstanceStatic<T>(Type _implementationInterface, params object[] _parameters)
		{
			Type typeT;
			T item = default(T);

			try
			{
				typeT = typeof(T);

				if (this.m_DicoUT.ContainsKey(typeT))
				{
					item = (T)this.m_DicoUT[typeT];
				}
				else
				{
					// The cache is keyed by implementation type, so two different T sharing one
					// implementation get the same object. The parameters only matter on the call
					// that creates it; later calls ignore them.
					if (!this.m_DicoStatic.ContainsKey(_implementationInterface))
					{
						lock (this.m_DicoStatic)
						{
							// Double-Checked Locking. Il faut pas que la ligne du dessus soit a l'intérieur du Lock
							if (!this.m_DicoStatic.ContainsKey(_implementationInterface))
							{
								if (_parameters != null && _parameters.Length > 0)
								{
									item = (T)Activator.CreateInstance(_implementationInterface, _parameters);
								}
								else
								{
									item = (T)Activator.CreateInstance(_implementationInterface);
								}

								// If the constructor throws, nothing is added, so the next call
								// tries to create the object again.
								this.m_DicoStatic.Add(_implementationInterface, item);
							}
						}
					}

					// Every non-test path reads the object from the cache here, including the call
					// that just created it.
					item = (T)this.m_DicoStatic[_implementationInterface];
				}
			}
			catch (Exception e)
			{
                string classFullName = _implementationInterface.FullName;
                if (!classFullName.Contains("InfraLog"))
                {
                    if (e.InnerException != null)
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(
                            m_LogType, 
                            e.ToString() + " - " + 
                            e.InnerException.ToString() + " - " +
                            string.Format("ClassFullName:{0}", classFullName) + " - " + 
                            System.Environment.StackTrace);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddCritical(
                            m_LogType, 
                            e.ToString() + " - InnerException is null - " +
                            string.Format("ClassFullName:{0}", classFullName) + " - " +
                            System.Environment.StackTrace);
                    }
                }
			}
			
			return item;
		}

		/// <summary>
		/// Détruit une instance
		/// </summary>
		/// <param name="_reference"></param>
        public void Destroy(object _reference)
        {
            try
            {
                if (_reference != null)
                {
                    // Only IDisposable objects are acted on; other objects are left unchanged. No
                    // cache entry is removed, so GetInstanceStatic keeps returning an object after
                    // it has been disposed here.
                    IDisposable disposable = _reference as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

		/// <summary>
		/// Set the specified _referenceUTObject.
		/// </summary>
		/// <param name="_referenceUTObject">The _reference UT object.</param>
        public void SetUTObject<T>(T _referenceUTObject)
        {
			Type typeT = typeof(T);
			try
			{
				// The old entry is removed before adding because Dictionary.Add throws on a
				// duplicate key. Passing null only clears the entry, so creation goes back to the
				// normal path.
				if (this.m_DicoUT.ContainsKey(typeT))
				{
					this.m_DicoUT.Remove(typeT);
				}

				if (_referenceUTObject != null)
				{
					this.m_DicoUT.Add(typeT, _referenceUTObject);
				}
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
        }
	}
}
