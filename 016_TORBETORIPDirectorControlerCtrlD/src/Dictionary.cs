/*
 * Mirrors a logic keyword tree as a controller-side dictionary with a name, description, lock
 * owner, date and displayed name, each raising a change notification when its value changes. From
 * keeps its own clone of the logic tree and copies the scalar values out of it. To writes those
 * values back into that clone, or into a tree created on first use. SetInternal copies another
 * controller dictionary. Failures are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using logicdata = TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class Dictionary :
        DataBase<ICtrlDictionaryInternal, logicdata.ILogicKeywordTree>,
		ICtrlDictionaryPrivate,
		ICtrlDictionaryInternal,
		IEquatable<logicdata.ILogicKeywordTree>
    {			
        private const string LOG_CALLER_NAME = "Dictionary";
		#region Propriétés

		public string Name
		{
			get{ return m_Name; }
			set{
				if(m_Name != value){
					m_Name = value;
					OnPropertyChanged("Name");
				}
			}
		}
		public string Description
		{
			get{ return m_Description; }
			set{
				if(m_Description != value){
					m_Description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		public int LockedBy
		{
			get { return m_LockedBy; }
			set{
				if(m_LockedBy != value){
					m_LockedBy = value;
					OnPropertyChanged("LockedBy");
				}
			}
		}

		public System.DateTime Date
		{
			get { return m_Date; }
			set{
				if(m_Date != value){
					m_Date = value;
					OnPropertyChanged("Date");
				}
			}
		}

		/// <summary>
		/// DisplayedName is held only on this side: none of SetInternal, From or To reads or writes
		/// it.
		/// </summary>
		public string DisplayedName
		{
			get{ return m_DisplayedName; }
			set{
				if(m_DisplayedName != value){
					m_DisplayedName = value;
					OnPropertyChanged("DisplayedName");
				}
			}
		}


		#endregion
		#region subclass instances

		public logicdata.ILogicKeywordTree SourceDictionary
		{
			get ; 
			private set;
		}

		#endregion

		#region Fields

		private System.DateTime		m_Date;
		private int					m_LockedBy;
        private string              m_Description;
        private string              m_Name;
        private string m_DisplayedName;
		
		#endregion

		#region Methodes

		#region internal

		public override void SetInternal(ICtrlDictionaryInternal _obj)
		{
			try
			{
				// If _obj is not the private interface, telpriv is null, the next line throws, and
				// the exception is logged before any field is copied.
				ICtrlDictionaryPrivate telpriv = _obj as ICtrlDictionaryPrivate;

				// Recopie des éléments
				SourceDictionary		= telpriv.SourceDictionary;
                Name = _obj.Name;
                Description = _obj.Description;
                LockedBy = _obj.LockedBy;
                Date = _obj.Date;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
		}

		public override void From(logicdata.ILogicKeywordTree _sourceDictionary)
		{
			try
			{
				// A null source is ignored and leaves every field as it was.
				if (_sourceDictionary != null)
				{
					// Because this works on a clone, later To calls write into this copy, never
					// into the tree passed here.
					SourceDictionary			= (logicdata.ILogicKeywordTree)_sourceDictionary.Clone();

					// Recopie des éléments
					Name = SourceDictionary.Name.Value;
					Description = SourceDictionary.Description.Value;
					LockedBy = SourceDictionary.LockedBy.Value;

					Date = SourceDictionary.Date.Value;

				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
		}

		/// <summary>
		/// Recuperation d'un objet logique
		/// </summary>
		/// <returns>Object logique</returns>
		public override logicdata.ILogicKeywordTree To()
		{
			
			try
			{
				// Reuses the tree cloned by From or taken by SetInternal; a fresh tree is created
				// only when neither has run.
				if (SourceDictionary == null)
				{
					// creation
					SourceDictionary			= Logic.LogicFactory.Instance.CreateILogicDictionary("CtrlDictionary.To");
				}

				// Recuperation des élements
				SourceDictionary.Name.Value = Name;
				SourceDictionary.Description.Value = Description;
				SourceDictionary.LockedBy.Value = LockedBy;

				SourceDictionary.Date.Value = Date;

			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
			return SourceDictionary;
		}

        /// <summary>
        /// Determines whether 2 dictionaries are the same
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
		public bool Equals(logicdata.ILogicKeywordTree other)
		{
			return SourceDictionary != null && SourceDictionary.Equals(other);
		}
		/// <summary>
		/// Methode permettant de savoir si l'identifiant donné est celui de l'élément courant
		/// </summary>
		/// <param name="_Id"></param>
		/// <returns></returns>
		public bool Equals(int _Id)
		{
			// Matches on the logic tree's ID, so a dictionary with no source tree matches no ID,
			// including zero.
			return SourceDictionary != null && SourceDictionary.ID == _Id;
		}
		#endregion

		#endregion
	}
}
