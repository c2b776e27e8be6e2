/*
 * Defines the Log entity for an Entity Framework object context: a class deriving from
 * EntityObject whose scalar properties each keep a private backing field, and whose navigation
 * properties reach related entities through the relationship manager. A caller builds a new
 * instance with CreateLog, which fills every non-nullable property, or gets instances the context
 * materializes. Each scalar setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged so the context's change tracking sees the edit, and passes the value
 * through StructuralObject.SetValidValue. Navigation getters and setters find references and
 * collections by relationship name and role strings, and these must match the model named in the
 * attributes.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity 
{
	#region Log
	/// <summary>
	/// IsReference=true makes data contract serialization keep object identity, so a graph where a
	/// Log and its related entities point back at each other writes each object once instead of
	/// looping. The EdmEntityType attribute binds the class to the Log entity type in the named
	/// conceptual model namespace.
	/// </summary>
	[DataContract(IsReference=true)]
	[Serializable]
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Log")]
	public class Log : EntityObject
	{		
        #region Factory Method
	
		/// <summary>
		/// Create a new Log object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="logsheetID">Initial value of the LogsheetID property.</param>
		/// <param name="description">Initial value of the Description property.</param>
		/// <param name="timeCodeTod">Initial value of the TimeCodeTod property.</param>
		/// <param name="chrono">Initial value of the Chrono property.</param>
		/// <param name="interestLevel">Initial value of the InterestLevel property.</param>
		/// <param name="flagComment">Initial value of the FlagComment property.</param>
		/// <param name="status">Initial value of the Status property.</param>
		/// <param name="deactivated">Initial value of the Deactivated property.</param>
		/// <param name="primaryType">Initial value of the PrimaryType property.</param>
		/// <param name="nbProtected">Initial value of the NbProtected property.</param>
		/// <param name="version">Initial value of the Version property.</param>
		/// <param name="highlightColor">Initial value of the HighlightColor property.</param>
		/// <param name="askForThumbnail">Initial value of the AskForThumbnail property.</param>
		/// <param name="guid">Initial value of the Guid property.</param>
		public static Log CreateLog(global::System.Int32 id, global::System.Int32 logsheetID, global::System.String description, global::System.Int64 timeCodeTod, global::System.Int32 chrono, global::System.Byte interestLevel, global::System.Byte flagComment, global::System.Byte status, global::System.Boolean deactivated, global::System.Byte primaryType, global::System.Int32 nbProtected, global::System.Int32 version, global::System.Byte highlightColor, global::System.Boolean askForThumbnail, global::System.Guid guid)
		{
            // Fills only the non-nullable properties, through their public setters, so each
            // assignment raises the same change notifications as any later edit. The properties
            // not passed in stay null: TimeCodeUser, ThirdParty_ID, ProfileID, ThumbnailLastQuery,
            // ThumbnailTCRefPath, TimeCodePrimary, TapeID and the three DoNotUse time codes. For
            // example, CreateLog(0, 3, "", ...) gives a Log whose ID is 0 and LogsheetID is 3,
            // with no Logsheet entity attached to it.
            Log Log = new Log();
            Log.ID = id;
            Log.LogsheetID = logsheetID;
            // Description goes through a setter that rejects null, so a null description makes the
            // factory throw here, before the remaining properties are set. An empty string is
            // accepted.
            Log.Description = description;
            Log.TimeCodeTod = timeCodeTod;
            Log.Chrono = chrono;
            Log.InterestLevel = interestLevel;
            Log.FlagComment = flagComment;
            Log.Status = status;
            Log.Deactivated = deactivated;
            Log.PrimaryType = primaryType;
            Log.NbProtected = nbProtected;
            Log.Version = version;
            Log.HighlightColor = highlightColor;
            Log.AskForThumbnail = askForThumbnail;
            Log.Guid = guid;
            return Log;
        }
        #endregion
        #region Simple Properties
	
		/// <summary>
		/// ID is the entity key property. The context identifies a Log by this value when
		/// attaching, updating or deleting it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true,IsNullable=false)]
        [DataMember()]
		public System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Unlike every other scalar setter in this class, this one skips both
				// notifications when the same value is assigned again, so setting ID to its
				// current value does nothing.
				if (_ID != value)
				{
					// The changing and changed calls must surround the assignment in this order:
					// the first lets the tracker note the value about to be replaced, and the
					// second marks the property as modified.
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
				}
			}
		}
		private System.Int32 _ID;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Int32 LogsheetID
		{
			get
			{
				return _LogsheetID;
			}
			set
			{
				// This setter and every scalar setter after it has no equality check, so assigning
				// the current value again still raises both notifications.
				ReportPropertyChanging("LogsheetID");
				_LogsheetID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("LogsheetID");
			}
		}
		private System.Int32 _LogsheetID;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				// The false argument declares the string non-nullable, which matches
				// IsNullable=false on the attribute. Assigning null raises a constraint exception
				// and leaves the field unchanged, although the changing notification has already
				// been raised.
				_Description = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Int64 TimeCodeTod
		{
			get
			{
				return _TimeCodeTod;
			}
			set
			{
				ReportPropertyChanging("TimeCodeTod");
				_TimeCodeTod = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("TimeCodeTod");
			}
		}
		private System.Int64 _TimeCodeTod;
		
		/// <summary>
		/// Nullable time code. Null means no value, and SetValidValue lets null through for a
		/// Nullable&lt;Int64&gt;.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int64> TimeCodeUser
		{
			get
			{
				return _TimeCodeUser;
			}
			set
			{
				ReportPropertyChanging("TimeCodeUser");
				_TimeCodeUser = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("TimeCodeUser");
			}
		}
		private Nullable<global::System.Int64> _TimeCodeUser;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Int32 Chrono
		{
			get
			{
				return _Chrono;
			}
			set
			{
				ReportPropertyChanging("Chrono");
				_Chrono = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Chrono");
			}
		}
		private System.Int32 _Chrono;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Byte InterestLevel
		{
			get
			{
				return _InterestLevel;
			}
			set
			{
				ReportPropertyChanging("InterestLevel");
				_InterestLevel = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("InterestLevel");
			}
		}
		private System.Byte _InterestLevel;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Byte FlagComment
		{
			get
			{
				return _FlagComment;
			}
			set
			{
				ReportPropertyChanging("FlagComment");
				_FlagComment = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("FlagComment");
			}
		}
		private System.Byte _FlagComment;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Byte Status
		{
			get
			{
				return _Status;
			}
			set
			{
				ReportPropertyChanging("Status");
				_Status = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Status");
			}
		}
		private System.Byte _Status;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public global::System.String ThirdParty_ID
		{
			get
			{
				return _ThirdParty_ID;
			}
			set
			{
				ReportPropertyChanging("ThirdParty_ID");
				// The true argument lets ThirdParty_ID hold null, unlike Description.
				// ThumbnailTCRefPath and TapeID follow the same rule.
				_ThirdParty_ID = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ThirdParty_ID");
			}
		}
		private global::System.String _ThirdParty_ID;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int32> ProfileID
		{
			get
			{
				return _ProfileID;
			}
			set
			{
				ReportPropertyChanging("ProfileID");
				_ProfileID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProfileID");
			}
		}
		private Nullable<global::System.Int32> _ProfileID;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public global::System.Boolean Deactivated
		{
			get
			{
				return _Deactivated;
			}
			set
			{
				ReportPropertyChanging("Deactivated");
				_Deactivated = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Deactivated");
			}
		}
		private global::System.Boolean _Deactivated;
		
		/// <summary>
		/// Nullable DateTime. CreateLog does not set it, so a new Log starts with null here until a
		/// caller or the context assigns it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.DateTime> ThumbnailLastQuery
		{
			get
			{
				return _ThumbnailLastQuery;
			}
			set
			{
				ReportPropertyChanging("ThumbnailLastQuery");
				_ThumbnailLastQuery = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ThumbnailLastQuery");
			}
		}
		private Nullable<global::System.DateTime> _ThumbnailLastQuery;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public global::System.String ThumbnailTCRefPath
		{
			get
			{
				return _ThumbnailTCRefPath;
			}
			set
			{
				ReportPropertyChanging("ThumbnailTCRefPath");
				_ThumbnailTCRefPath = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ThumbnailTCRefPath");
			}
		}
		private global::System.String _ThumbnailTCRefPath;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Byte PrimaryType
		{
			get
			{
				return _PrimaryType;
			}
			set
			{
				ReportPropertyChanging("PrimaryType");
				_PrimaryType = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("PrimaryType");
			}
		}
		private System.Byte _PrimaryType;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int64> TimeCodePrimary
		{
			get
			{
				return _TimeCodePrimary;
			}
			set
			{
				ReportPropertyChanging("TimeCodePrimary");
				_TimeCodePrimary = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("TimeCodePrimary");
			}
		}
		private Nullable<global::System.Int64> _TimeCodePrimary;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Int32 NbProtected
		{
			get
			{
				return _NbProtected;
			}
			set
			{
				ReportPropertyChanging("NbProtected");
				_NbProtected = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NbProtected");
			}
		}
		private System.Int32 _NbProtected;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Int32 Version
		{
			get
			{
				return _Version;
			}
			set
			{
				ReportPropertyChanging("Version");
				_Version = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Version");
			}
		}
		private System.Int32 _Version;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public global::System.String TapeID
		{
			get
			{
				return _TapeID;
			}
			set
			{
				ReportPropertyChanging("TapeID");
				_TapeID = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("TapeID");
			}
		}
		private global::System.String _TapeID;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public System.Byte HighlightColor
		{
			get
			{
				return _HighlightColor;
			}
			set
			{
				ReportPropertyChanging("HighlightColor");
				_HighlightColor = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("HighlightColor");
			}
		}
		private System.Byte _HighlightColor;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public global::System.Boolean AskForThumbnail
		{
			get
			{
				return _AskForThumbnail;
			}
			set
			{
				ReportPropertyChanging("AskForThumbnail");
				_AskForThumbnail = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AskForThumbnail");
			}
		}
		private global::System.Boolean _AskForThumbnail;
		
		/// <summary>
		/// Three nullable Int64 properties that CreateLog never sets. No code in this class fills
		/// them from TimeCodeTod, TimeCodeUser or TimeCodePrimary, so they change only when a
		/// caller or the context sets them.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int64> DoNotUseTimeCodeTodWithoutTypeForOptimization
		{
			get
			{
				return _DoNotUseTimeCodeTodWithoutTypeForOptimization;
			}
			set
			{
				ReportPropertyChanging("DoNotUseTimeCodeTodWithoutTypeForOptimization");
				_DoNotUseTimeCodeTodWithoutTypeForOptimization = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DoNotUseTimeCodeTodWithoutTypeForOptimization");
			}
		}
		private Nullable<global::System.Int64> _DoNotUseTimeCodeTodWithoutTypeForOptimization;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int64> DoNotUseTimeCodeUserWithoutTypeForOptimization
		{
			get
			{
				return _DoNotUseTimeCodeUserWithoutTypeForOptimization;
			}
			set
			{
				ReportPropertyChanging("DoNotUseTimeCodeUserWithoutTypeForOptimization");
				_DoNotUseTimeCodeUserWithoutTypeForOptimization = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DoNotUseTimeCodeUserWithoutTypeForOptimization");
			}
		}
		private Nullable<global::System.Int64> _DoNotUseTimeCodeUserWithoutTypeForOptimization;
		
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Int64> DoNotUseTimeCodePrimaryWithoutTypeForOptimization
		{
			get
			{
				return _DoNotUseTimeCodePrimaryWithoutTypeForOptimization;
			}
			set
			{
				ReportPropertyChanging("DoNotUseTimeCodePrimaryWithoutTypeForOptimization");
				_DoNotUseTimeCodePrimaryWithoutTypeForOptimization = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DoNotUseTimeCodePrimaryWithoutTypeForOptimization");
			}
		}
		private Nullable<global::System.Int64> _DoNotUseTimeCodePrimaryWithoutTypeForOptimization;
		
		/// <summary>
		/// Required like ID, but not part of the entity key, so the context tells Logs apart by ID
		/// alone, whatever their Guid values.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
		public global::System.Guid Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				ReportPropertyChanging("Guid");
				_Guid = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Guid");
			}
		}
		private global::System.Guid _Guid;
		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// Single-valued navigation to UFLog_0. XmlIgnore and SoapIgnore keep it out of XML and
		/// SOAP serialization, while DataMember keeps it in data contract serialization. The getter
		/// returns the Value of this relationship's EntityReference, which is null when no related
		/// entity is attached. The setter assigns that Value, and null is accepted there to remove
		/// the link.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_0__LogID__7DE51B40", "UFLog_0")]
		public UFLog_0 UFLog_0
		{
			get
			{
				// The attribute above names the relationship without its namespace, while this
				// lookup uses the fully qualified name. Both must stay in step with the model, or
				// the relationship manager cannot resolve the relationship.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "UFLog_0").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "UFLog_0").Value = value;
			}
		}
        /// <summary>
        /// Exposes the EntityReference object itself, for example to call Load or to check whether
        /// it is loaded. Browsable(false) hides it from design-time property grids.
        /// </summary>
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_0> UFLog_0Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "UFLog_0");
			}
			set
			{
				// A null assignment is ignored and the existing reference is kept. A non-null one
				// is passed to InitializeRelatedReference to become this entity's reference for
				// the relationship.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "UFLog_0", value);
				}
			}
		}
	
		/// <summary>
		/// UFLog_1 follows the same pattern as UFLog_0 under its own relationship name. The
		/// navigation property and its Reference companion must use identical relationship and role
		/// strings.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_1__LogID__2CA00A29", "UFLog_1")]
		public UFLog_1 UFLog_1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "UFLog_1").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "UFLog_1").Value = value;
			}
		}
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_1> UFLog_1Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "UFLog_1");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "UFLog_1", value);
				}
			}
		}
	
		/// <summary>
		/// Same reference pattern for UFLog_2. The getter and setter here and in UFLog_2Reference
		/// repeat this relationship name, so renaming it means changing all four strings plus the
		/// attribute.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_2__LogID__6756BBA3", "UFLog_2")]
		public UFLog_2 UFLog_2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "UFLog_2").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "UFLog_2").Value = value;
			}
		}
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_2> UFLog_2Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "UFLog_2");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_2__LogID__6756BBA3", "UFLog_2", value);
				}
			}
		}
	
		/// <summary>
		/// UFLog_3 navigation. The role name used in each lookup is the one declared in the
		/// attribute, and the same pair of strings appears again in UFLog_3Reference below.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_3__LogID__06CF66FC", "UFLog_3")]
		public UFLog_3 UFLog_3
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "UFLog_3").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "UFLog_3").Value = value;
			}
		}
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_3> UFLog_3Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "UFLog_3");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_3__LogID__06CF66FC", "UFLog_3", value);
				}
			}
		}
	
		/// <summary>
		/// UFLog_4 navigation with the same pattern. A null set here clears the link, while a null
		/// set on UFLog_4Reference does nothing.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_4__LogID__21835D38", "UFLog_4")]
		public UFLog_4 UFLog_4
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "UFLog_4").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "UFLog_4").Value = value;
			}
		}
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_4> UFLog_4Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "UFLog_4");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "UFLog_4", value);
				}
			}
		}
	
		/// <summary>
		/// Navigation to the owning Logsheet through FK_Log_Logsheet. LogsheetID above is a
		/// separate scalar, and this class does not copy between LogsheetID and this reference.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Log_Logsheet", "Logsheet")]
		public Logsheet Logsheet
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Logsheet").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Logsheet").Value = value;
			}
		}
        /// <summary>
        /// Reference object for Logsheet, used to load the owning Logsheet explicitly or to check
        /// whether it is loaded.
        /// </summary>
        [DataMember]
		[Browsable(false)]
		public EntityReference<Logsheet> LogsheetReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Logsheet");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Logsheet", value);
				}
			}
		}
	
		/// <summary>
		/// Collection navigation. The getter returns the EntityCollection that the relationship
		/// manager keeps for FK_LogAccess_Log, so callers add and remove LogAccess items on that
		/// object rather than assigning a new one.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogAccess_Log", "LogAccess")]
		public EntityCollection<LogAccess> LogAccess
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "LogAccess");
			}
			set
			{
				// A null collection is ignored. A non-null one is passed to
				// InitializeRelatedCollection to become this entity's collection for the
				// relationship.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "LogAccess", value);
				}
			}
		}
	
		/// <summary>
		/// The LogAsset role is reached through a relationship named FK_LogClip_Log, so the
		/// property name and the relationship name differ. Lookups must use the relationship name
		/// exactly as written.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogClip_Log", "LogAsset")]
		public EntityCollection<LogAsset> LogAsset
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "LogAsset");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "LogAsset", value);
				}
			}
		}
	
		/// <summary>
		/// LogKeyWord collection, with the same get and null-ignoring set behaviour as LogAccess.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogKeyWord_Log", "LogKeyWord")]
		public EntityCollection<LogKeyWord> LogKeyWord
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "LogKeyWord");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "LogKeyWord", value);
				}
			}
		}
	
		/// <summary>
		/// UFLog_5 comes after the collections but works exactly like UFLog_0 through UFLog_4.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_5__LogID__58D39222", "UFLog_5")]
		public UFLog_5 UFLog_5
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "UFLog_5").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "UFLog_5").Value = value;
			}
		}
        [DataMember]
		[Browsable(false)]
		public EntityReference<UFLog_5> UFLog_5Reference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLog_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "UFLog_5");
			}
			set
			{
				// As with the other Reference setters, only a non-null value replaces the
				// reference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLog_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "UFLog_5", value);
				}
			}
		}
		#endregion
	}
	#endregion

}
