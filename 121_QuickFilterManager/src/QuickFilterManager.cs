/*
 * A single shared instance loads one quick filter's data from the database by guid and caches it,
 * and later calls ask that cached data whether it applies to a plugin grid, for its SQL-style FROM
 * clause, and for the filter's display name. LoadQuickFilter must succeed first: until then every
 * query method returns false or an empty string. Every method catches its exceptions, logs them
 * and returns its default instead of throwing.
 */
using System;
using System.Collections.Generic;

using CLog = Log.CLog;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;

namespace QuickFilterManager {
    //**********************************************************************************************
    //**********************************************************************************************
    public class QuickFilterManager : IDisposable
    {

        //--------------------------------
        // Instance Singleton
        //--------------------------------
        private static QuickFilterManager m_Instance = new QuickFilterManager();
        /// <summary>
        /// The instance is created when the type initializes, but the constructor is public, so
        /// separate instances can still be made.
        /// </summary>
        public static QuickFilterManager Instance {
            get {
                return m_Instance;
            }
        }

        /// <summary>
        /// Category value passed with every exception this class logs.
        /// </summary>
        private readonly int m_LogType = 180;
        /// <summary>
        /// m_Init and m_Guid together record which filter is cached; m_Guid only counts once m_Init
        /// is true.
        /// </summary>
        private bool m_Init = false;
        private Guid m_Guid;
        private QuickFilterData m_QuickFilterData;
        private Guid m_NotInPlaylistQuickFilterGuid;

        //--------------------------------
        // Properties
        //--------------------------------
        // Quick Filter
        public QuickFilterData QuickFilterData {
            get {
                return m_QuickFilterData;
            }
        }

        // Not In Playlist Quick Filter Guid
        public Guid NotInPlaylistQuickFilterGuid {
            get {
                return m_NotInPlaylistQuickFilterGuid;
            }
        }

        //--------------------------------
        // Locals
        //--------------------------------
        // Not In Playlist Quick Filter     aaaaaaaa-0000-0000-0000-000000000000
        string m_NotInPlaylistQFName = "aaaaaaaa-0000-0000-0000-000000000000";
        /// <summary>
        /// Nothing in this class reassigns it, so plugins are always compared against QUICK_FILTER.
        /// </summary>
        PluginGridType m_CheckedForPlugin = PluginGridType.QUICK_FILTER;

        //--------------------------------
        // Client Interface
        //--------------------------------
        //********************************
        // Construction
        public QuickFilterManager() {
            // A failure here is logged rather than thrown, so creating the singleton cannot fail,
            // though fields may then keep their defaults.
            try {
                // create not in playlist guid
                m_NotInPlaylistQuickFilterGuid = new Guid(m_NotInPlaylistQFName);

                m_Init = false;
                m_QuickFilterData = new QuickFilterData();
            }
            catch (Exception _e) {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        //********************************
        // load specified quick filter 
        public bool LoadQuickFilter(Guid _guid) {

            bool init = false;

            try {
                // The database is read only when nothing is loaded or a different guid is asked
                // for. If the load fails, m_Init and m_Guid keep their earlier values: after A
                // loads and B fails, asking for A again returns true without reading the database.
                if ((!m_Init) ||
                    (_guid != m_Guid)) {
                    init = m_QuickFilterData.LoadFromDB(_guid);
                    if (init) {
                        m_Init = true;
                        m_Guid = _guid;
                    }
                } else {
                    init = true;
                }
            }
            catch (Exception _e) {
                CLog.Log.AddException(m_LogType, _e);
            }

            return init;
        }

        //********************************
        // is quick filter valid for plugin
        public bool IsQuickFilterValidForPlugin(PluginGridType _plugin, ref bool _pluginChanged) {
            bool validForPlugin = false;
            // Reset before the try so the flag is false when nothing is loaded or an exception
            // occurs.
            _pluginChanged = false;

            try {
                if (m_Init) {
                    validForPlugin = m_QuickFilterData.ValidForPlugin(_plugin);
                    // For example, passing any grid type other than QUICK_FILTER sets
                    // _pluginChanged to true, whatever validForPlugin is.
                    if (_plugin != m_CheckedForPlugin) {
                        _pluginChanged = true;
                    }
                }
            }
            catch (Exception _e) {
                CLog.Log.AddException(m_LogType, _e);
            }

            return validForPlugin;
        }


        //********************************
        // get quick filter from clause
        public string GetQuickFilterFromClause(PluginGridType _plugin, List<int> _playlistIDs) {
            string fromClause = "";

            try {
                if (m_Init) {
                    fromClause = m_QuickFilterData.GetFromClause(_plugin, _playlistIDs);
                }
            }
            catch (Exception _e) {
                CLog.Log.AddException(m_LogType, _e);
            }

            return fromClause;
        }


        //********************************
        // get button text
        public string GetButtonText() {
            string btnText = "";
            try {
                if (m_Init) {
                    // If the loaded filter has no name, the resulting exception is logged and an
                    // empty string is returned.
                    btnText = QuickFilterData.QuickFilter.Name.Value;
                }
            }
            catch (Exception _e) {
                CLog.Log.AddException(m_LogType, _e);
            }

            return btnText;
        }

        //********************************
        public void Dispose() {
        }
    }
}
