/*
 * Holds one row as an Entity Framework EntityObject with no navigation properties, keyed by
 * TimeLineElemID, TC and TimeLineID together, with an optional Index and Description.
 * CreateTimeLineLocators sets the three key members through their setters and leaves Index and
 * Description null. The key setters skip the change notifications when the value is unchanged,
 * while Index and Description report every assignment.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="TimeLineLocators")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TimeLineLocators : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TimeLineLocators object.
        /// </summary>
        /// <param name="timeLineElemID">Initial value of the TimeLineElemID property.</param>
        /// <param name="tC">Initial value of the TC property.</param>
        /// <param name="timeLineID">Initial value of the TimeLineID property.</param>
        public static TimeLineLocators CreateTimeLineLocators(int timeLineElemID, long tC, int timeLineID)
        {
            // The key fields of a new object start at 0, so zero arguments are not reported and
            // any other value is. For example, (12, 0, 3) reports TimeLineElemID and TimeLineID
            // but not TC.
            TimeLineLocators timeLineLocators = new TimeLineLocators();
            timeLineLocators.TimeLineElemID = timeLineElemID;
            timeLineLocators.TC = tC;
            timeLineLocators.TimeLineID = timeLineID;
            return timeLineLocators;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeLineElemID
        {
            get
            {
                return _TimeLineElemID;
            }
            set
            {
                // The same guard appears on all three key setters. Since the key is the whole
                // triple, two rows sharing TimeLineElemID and TimeLineID but with TC 100 and TC
                // 200 have different keys.
                if (_TimeLineElemID != value)
                {
                    this.ReportPropertyChanging("TimeLineElemID");
                    _TimeLineElemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeLineElemID");
                }
            }
        }
        /// <summary>
        /// Backing field for the first key member, which defaults to 0.
        /// </summary>
        private int _TimeLineElemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TC
        {
            get
            {
                return _TC;
            }
            set
            {
                if (_TC != value)
                {
                    // TC is a long, so the key combines two ints with one 64-bit value; a change
                    // to it is reported only when it differs from the stored value.
                    this.ReportPropertyChanging("TC");
                    _TC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TC");
                }
            }
        }
        private long _TC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeLineID
        {
            get
            {
                return _TimeLineID;
            }
            set
            {
                if (_TimeLineID != value)
                {
                    this.ReportPropertyChanging("TimeLineID");
                    _TimeLineID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeLineID");
                }
            }
        }
        private int _TimeLineID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Index
        {
            get
            {
                return _Index;
            }
            set
            {
                    // Index is nullable, is not part of the key and has no equality guard, so
                    // assigning 4 over 4 still counts as a modification.
                    this.ReportPropertyChanging("Index");
                    _Index = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Index");
            }
        }
        private Nullable<int> _Index;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                    this.ReportPropertyChanging("Description");
                    // The true argument allows null, so Description may be cleared, and no length
                    // limit is applied here.
                    _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        #endregion

    }
    #endregion

    #pragma warning restore 1591
}
