/*
 * FilterData is a view model for a search filter made of a root token and a recursive flag. Both
 * display strings are built from the root token's son tokens. FilterDisplayStringFilter shows
 * derived text until something writes to it, and then it shows the written text (NewValue) until a
 * new token is assigned. From turns a logic filter into a controller token, and To builds a new
 * logic filter from the current state on every call.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using InfraLibraryObjectExtend = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObjectExtend;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using CIPRemoteConstants = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class FilterData : GfxViewModelBase, ICtrlFilterDataInternal
    {
        private string m_LogType = "LogicData";
        private Boolean m_Recursive;
        private ICtrlToken m_FilterToken;

        /// <summary>
        /// The text joins each son's non-empty OriginalValue with single spaces. For example, sons
        /// "a", "" and "b" give "a b". No token or no sons gives an empty string.
        /// </summary>
        public string FilterDisplayString
        {
            get
            {
                string ret = string.Empty;
                try
                {
                    if (FilterToken != null)
                    {
                        if (FilterToken.Sons != null)
                        {
                            List<string> originalListValues = new List<string>(FilterToken.Sons.Count);
                            foreach (ICtrlToken filterItem in FilterToken.Sons)
                            {
                                if (string.IsNullOrEmpty(filterItem.OriginalValue) == false)
                                {
                                    originalListValues.Add(filterItem.OriginalValue);
                                }
                            }
                            ret = String.Join(" ", originalListValues);
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return ret;
            }
            set
            {
                // The written text goes only to NewValue. The getter above still derives its text
                // from the token, so reading this property back does not return what was written.
                this.NewValue = value;
            }
        }

        /// <summary>
        /// True means FilterDisplayStringFilter is derived from the token; a write to that property
        /// sets it to false, and assigning a token sets it back to true.
        /// </summary>
        private bool m_refreshFilterDisplayStringFilter = true;

        public string FilterDisplayStringFilter
        {
            get
            {
                string ret = string.Empty;
                try
                {
                    if (m_refreshFilterDisplayStringFilter)
                    {
                        if (FilterToken != null)
                        {
                            if (FilterToken.Sons != null)
                            {
                                // Son tokens with a null or empty OriginalValueFilter are skipped
                                // in the same way as in FilterDisplayString.
                                List<string> filterListValues = new List<string>(FilterToken.Sons.Count);
                                foreach (ICtrlToken filterItem in FilterToken.Sons)
                                {
                                    if (string.IsNullOrEmpty(filterItem.OriginalValueFilter) == false)
                                    {
                                        filterListValues.Add(filterItem.OriginalValueFilter);
                                    }
                                }
                                ret = String.Join(" ", filterListValues);
                            }
                        }
                        // When no son has filter text, the plain display text is used instead, so
                        // the property is empty only when that text is empty too.
                        if (string.IsNullOrEmpty(ret)) ret = FilterDisplayString;
                    }
                    else
                    {
                        // This branch is reached only after a write to this property and before
                        // the next token assignment; it returns the written text without reading
                        // the token.
                        ret = this.NewValue;
                    }

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return ret;
            }
            set
            {
                this.NewValue = value;
                m_refreshFilterDisplayStringFilter = false;
            }
        }

        /// <summary>
        /// This is shared storage for both display-string setters, so a write to either one
        /// replaces the other's text.
        /// </summary>
        public string NewValue { get; set; }

        public ICtrlToken FilterToken
        {
            get
            {
                return m_FilterToken;
            }
            set
            {
                // The reference is stored without an equality check, so every assignment raises
                // all three notifications, even for the same token.
                m_FilterToken = value;
                OnPropertyChanged("FilterToken");
                OnPropertyChanged("FilterDisplayString");
                // The flag is reset before the notification, so a binding that reads the property
                // during the notification already sees the new token's text.
                RaisePropertyChangedOnFilterDisplayStringFilter();
            }
        }

        private void RaisePropertyChangedOnFilterDisplayStringFilter()
        {
            try
            {
                m_refreshFilterDisplayStringFilter = true;
                OnPropertyChanged("FilterDisplayStringFilter");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Recursive
        /// </summary>
        public Boolean Recursive
        {
            get
            {
                return m_Recursive;
            }
            // No equality check is made, so every assignment raises the notification.
            set
            {
                m_Recursive = value;
                OnPropertyChanged("Recursive");
            }
        }

        public void Set(ICtrlFilterDataInternal _obj)
        {
            try
            {
                // A null source is ignored. Otherwise the other object's token reference is
                // assigned, so both filters then hold the same token.
                if (_obj != null)
                {
                    Recursive = _obj.Recursive;
                    FilterToken = _obj.FilterToken;

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void From(ILogicFilterData _obj)
        {
            ICtrlTokenInternal ctrlToken = null;

            try
            {
                // A null logic filter leaves the current state unchanged.
                if (_obj != null)
                {
                    Recursive = _obj.Recursive;
                    // A new controller token is built and filled from the logic token before it is
                    // assigned, so FilterToken subscribers see the complete token.
                    ctrlToken = CtrlFactoryInternal.Instance.CreateICtrlToken("FilterData");
                    ctrlToken.From(_obj.FilterToken);
                    FilterToken = ctrlToken;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicFilterData To()
        {
            ILogicFilterData ret = null;
            try
            {
                // A new logic filter is created on each call, so callers never share the returned
                // object with this instance.
                ret = LogicFactory.Instance.CreateFilterILogicFilterData("FilterData");
                ret.Recursive = Recursive;
                // The token is converted only when present. The cast requires the token to
                // implement ICtrlTokenInternal; if it does not, the exception is logged and the
                // filter is returned with only Recursive set.
                if (FilterToken != null)
                    ret.FilterToken = ((ICtrlTokenInternal)FilterToken).To();
                
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        public bool Equals(ICtrlFilterDataInternal other)
        {
            return false;
        }

        protected override void Dispose(bool _explicit)
        {

        }
    }
}
