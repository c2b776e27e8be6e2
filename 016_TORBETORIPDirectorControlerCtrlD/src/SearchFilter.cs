/*
 * Wraps an ILogicSearchFilter reference and exposes its name, quick text and timecode searches,
 * recursion flag and type as read-only values. The reference is set by the constructor, From and
 * SetInternal, cleared by an explicit Dispose, and handed back unchanged by To, so this object
 * copies no filter data. While no filter is held, each property returns a neutral default instead
 * of reading through null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	class SearchFilter : DataBase<ICtrlSearchFilterInternal, ILogicSearchFilter>, ICtrlSearchFilterInternal
	{
        /// <summary>
        /// Null until a filter is supplied; every getter below checks it.
        /// </summary>
        private ILogicSearchFilter m_LogicSearchFilter = null;

        /// <summary>
        /// Renvoi l'interface logic de notre filtre.
        /// </summary>
        public ILogicSearchFilter LogicSearchFilter { get { return m_LogicSearchFilter; } }

        /// <summary>
        /// Indique si on fait la recherche dans les sous-dossiers.
        /// </summary>
        public bool KeywordRecursive
        {
            get { return m_LogicSearchFilter == null ? false : m_LogicSearchFilter.KeywordRecursive; }
        }

        /// <summary>
        /// Le nom du filtre.
        /// </summary>
        public string Name
        {
            get { return m_LogicSearchFilter == null ? string.Empty : m_LogicSearchFilter.Name; }
        }

        /// <summary>
        /// Une recherche rapide sur les TC.
        /// </summary>
        public TimeCode QuickTCSearch
        {
            get { return m_LogicSearchFilter == null ? TimeCode.Empty : m_LogicSearchFilter.QuickTCSearch; }
        }

        /// <summary>
        /// Une recherche rapide sur du texte.
        /// </summary>
        public string QuickTextSearch
        {
            get { return m_LogicSearchFilter == null ? string.Empty : m_LogicSearchFilter.QuickTextSearch; }
        }

        /// <summary>
        /// Renvoi le type de filtre.
        /// </summary>
        public CtrlFilter.CtrlFilterType Type
        {
            // The logic-layer filter type is mapped to the control enum through the shared
            // FilterEnumConversion; with no filter held the result is NotDefined.
            get { return m_LogicSearchFilter == null ? CtrlFilter.CtrlFilterType.NotDefined : CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlFilterType(m_LogicSearchFilter.Type); }
        }

        public SearchFilter()
        {
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="_logicSearchFilter">L'interface logic</param>
        public SearchFilter(ILogicSearchFilter _logicSearchFilter)
        {
            try
            {
                m_LogicSearchFilter = _logicSearchFilter;
            }
            catch (System.Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _ex);
            }
        }
        
        protected override void Dispose(bool _explicit)
        {
            try
            {
                // Only an explicit dispose drops the reference; a call with _explicit false leaves
                // it in place.
                if (_explicit)
                    m_LogicSearchFilter = null;
            }
            catch (System.Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _ex);
            }
        }

		public override void SetInternal(ICtrlSearchFilterInternal _obj)
		{
            try
            {
                // Shares the other object's logic reference, so both wrappers read the same
                // filter.
                m_LogicSearchFilter = _obj.LogicSearchFilter;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
		}

		public override void From(ILogicSearchFilter _obj)
		{
            try
            {
                // Stores the given reference as is; passing null returns the object to its
                // default-valued state.
                m_LogicSearchFilter = _obj;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
		}

		public override ILogicSearchFilter To()
		{
			// Returns the wrapped reference itself, or null when none is held.
			return m_LogicSearchFilter;
		}
		
		#region Héritage d'interfaces
		public bool Equals(ILogicSearchFilter other)
		{
			bool result = false;
			
			try
			{	
				if(m_LogicSearchFilter != null)
				{
					// Filters match when both ID and Name are equal; a null other throws here and
					// the catch leaves the result false, as does a null wrapped filter.
					result = ( m_LogicSearchFilter.ID == other.ID ) && ( m_LogicSearchFilter.Name == other.Name );
				}
			}
			catch (Exception _ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this,_ex);
			}
			return result;
		}
		#endregion Héritage d'interfaces
	
		public override string ToString()
		{
			// Returns the filter's name, or an empty string when no filter is held.
			return Name;
		}
	}
}
