/*
 * Wraps a filter expression held as a root ILogicToken, together with a Recursive flag, and
 * converts it to and from the data-access IDAFilterData. The display properties walk the root
 * token's direct Sons to build readable text. Clear and the default constructor replace the root
 * with a fresh token from LogicFactory, and Clone copies the token through ICloneable. From
 * rebuilds the token before filling it from the source, and To converts it back through the
 * internal IConvertible<IDAToken> interface. Most failures are logged and swallowed.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class FilterData : ILogicFilterDataInternal
    {
        /// <summary>
        /// Get the complet display string of the filter
        /// </summary>
        public string FilterDisplayString
        {
            get
            {
                string displayString = string.Empty;
                try
                {
                    // Joins each son's OriginalValue with single spaces and trims the trailing
                    // one, so sons "A", "AND", "B" give "A AND B". Only direct sons are read, and
                    // a null FilterToken is logged and yields an empty string.
                    foreach (ILogicToken myItem in FilterToken.Sons)
                    {
                        displayString += myItem.OriginalValue + " ";
                    }
                    displayString = displayString.TrimEnd(' ');
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return displayString;
            }
        }

        /// <summary>
        /// Get the complet display string with FilterString if exisitng of the filter
        /// </summary>
        public string FilterDisplayStringFilter
        {
            get
            {
                string displayString = string.Empty;
                try
                {
                    foreach (ILogicToken myItem in FilterToken.Sons)
                    {
                        // Same walk as FilterDisplayString, but uses OriginalValueFilter for each
                        // son.
                        displayString += myItem.OriginalValueFilter + " ";
                    }
                    displayString = displayString.TrimEnd(' ');
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return displayString;
            }
        }

        /// <summary>
        /// Get /Set the filter token
        /// </summary>
        public ILogicToken FilterToken
        { get; set; }

        /// <summary>
        /// Get / set recursive
        /// </summary>
        public bool Recursive
        { get; set; }

        protected string m_LogType = "LogicData";

        /// <summary>
        /// Default constructor
        /// </summary>
        public FilterData()
        {
            FilterToken = LogicFactory.Instance.CreateFilterILogicToken("FilterData");
        }

        public FilterData(ILogicToken _FilterToken)
        {
            FilterToken = _FilterToken;
        }

        /// <summary>
        /// Clear the filter token
        /// </summary>
        public void Clear()
        {
            try
            {
                FilterToken = LogicFactory.Instance.CreateFilterILogicToken("FilterData");
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public object Clone()
        {
            // Not wrapped in try/catch, so a token that is not ICloneable, or a factory failure,
            // throws to the caller. The result carries the cloned token, not the same instance.
            ILogicFilterData myFilterData = LogicFactoryInternal.Instance.CreateFilterILogicFilterDataInternal("LogicData.FilterData", (ILogicToken)((ICloneable)FilterToken).Clone());
            myFilterData.Recursive = this.Recursive;
            return myFilterData;
        }

        #region From To ILogicFilterDataInternal Members

        public void From(IDAFilterData _obj)
        {
            try
            {
                // The token is replaced before conversion. If _obj is null or the conversion
                // throws, the filter is left with a fresh token and Recursive keeps its old value.
                FilterToken = LogicFactory.Instance.CreateFilterILogicToken("FilterData");
                ((IConvertible<IDAToken>)(ILogicTokenInternal)FilterToken).From(_obj.FilterToken);
                Recursive = _obj.Recursive;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public IDAFilterData To()
        {
            ILogicTokenInternal filterToken = null;
            IDAFilterData daFilterData = null;
            try
            {
                // FilterToken must implement ILogicTokenInternal; otherwise the cast throws, the
                // error is logged and null is returned.
                filterToken = (ILogicTokenInternal)FilterToken;
                daFilterData = DataAccess.DAFactory.Instance.CreateFilterIDAFilterData("LogicData.FilterData");
                daFilterData.FilterToken = ((IConvertible<IDAToken>)filterToken).To();
                daFilterData.Recursive = this.Recursive;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return daFilterData;
        }
        #endregion
    }
}
