/*
 * Defines an entity-framework entity with an integer key, ID, and six required values: a name
 * string, two byte values and three integers. The static factory builds a detached instance by
 * assigning each value through its property setter, so every assignment runs the same sequence
 * that later edits use. Each setter calls its Changing partial hook, reports the change to the
 * base EntityObject, stores the checked value, reports completion, and then calls its Changed
 * hook. Only the key setter skips all of that when the value is unchanged.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AVHTemplate")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AVHTemplate : EntityObject
	{
		/// <summary>
		/// Create a new AVHTemplate object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="left">Initial value of the Left property.</param>
		/// <param name="right">Initial value of the Right property.</param>
		/// <param name="gain">Initial value of the Gain property.</param>
		/// <param name="userID">Initial value of the UserID property.</param>
		/// <param name="visibleChannels">Initial value of the VisibleChannels property.</param>
		public static AVHTemplate CreateAVHTemplate(global::System.Int32 id, global::System.String name, global::System.Byte left, global::System.Byte right, global::System.Int32 gain, global::System.Int32 userID, global::System.Int32 visibleChannels)
		{
			// The new object belongs to no context, so a caller must add or attach it before its
			// changes are tracked or saved. Because _ID starts at 0, CreateAVHTemplate(0, ...)
			// leaves the key untouched and raises no ID notifications, while any nonzero id goes
			// through the full setter path.
			AVHTemplate aVHTemplate = new AVHTemplate();
			aVHTemplate.ID = id;
			// Name is declared non-nullable, so a null name makes SetValidValue throw a
			// ConstraintException here and the factory returns nothing.
			aVHTemplate.Name = name;
			aVHTemplate.Left = left;
			aVHTemplate.Right = right;
			aVHTemplate.Gain = gain;
			aVHTemplate.UserID = userID;
			aVHTemplate.VisibleChannels = visibleChannels;
			return aVHTemplate;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning the key its current value does nothing, so no hook or change report
				// fires for a no-op key write.
				if (_ID != value)
				{
					// The hook runs before the field changes, so an implementation sees the old
					// value in _ID and the incoming one as its argument.
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					// For an Int32, SetValidValue returns the value as it is; the call only
					// matters for types that carry nullability rules.
					_ID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Int32 _ID;
		/// <summary>
		/// If no other part of this partial class implements these hooks, the C# language drops the
		/// calls to them, so they cost nothing by default.
		/// </summary>
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// Unlike ID, Name has no equality guard, so writing the same text again still
				// raises both the Changing and the Changed notifications.
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				// Passing false marks the value as non-nullable. A null throws before the field is
				// written, after ReportPropertyChanging has already run, so no matching
				// ReportPropertyChanged follows.
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Byte Left
		{
			get
			{
				return _Left;
			}
			set
			{
				OnLeftChanging(value);
				ReportPropertyChanging("Left");
				// Left and Right are bytes, so they hold only 0 through 255; a wider integer needs
				// an explicit cast before it can be assigned.
				_Left = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Left");
				OnLeftChanged();
			}
		}
		private global::System.Byte _Left;
		partial void OnLeftChanging(global::System.Byte value);
		partial void OnLeftChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Byte Right
		{
			get
			{
				return _Right;
			}
			set
			{
				OnRightChanging(value);
				ReportPropertyChanging("Right");
				_Right = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Right");
				OnRightChanged();
			}
		}
		private global::System.Byte _Right;
		partial void OnRightChanging(global::System.Byte value);
		partial void OnRightChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Gain
		{
			get
			{
				return _Gain;
			}
			set
			{
				OnGainChanging(value);
				ReportPropertyChanging("Gain");
				// Gain accepts any Int32, negatives included; no range check happens here beyond
				// what a Changing hook might add.
				_Gain = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Gain");
				OnGainChanged();
			}
		}
		private global::System.Int32 _Gain;
		partial void OnGainChanging(global::System.Int32 value);
		partial void OnGainChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				OnUserIDChanging(value);
				ReportPropertyChanging("UserID");
				_UserID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("UserID");
				OnUserIDChanged();
			}
		}
		private global::System.Int32 _UserID;
		partial void OnUserIDChanging(global::System.Int32 value);
		partial void OnUserIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 VisibleChannels
		{
			get
			{
				return _VisibleChannels;
			}
			set
			{
				OnVisibleChannelsChanging(value);
				ReportPropertyChanging("VisibleChannels");
				// Like the other non-key values, VisibleChannels is reported to the change tracker
				// on every write, even when the new value equals the old one.
				_VisibleChannels = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("VisibleChannels");
				OnVisibleChannelsChanged();
			}
		}
		private global::System.Int32 _VisibleChannels;
		partial void OnVisibleChannelsChanging(global::System.Int32 value);
		partial void OnVisibleChannelsChanged();

		#endregion

	}
}
