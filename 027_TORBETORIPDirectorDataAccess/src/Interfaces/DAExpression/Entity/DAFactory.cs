/*
 * Defines three Entity Framework entity types, LayoutForm, LayoutFormTag and Locator, which take
 * part in ObjectContext change tracking through their EntityObject base. Each scalar setter runs a
 * fixed sequence: a partial OnXChanging hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue into a private field, ReportPropertyChanged, then the partial
 * OnXChanged hook. Key setters skip the sequence when the value is unchanged; all other setters
 * run it on every assignment. LayoutForm and LayoutFormTag reach each other through one named
 * relationship read via the RelationshipManager, and LayoutForm also refers to a Layout entity.
 * Static Create methods build detached instances with the non-nullable values filled in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "LayoutForm")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class LayoutForm : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LayoutForm object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="layOutID">Initial value of the LayOutID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="locX">Initial value of the LocX property.</param>
        /// <param name="locY">Initial value of the LocY property.</param>
        /// <param name="sizeH">Initial value of the SizeH property.</param>
        /// <param name="sizeW">Initial value of the SizeW property.</param>
        public static LayoutForm CreateLayoutForm(int id, int layOutID, int type, int locX, int locY, int sizeH, int sizeW)
        {
            // The new object is not attached to any context, so the assignments below only fill
            // fields and raise notifications. Only the non-nullable columns are set here;
            // WindowState, HasTittleBar, DataGridGuid, IsMaximized and the four Normal* properties
            // stay null until assigned.
            LayoutForm layoutForm = new LayoutForm();
            // Goes through the guarded key setter. A fresh instance has _ID equal to 0, so
            // CreateLayoutForm(0, ...) skips the hooks and notifications for ID entirely, while
            // CreateLayoutForm(12, ...) runs the full sequence.
            layoutForm.ID = id;
            // The remaining assignments use unguarded setters, so each raises its notifications
            // even when the argument is 0, the field's default.
            layoutForm.LayOutID = layOutID;
            layoutForm.Type = type;
            layoutForm.LocX = locX;
            layoutForm.LocY = locY;
            layoutForm.SizeH = sizeH;
            layoutForm.SizeW = sizeW;
            return layoutForm;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                // Returns the field directly; no relationship or context lookup is involved.
                return _ID;
            }
            set
            {
                // Equality guard for the key. Assigning 5 when _ID is already 5 does nothing at
                // all. Assigning a different value reports a change to a key property, which
                // Entity Framework refuses once the object is attached, so key changes belong
                // before attaching or adding.
                if (_ID != value)
                {
                    // The Changing hook runs before ReportPropertyChanging, so an implementation
                    // of it still sees the old _ID alongside the incoming value and can act before
                    // tracking records anything.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // For an int, SetValidValue hands back the value it receives; the call keeps
                    // every setter in the same shape.
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    // Runs last, after the tracker has been told the value changed, so a hook here
                    // reads the new _ID.
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for ID; the getter reads it and only the guarded setter writes it.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Partial method declarations: if no part of the partial class supplies a body, C# removes
        /// the calls to them, and the setter reduces to the notifications and the field write.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LayOutID
        {
            get
            {
                return _LayOutID;
            }
            set
            {
                // No equality guard here: assigning the value LayOutID already holds, say 3 over
                // 3, still calls both hooks and both Report methods.
                OnLayOutIDChanging(value);
                ReportPropertyChanging("LayOutID");
                // Stores a plain int; this property and the Layout navigation property further
                // down are read and written on separate paths in this class.
                _LayOutID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LayOutID");
                OnLayOutIDChanged();
            }
        }
        private int _LayOutID;
        partial void OnLayOutIDChanging(int value);
        partial void OnLayOutIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Same unguarded sequence as LayOutID. This Type is not part of LayoutForm's key,
                // unlike the Type property of LayoutFormTag.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private int _Type;
        partial void OnTypeChanging(int value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocX
        {
            get
            {
                return _LocX;
            }
            set
            {
                // LocX accepts any int, including negatives; SetValidValue performs no range check
                // on int values.
                OnLocXChanging(value);
                ReportPropertyChanging("LocX");
                _LocX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocX");
                OnLocXChanged();
            }
        }
        private int _LocX;
        partial void OnLocXChanging(int value);
        partial void OnLocXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocY
        {
            get
            {
                return _LocY;
            }
            set
            {
                // LocY follows the LocX pattern: unguarded, no range check, notifications on each
                // assignment.
                OnLocYChanging(value);
                ReportPropertyChanging("LocY");
                _LocY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocY");
                OnLocYChanged();
            }
        }
        private int _LocY;
        partial void OnLocYChanging(int value);
        partial void OnLocYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SizeH
        {
            get
            {
                return _SizeH;
            }
            set
            {
                // SizeH takes any int; a zero or negative value passes through unchanged.
                OnSizeHChanging(value);
                ReportPropertyChanging("SizeH");
                _SizeH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SizeH");
                OnSizeHChanged();
            }
        }
        private int _SizeH;
        partial void OnSizeHChanging(int value);
        partial void OnSizeHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SizeW
        {
            get
            {
                return _SizeW;
            }
            set
            {
                // SizeW follows the SizeH pattern, with the same absence of range checks.
                OnSizeWChanging(value);
                ReportPropertyChanging("SizeW");
                _SizeW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SizeW");
                OnSizeWChanged();
            }
        }
        private int _SizeW;
        partial void OnSizeWChanging(int value);
        partial void OnSizeWChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> WindowState
        {
            get
            {
                return _WindowState;
            }
            set
            {
                // WindowState is nullable, so assigning null is accepted and stored; the factory
                // never sets it, leaving it null on new objects.
                OnWindowStateChanging(value);
                ReportPropertyChanging("WindowState");
                // For Nullable<int>, SetValidValue passes null and non-null values through as
                // given.
                _WindowState = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WindowState");
                OnWindowStateChanged();
            }
        }
        private Nullable<int> _WindowState;
        partial void OnWindowStateChanging(Nullable<int> value);
        partial void OnWindowStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> HasTittleBar
        {
            get
            {
                return _HasTittleBar;
            }
            set
            {
                // HasTittleBar has three states here: null, true and false. Code reading it must
                // handle null, which is its value on any object built by CreateLayoutForm.
                OnHasTittleBarChanging(value);
                ReportPropertyChanging("HasTittleBar");
                _HasTittleBar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasTittleBar");
                OnHasTittleBarChanged();
            }
        }
        private Nullable<bool> _HasTittleBar;
        partial void OnHasTittleBarChanging(Nullable<bool> value);
        partial void OnHasTittleBarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DataGridGuid
        {
            get
            {
                return _DataGridGuid;
            }
            set
            {
                OnDataGridGuidChanging(value);
                ReportPropertyChanging("DataGridGuid");
                // Nullable Guid: both null and Guid.Empty are accepted and stored without change.
                _DataGridGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DataGridGuid");
                OnDataGridGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _DataGridGuid;
        partial void OnDataGridGuidChanging(Nullable<global::System.Guid> value);
        partial void OnDataGridGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsMaximized
        {
            get
            {
                return _IsMaximized;
            }
            set
            {
                // IsMaximized is a nullable bool stored as given, and it stays null unless
                // assigned.
                OnIsMaximizedChanging(value);
                ReportPropertyChanging("IsMaximized");
                _IsMaximized = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMaximized");
                OnIsMaximizedChanged();
            }
        }
        private Nullable<bool> _IsMaximized;
        partial void OnIsMaximizedChanging(Nullable<bool> value);
        partial void OnIsMaximizedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NormalSizeH
        {
            get
            {
                return _NormalSizeH;
            }
            set
            {
                // NormalSizeH is nullable, unlike SizeH, so a value may be absent even when SizeH
                // has been set.
                OnNormalSizeHChanging(value);
                ReportPropertyChanging("NormalSizeH");
                _NormalSizeH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormalSizeH");
                OnNormalSizeHChanged();
            }
        }
        private Nullable<int> _NormalSizeH;
        partial void OnNormalSizeHChanging(Nullable<int> value);
        partial void OnNormalSizeHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NormalSizeW
        {
            get
            {
                return _NormalSizeW;
            }
            set
            {
                // NormalSizeW follows NormalSizeH: nullable, unguarded, no range check.
                OnNormalSizeWChanging(value);
                ReportPropertyChanging("NormalSizeW");
                _NormalSizeW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormalSizeW");
                OnNormalSizeWChanged();
            }
        }
        private Nullable<int> _NormalSizeW;
        partial void OnNormalSizeWChanging(Nullable<int> value);
        partial void OnNormalSizeWChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NormalLocX
        {
            get
            {
                return _NormalLocX;
            }
            set
            {
                // NormalLocX is the nullable counterpart kept apart from LocX; the setters do not
                // copy between the two.
                OnNormalLocXChanging(value);
                ReportPropertyChanging("NormalLocX");
                _NormalLocX = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormalLocX");
                OnNormalLocXChanged();
            }
        }
        private Nullable<int> _NormalLocX;
        partial void OnNormalLocXChanging(Nullable<int> value);
        partial void OnNormalLocXChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NormalLocY
        {
            get
            {
                return _NormalLocY;
            }
            set
            {
                // NormalLocY follows NormalLocX with the same nullable handling.
                OnNormalLocYChanging(value);
                ReportPropertyChanging("NormalLocY");
                _NormalLocY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormalLocY");
                OnNormalLocYChanged();
            }
        }
        private Nullable<int> _NormalLocY;
        partial void OnNormalLocYChanging(Nullable<int> value);
        partial void OnNormalLocYChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutForm_LayOut", "Layout")]
        public Layout Layout
        {
            get
            {
                // Looks up the reference by the full relationship name and the target role
                // "Layout". Value is whatever the reference holds now, which can be null when no
                // Layout is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "Layout").Value;
            }
            // Setting the Value goes through the same reference object the getter reads, so
            // assigning null clears the link and assigning a Layout replaces it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "Layout").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Layout> LayoutReference
        {
            get
            {
                // Exposes the EntityReference itself, on which loading and attaching are done; the
                // relationship and role strings must match those used by the Layout property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "Layout");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object is never replaced
                // with null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Layout>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "Layout", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutFormTag_LayOutFormLoc", "LayoutFormTag")]
        public EntityCollection<LayoutFormTag> LayoutFormTag
        {
            get
            {
                // Returns the collection for role "LayoutFormTag" of the
                // FK_LayOutFormTag_LayOutFormLoc relationship; LayoutFormTag.LayoutForm reads the
                // same relationship from the other end, so changes on one side show on the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LayoutFormTag>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutFormTag");
            }
            set
            {
                // Null is ignored here too; a non-null collection is handed to
                // InitializeRelatedCollection under the same relationship and role names the
                // getter uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LayoutFormTag>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutFormTag", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "LayoutFormTag")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class LayoutFormTag : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LayoutFormTag object.
        /// </summary>
        /// <param name="formID">Initial value of the FormID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="object">Initial value of the Object property.</param>
        public static LayoutFormTag CreateLayoutFormTag(int formID, int type, string @object)
        {
            // Like CreateLayoutForm, this returns a detached object; FormID and Type form the
            // composite key, and Object is required.
            LayoutFormTag layoutFormTag = new LayoutFormTag();
            // The guarded key setters run with _FormID and _Type at 0, so passing 0 for either
            // skips its notifications.
            layoutFormTag.FormID = formID;
            layoutFormTag.Type = type;
            // Passing null for @object makes the Object setter throw, since that setter forbids
            // null.
            layoutFormTag.Object = @object;
            return layoutFormTag;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int FormID
        {
            get
            {
                return _FormID;
            }
            set
            {
                // FormID is one of two key properties; the guard means only a real change is
                // reported, and changing it on an attached entity is refused like any key change.
                if (_FormID != value)
                {
                    OnFormIDChanging(value);
                    ReportPropertyChanging("FormID");
                    _FormID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FormID");
                    OnFormIDChanged();
                }
            }
        }
        private int _FormID;
        partial void OnFormIDChanging(int value);
        partial void OnFormIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // LayoutFormTag's Type is also a key property, so it is guarded like FormID;
                // together the pair identifies a tag, for example FormID 4 with Type 1 and FormID
                // 4 with Type 2 are distinct entities.
                if (_Type != value)
                {
                    OnTypeChanging(value);
                    ReportPropertyChanging("Type");
                    _Type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Type");
                    OnTypeChanged();
                }
            }
        }
        private int _Type;
        partial void OnTypeChanging(int value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Object
        {
            get
            {
                return _Object;
            }
            set
            {
                // Object has no equality guard, so reassigning the same string still raises
                // notifications.
                OnObjectChanging(value);
                ReportPropertyChanging("Object");
                // The false argument makes SetValidValue reject null with a ConstraintException,
                // matching IsNullable=false; an empty string is still accepted.
                _Object = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Object");
                OnObjectChanged();
            }
        }
        private string _Object;
        partial void OnObjectChanging(string value);
        partial void OnObjectChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutFormTag_LayOutFormLoc", "LayoutForm")]
        public LayoutForm LayoutForm
        {
            get
            {
                // Reads the single LayoutForm end of the relationship whose many end is
                // LayoutForm.LayoutFormTag; the result can be null when the form is not loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutForm").Value;
            }
            // Assigning a LayoutForm sets this end of the relationship, and the tag then appears
            // in that form's LayoutFormTag collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutForm").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LayoutForm> LayoutFormReference
        {
            get
            {
                // Returns the EntityReference for the LayoutForm role; the strings must stay
                // identical to those in the LayoutForm property above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutForm");
            }
            set
            {
                // Ignores null, so callers cannot replace the reference object with null through
                // this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutFormTag_LayOutFormLoc", "LayoutForm", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "Locator")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class Locator : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Locator object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Locator CreateLocator(int id)
        {
            // Only the key is set; every other Locator property is nullable and stays null on the
            // returned object.
            Locator locator = new Locator();
            // With Id 0 the guarded setter does nothing because _Id already holds 0.
            locator.Id = id;
            return locator;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Key guard as in LayoutForm.ID: an equal value is a no-op, a different one is a
                // key change.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                // ParentId is a plain nullable int; no navigation property in this class resolves
                // it to another Locator.
                OnParentIdChanging(value);
                ReportPropertyChanging("ParentId");
                _ParentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
                OnParentIdChanged();
            }
        }
        private Nullable<int> _ParentId;
        partial void OnParentIdChanging(Nullable<int> value);
        partial void OnParentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument lets SetValidValue accept null, unlike Object in
                // LayoutFormTag, so Description may be null or any string.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ElementId
        {
            get
            {
                return _ElementId;
            }
            set
            {
                OnElementIdChanging(value);
                ReportPropertyChanging("ElementId");
                // ElementId is stored as given, with null allowed and no lookup of the referenced
                // value.
                _ElementId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElementId");
                OnElementIdChanged();
            }
        }
        private Nullable<int> _ElementId;
        partial void OnElementIdChanging(Nullable<int> value);
        partial void OnElementIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> ElementType
        {
            get
            {
                return _ElementType;
            }
            set
            {
                OnElementTypeChanging(value);
                ReportPropertyChanging("ElementType");
                // ElementType is a nullable byte, so any value from 0 to 255 or null is accepted;
                // the setter checks nothing beyond that type range.
                _ElementType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElementType");
                OnElementTypeChanged();
            }
        }
        private Nullable<byte> _ElementType;
        partial void OnElementTypeChanging(Nullable<byte> value);
        partial void OnElementTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> TimeCodePrimary
        {
            get
            {
                return _TimeCodePrimary;
            }
            set
            {
                OnTimeCodePrimaryChanging(value);
                ReportPropertyChanging("TimeCodePrimary");
                // TimeCodePrimary is a nullable long, stored without conversion or validation.
                _TimeCodePrimary = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeCodePrimary");
                OnTimeCodePrimaryChanged();
            }
        }
        private Nullable<long> _TimeCodePrimary;
        partial void OnTimeCodePrimaryChanging(Nullable<long> value);
        partial void OnTimeCodePrimaryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> PrimaryType
        {
            get
            {
                return _PrimaryType;
            }
            set
            {
                OnPrimaryTypeChanging(value);
                ReportPropertyChanging("PrimaryType");
                // PrimaryType is a nullable byte, accepted across its full 0 to 255 range without
                // checks.
                _PrimaryType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryType");
                OnPrimaryTypeChanged();
            }
        }
        private Nullable<byte> _PrimaryType;
        partial void OnPrimaryTypeChanging(Nullable<byte> value);
        partial void OnPrimaryTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> TimeCodeTod
        {
            get
            {
                return _TimeCodeTod;
            }
            set
            {
                OnTimeCodeTodChanging(value);
                ReportPropertyChanging("TimeCodeTod");
                // TimeCodeTod is a nullable long handled exactly like TimeCodePrimary.
                _TimeCodeTod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeCodeTod");
                OnTimeCodeTodChanged();
            }
        }
        private Nullable<long> _TimeCodeTod;
        partial void OnTimeCodeTodChanging(Nullable<long> value);
        partial void OnTimeCodeTodChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> TimeCodeUser
        {
            get
            {
                return _TimeCodeUser;
            }
            set
            {
                OnTimeCodeUserChanging(value);
                ReportPropertyChanging("TimeCodeUser");
                // TimeCodeUser is a nullable long, also stored as given.
                _TimeCodeUser = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeCodeUser");
                OnTimeCodeUserChanged();
            }
        }
        private Nullable<long> _TimeCodeUser;
        partial void OnTimeCodeUserChanging(Nullable<long> value);
        partial void OnTimeCodeUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Color
        {
            get
            {
                return _Color;
            }
            set
            {
                OnColorChanging(value);
                ReportPropertyChanging("Color");
                // Color is a nullable int; the setter stores it with no interpretation or range
                // check.
                _Color = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Color");
                OnColorChanged();
            }
        }
        private Nullable<int> _Color;
        partial void OnColorChanging(Nullable<int> value);
        partial void OnColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> Action
        {
            get
            {
                return _Action;
            }
            set
            {
                OnActionChanging(value);
                ReportPropertyChanging("Action");
                // Action is a nullable byte, unguarded, so reassigning the same byte still raises
                // notifications.
                _Action = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Action");
                OnActionChanged();
            }
        }
        private Nullable<byte> _Action;
        partial void OnActionChanging(Nullable<byte> value);
        partial void OnActionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> InitialTC
        {
            get
            {
                return _InitialTC;
            }
            set
            {
                OnInitialTCChanging(value);
                ReportPropertyChanging("InitialTC");
                // InitialTC is a nullable long, stored unchanged like the other long values in
                // Locator.
                _InitialTC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InitialTC");
                OnInitialTCChanged();
            }
        }
        private Nullable<long> _InitialTC;
        partial void OnInitialTCChanging(Nullable<long> value);
        partial void OnInitialTCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> TCNegative
        {
            get
            {
                return _TCNegative;
            }
            set
            {
                OnTCNegativeChanging(value);
                ReportPropertyChanging("TCNegative");
                // TCNegative is a nullable byte rather than a bool, so the setter accepts any
                // value from 0 to 255 as well as null.
                _TCNegative = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCNegative");
                OnTCNegativeChanged();
            }
        }
        private Nullable<byte> _TCNegative;
        partial void OnTCNegativeChanging(Nullable<byte> value);
        partial void OnTCNegativeChanged();

        #endregion

    
    }

    #endregion
}
