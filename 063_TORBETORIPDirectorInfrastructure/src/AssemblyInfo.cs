namespace TORBETOR.IPDirector.Infrastructure
{
	using System;
    using System.Diagnostics;
	using System.Text;
	using System.Threading;
	using System.Linq.Expressions;
	using System.Reflection;

    /// <summary>
    /// Decrit la façon d'instancier la Class et le Interface
    /// </summary>
    public sealed class AssemblyInfo
    {
		#region Private Field
		/// <summary>
		/// Framework List
		/// </summary>
		private FrameworkList m_Framework;

		/// <summary>
		/// Lock object
		/// </summary>
		private object m_LockObject = new Object();

		/// <summary>
		/// Nom du namespace
		/// </summary>
		private string m_NamespaceName = String.Empty;		
		
		/// <summary>
		/// Nom de l'assembly de la classe
		/// </summary>
		private string m_ClassAssemblyName = String.Empty;
		
		/// <summary>
		/// Nom de la classe
		/// </summary>
		private string m_ClassName = String.Empty;		
		
		/// <summary>
		/// Nom de l'assembly de l'interface
		/// </summary>
		private string m_InterfaceAssemblyName = String.Empty;
		
		/// <summary>
		/// Nom de l'interface
		/// </summary>
		private string m_InterfaceName = String.Empty;

		/// <summary>
		/// Type de la classe
		/// </summary>
		private volatile Type m_ClassType;

		/// <summary>
		/// Indique que la classe est générique
		/// </summary>
		private bool m_IsGeneric;

		/// <summary>
		/// Objet utilisé pour les tests
		/// </summary>
		private volatile object m_UTObject;

		/// <summary>
		/// Objet statique
		/// </summary>
		private volatile object m_StaticObject;

		#endregion

		#region Public Proprety

		/// <summary>
		/// Nom de la classe
		/// </summary>
		public string ClassFullName
		{
			get
			{
				if (m_IsGeneric)
				{
					return this.m_ClassName;
				}

				return AssemblyInfo.GenerateClassPath(m_Framework, m_NamespaceName, m_ClassAssemblyName, m_ClassName);
			}
		}

		/// <summary>
		/// Nom de l'interface
		/// </summary>
		public string InterfaceFullName
		{
			get
			{
				if (m_IsGeneric)
				{
					return this.m_InterfaceName;
				}

				return AssemblyInfo.GenerateClassPath(m_Framework, m_NamespaceName, m_InterfaceAssemblyName, m_InterfaceName);
			}
		}

		#endregion

		#region Public Member

		/// <summary>
		/// Constructeur Principale
		/// </summary>
		/// <param name="_framework"></param>
		/// <param name="_namespaceName"></param>
		/// <param name="_interfaceAssemblyName"></param>
		/// <param name="_interfaceName"></param>
		/// <param name="_classAssemblyName"></param>
		/// <param name="_className"></param>
		/// <param name="_IsGeneric"></param>
		public AssemblyInfo(FrameworkList _framework, string _namespaceName, string _interfaceAssemblyName, string _interfaceName, string _classAssemblyName, string _className, bool _IsGeneric = false)
		{
			this.m_NamespaceName = _namespaceName;
			this.m_ClassAssemblyName = _classAssemblyName;
			this.m_ClassName = _className;

			this.m_InterfaceAssemblyName = _interfaceAssemblyName;
			this.m_InterfaceName = _interfaceName;
			this.m_Framework = _framework;
			this.m_IsGeneric = _IsGeneric;
		}

		/// <summary>
		/// Génère le chemin d'accès à une classe
		/// </summary>
		/// <param name="_framework"></param>
		/// <param name="_namespaceName"></param>
		/// <param name="_assemblyName"></param>
		/// <param name="_name"></param>
		/// <returns></returns>
		internal static string GenerateClassPath(FrameworkList _framework, string _namespaceName, string _assemblyName, string _name)
		{
			return "TORBETOR.IPDirector." + _framework + "." + _namespaceName + "." + _name + "," + _assemblyName;
		}

		/// <summary>
		/// Génère le chemin d'accès à une classe générique
		/// </summary>
		/// <param name="_framework"></param>
		/// <param name="_typeofT"></param>
		/// <param name="_typeofU"></param>
		/// <returns></returns>
		internal static string GenerateGenericInterfacePath(FrameworkList _framework, Type _typeofT, Type _typeofU)
		{
			string format = string.Empty;
			try
			{
				AssemblyInfo Tinfo = null;
				AssemblyInfo Uinfo = null;

				Tinfo = TypeManagement.Instance.GetTypeNonStatic(_typeofT);
				Uinfo = TypeManagement.Instance.GetTypeNonStatic(_typeofU);

				format = "TORBETOR.IPDirector." + _framework + "." + Tinfo.m_ClassAssemblyName + "." + Tinfo.m_InterfaceName +
					   "`1[[TORBETOR.IPDirector." + _framework + "." + Uinfo.m_ClassAssemblyName + "." + Uinfo.m_InterfaceName + "," + Uinfo.m_InterfaceAssemblyName + "]]" +
					   "," + Tinfo.m_InterfaceAssemblyName;

			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

			return format;
		}

		/// <summary>
		/// Génère le chemin d'accès à une classe générique
		/// </summary>
		/// <param name="_framework"></param>
		/// <param name="_typeofT"></param>
		/// <param name="_typeofU"></param>
		/// <returns></returns>
		internal static string GenerateGenericClassPath(FrameworkList _framework, Type _typeofT, Type _typeofU)
		{
			string format = string.Empty;
			AssemblyInfo Tinfo = null;
			AssemblyInfo Uinfo = null;

			Tinfo = TypeManagement.Instance.GetTypeNonStatic(_typeofT);
			Uinfo = TypeManagement.Instance.GetTypeNonStatic(_typeofU);

			format = "TORBETOR.IPDirector." + _framework + "." + Tinfo.m_NamespaceName + "." + Tinfo.m_ClassName + "`2" +
				   "[[TORBETOR.IPDirector." + _framework + "." + Uinfo.m_NamespaceName + "." + Uinfo.m_InterfaceName + ", " + Uinfo.m_InterfaceAssemblyName + "]," +
				   "[TORBETOR.IPDirector." + _framework + "." + Uinfo.m_NamespaceName + "." + Uinfo.m_ClassName + ", " + Uinfo.m_ClassAssemblyName + "]]" +
				   "," + Tinfo.m_ClassAssemblyName;
			return format;
		}

		/// <summary>
		/// Génère le chemin d'accès à une classe générique
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_framework"></param>
		/// <param name="_typeOfUs"></param>
		/// <returns></returns>
		internal static string GenerateGenericInterfacePath<T>(FrameworkList _framework, params Type[] _typeOfUs)
		{
			string format = string.Empty;
			try
			{
				AssemblyInfo Tinfo = TypeManagement.Instance.GetTypeNonStatic(typeof(T));
				format = "TORBETOR.IPDirector." + _framework + "." + Tinfo.m_ClassAssemblyName + "." + Tinfo.m_InterfaceName + "`" + _typeOfUs.Length + "[";
				StringBuilder uTypes = new StringBuilder();
				string tempType;
				AssemblyInfo tempUInfo;

				foreach(Type tempUType in _typeOfUs)
				{
					tempType = tempUType.FullName;
					if (tempType.StartsWith("TORBETOR.IPDirector."))
					{
						tempUInfo = TypeManagement.Instance.GetTypeNonStatic(tempUType);
						uTypes.Append("[TORBETOR.IPDirector." + tempUInfo.m_Framework + "." + tempUInfo.m_ClassAssemblyName + "." + tempUInfo.m_InterfaceName + "," + tempUInfo.m_InterfaceAssemblyName + "]");
					}
					else
					{
						uTypes.Append(tempType);
					}

					uTypes.Append(",");
				}

				uTypes.Length -= 1; //Supprime la dernière virgule

				format = "TORBETOR.IPDirector." + _framework + "." + Tinfo.m_ClassAssemblyName + "." + Tinfo.m_InterfaceName + "`" + _typeOfUs.Length + "[" + uTypes.ToString() + "]," + Tinfo.m_InterfaceAssemblyName;

			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

			return format;
		}

		/// <summary>
		/// Génère le chemin d'accès à une classe générique
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_framework"></param>
		/// <param name="_typeOfUs"></param>
		/// <returns></returns>
		internal static string GenerateGenericClassPath<T>(FrameworkList _framework, params Type[] _typeOfUs)
		{
			string format = string.Empty;
			try
			{
				AssemblyInfo Tinfo = TypeManagement.Instance.GetTypeNonStatic(typeof(T));
				StringBuilder uTypes = new StringBuilder();
				string tempType;
				AssemblyInfo tempUInfo;

				foreach (Type tempUType in _typeOfUs)
				{
					tempType = tempUType.FullName;
					if (tempType.StartsWith("TORBETOR.IPDirector."))
					{
						tempUInfo = TypeManagement.Instance.GetTypeNonStatic(tempUType);
						uTypes.Append("[TORBETOR.IPDirector." + tempUInfo.m_Framework + "." + tempUInfo.m_NamespaceName + "." + tempUInfo.m_InterfaceName + "," + tempUInfo.m_InterfaceAssemblyName + "]");
					}
					else
					{
						uTypes.Append("[" + tempUType.AssemblyQualifiedName + "]");
					}

					uTypes.Append(",");
				}

				uTypes.Length -= 1; //Supprime la dernière virgule

				format = "TORBETOR.IPDirector." + _framework + "." + Tinfo.m_NamespaceName + "." + Tinfo.m_ClassName + "`" + _typeOfUs.Length + "[" + uTypes.ToString() + "]," + Tinfo.m_ClassAssemblyName;

			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

			return format;
		}

		#region Unit test

		/// <summary>
		/// Accepte un objet qui sera utilisé par le UnitTesting
		/// </summary>
		/// <param name="_value"></param>
		[Conditional("DEBUG")]
        public void SetUnitTestObject(object _value)
        {
			try
			{
				lock(m_LockObject)
				{
					this.m_UTObject = _value;
				}
			}
			catch(Exception e)
			{
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

		#endregion

		#region Singleton Object

		/// <summary>
		/// Retourner l'objet statique
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public T GetStaticObject<T>() where T : class
		{
			T Item = default(T);

			try
			{
				if (this.m_StaticObject == null)
				{
					lock (this.m_LockObject)
					{
						if (this.m_StaticObject == null)
						{
							this.m_StaticObject = this.GetNewObject<T>("StaticObject", false);
						}
					}
				}

				Item = (T)this.m_StaticObject;
			}
			catch (Exception e)
			{
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}

			return Item;
		}

		/// <summary>
		/// Accepte un objet statique
		/// </summary>
		/// <param name="_value"></param>
		public void SetStaticObject(object _value)
		{
			try
			{
				lock (this.m_LockObject)
				{
					if (m_StaticObject is IDisposable)
					{
						((IDisposable)this.m_StaticObject).Dispose();
					}

					this.m_StaticObject = _value;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
			}
		}

		#endregion

		/// <summary>
		/// Génère une nouvelle instance de l'objet
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="_creator"></param>
		/// <param name="_OneParamIsNull">Un parametre unique peut avoir pour effet de toujours choisir un constructeur sans parametre.</param>
		/// <param name="_params"></param>
		/// <returns></returns>
		public T GetNewObject<T>(string _creator, bool _OneParamIsNull, params Object[] _params) where T : class
		{
			T Item = default (T);

			try
			{
				if (this.m_ClassType == null)
				{
					lock (m_LockObject)
					{
						if (this.m_ClassType == null)
						{
							this.m_ClassType = Type.GetType(this.ClassFullName, false) ?? TypeManagement.Instance.FindImplementation(typeof(T)) ?? Type.GetType(this.ClassFullName, true);
						}
					}
				}

				if (_params == null || _params.Length == 0)
				{
					if (this.creatorWithoutParameter == null)
					{
						lock (m_LockObject)
						{
							if (this.creatorWithoutParameter == null)
							{
								var newExpression = Expression.Lambda<Func<T>>(Expression.New(this.m_ClassType));
								this.creatorWithoutParameter = newExpression.Compile();
							}
						}
					}

					Item = ((Func<T>)this.creatorWithoutParameter)();
				}
				else
				{
					// a class joined from another assembly takes the interface's internal types in an internal constructor
					Item = (T)Activator.CreateInstance(this.m_ClassType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, _params, null);
				}
			}
			catch (Exception e)
			{
				if (!this.ClassFullName.Contains("InfraLog"))
				{
					if (e.InnerException != null)
					{
						InfraStaticPublic.Instance.Log.AddCritical(
							s_LogType, 
							e.ToString() + " - " + 
							e.InnerException.ToString() + " - " +
							string.Format("ClassFullName:{0}", this.ClassFullName) + " - " + 
							System.Environment.StackTrace);
					}
					else
					{
						InfraStaticPublic.Instance.Log.AddCritical(
							s_LogType, 
							e.ToString() + " - InnerException is null - " + 
							string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
							System.Environment.StackTrace);
					}
				}

				if (e is TypeLoadException)
				{
					InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "Could not load type : " +
						string.Format("ClassFullName:{0}", this.ClassFullName));
				}
				else if (e is AmbiguousMatchException)
				{
					try
					{
						if (_OneParamIsNull)
						{
							ConstructorInfo[] constructors = this.m_ClassType.GetConstructors();
							if (constructors.Length == 1)
							{
								Item = (T)Activator.CreateInstance(this.m_ClassType, _params);
								return Item;
							}

							int counter = 0;
							for (int i = 0; i < constructors.Length; i++)
							{
								if (constructors[i].GetParameters().Length == _params.Length)
								{
									counter++;

									if (counter > 1)
										break;
								}
							}
							if (counter == 1)
							{
								Item = (T)Activator.CreateInstance(this.m_ClassType, _params);
								return Item;
							}

							bool founded = false;
							StackTrace st = new StackTrace();
							StackFrame sf = st.GetFrame(2);
							ParameterInfo[] p = sf.GetMethod().GetParameters();
							Type[] pType = new Type[p.Length - 1];
							for (int i = 1; i < p.Length; i++)
							{
								pType[i - 1] = p[i].ParameterType;
							}

							for (int i = 0; i < constructors.Length; i++)
							{
								ParameterInfo[] paramC = constructors[i].GetParameters();

								if (paramC.Length == pType.Length)
								{
									bool same = true;
									for (int j = 0; j < paramC.Length; j++)
									{
										Type ty = paramC[j].ParameterType.GetInterface(pType[j].Name);

										if (paramC[j].ParameterType.FullName != pType[j].FullName)
										{
											if (ty == null || ty.Name != pType[j].Name)
											{
												same = false;
												break;
											}
										}
									}
									if (same)
									{
										founded = true;
										Item = (T)constructors[i].Invoke(_params);
										break;
									}
								}
							}
							if (!founded)
							{
								InfraStaticPublic.Instance.Log.AddCritical(s_LogType, "No Valid Constructor Found - " +
									string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
									System.Environment.StackTrace);
							}
						}
					}
					catch (Exception err)
					{
						if (!this.ClassFullName.Contains("InfraLog"))
						{
							if (err.InnerException != null)
							{
								InfraStaticPublic.Instance.Log.AddCritical(
									s_LogType,
									err.ToString() + " - " +
									err.InnerException.ToString() + " - " +
									string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
									System.Environment.StackTrace);
							}
							else
							{
								InfraStaticPublic.Instance.Log.AddCritical(
									s_LogType, 
									err.ToString() + " - InnerException is null - " +
									string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
									System.Environment.StackTrace);
							}
						}
					}
				}
				else
				{
					try
					{
						Item = (T)Activator.CreateInstance(this.m_ClassType, _params);
					}
					catch (Exception err)
					{
						if (!this.ClassFullName.Contains("InfraLog"))
						{
							if (err.InnerException != null)
							{
								InfraStaticPublic.Instance.Log.AddCritical(
									s_LogType, 
									err.ToString() + " - " +
									err.InnerException.ToString() + " - " +
									string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
									System.Environment.StackTrace);
							}
							else
							{
								InfraStaticPublic.Instance.Log.AddCritical(
									s_LogType, 
									err.ToString() + " - InnerException is null - " +
									string.Format("ClassFullName:{0}", this.ClassFullName) + " - " +
									System.Environment.StackTrace);
							}
						}
					}
				}
			}

			return Item;
		}

		#endregion

		#region Private Static Member

		/// <summary>
		/// Log Type
		/// </summary>
		private static string s_LogType = "InfraFactoryPublic";

        #endregion

        #region Private Cache

        /// <summary>
        /// Objet qui sert à créer sans utiliser de réflexion
        /// </summary>
		private volatile object creatorWithoutParameter;

        #endregion
    }
}
