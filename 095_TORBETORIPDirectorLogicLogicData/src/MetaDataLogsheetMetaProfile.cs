/*
 * Logic-layer holder for a logsheet meta profile, made of eight DataPrimitif fields that mirror
 * the data-access IDALogsheetMetaProfile. Values come in through the IDA constructor or From and
 * go out through ToIDA or Clone. Each of these copies field by field with CopyFrom into holders
 * the target already owns. Every conversion catches exceptions and logs them under m_LogType
 * instead of throwing, so a caller may get a partly filled result, or null from ToIDA. Equality
 * depends only on AKProfileID, LogsheetProfileID and Name.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MetaDataLogsheetMetaProfile : ILogicMetaDataLogsheetMetaProfileInternal
    {
        #region Attributes

        /// <summary>
        /// Category string passed to the shared logger with each caught exception.
        /// </summary>
        protected string m_LogType = "LogicMetaData";

        #endregion

        #region ILogicMetaDataLogsheetMetaProfile
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<string> Name { get; private set; }
        public DataPrimitif<DateTime> CreationDate { get; private set; }
        public DataPrimitif<string> Description { get; private set; }
        public DataPrimitif<int> LogsheetProfileID { get; private set; }
        public DataPrimitif<int> AKProfileID { get; private set; }
        public DataPrimitif<bool> Default { get; private set; }
        public DataPrimitif<Guid> Guid { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Gives every property its own empty DataPrimitif so that later CopyFrom calls have a
        /// target; the setters are private and only this constructor assigns them, so these holders
        /// are never replaced.
        /// </summary>
        public MetaDataLogsheetMetaProfile()
        {
            ID = new DataPrimitif<int>();
            Name = new DataPrimitif<string>();
            CreationDate = new DataPrimitif<DateTime>();
            Description = new DataPrimitif<string>();
            LogsheetProfileID = new DataPrimitif<int>();
            AKProfileID = new DataPrimitif<int>();
            Default = new DataPrimitif<bool>();
            Guid = new DataPrimitif<Guid>();
        }
        /// <summary>
        /// Chains to this() first because CopyFrom writes into the holders that constructor
        /// creates; a null data object leaves them all empty.
        /// </summary>
        public MetaDataLogsheetMetaProfile(IDALogsheetMetaProfile _daObject) : this()
        {
            try
            {
                if (_daObject != null)
                {
                    this.ID.CopyFrom(_daObject.ID);
                    this.Name.CopyFrom(_daObject.Name);
                    this.Description.CopyFrom(_daObject.Description);
                    this.LogsheetProfileID.CopyFrom(_daObject.LogsheetProfileID);
                    this.AKProfileID.CopyFrom(_daObject.AKProfileID);
                    this.Default.CopyFrom(_daObject.Default);
                    this.CreationDate.CopyFrom(_daObject.CreationDate);
                    this.Guid.CopyFrom(_daObject.Guid);
                }
            }
            catch (Exception ex)
            {
                // A failure midway keeps the fields already copied and does not rethrow, so the
                // object can be left half filled.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        #region Methods

        public object Clone()
        {
            // The clone comes from the factory rather than from new, so its concrete type is
            // whatever the factory builds; it is created outside the try, so a factory failure
            // propagates to the caller.
            ILogicMetaDataLogsheetMetaProfile ResultClone = LogicFactory.Instance.CreateILogicMetaDataLogsheetMetaProfile("Clone");
            try
            {
                ResultClone.ID.CopyFrom(this.ID);
            ResultClone.Name.CopyFrom(this.Name);
            ResultClone.CreationDate.CopyFrom(this.CreationDate);
            ResultClone.Description.CopyFrom(this.Description);
            ResultClone.LogsheetProfileID.CopyFrom(this.LogsheetProfileID);
            ResultClone.AKProfileID.CopyFrom(this.AKProfileID);
            ResultClone.Default.CopyFrom(this.Default);
            ResultClone.Guid.CopyFrom(this.Guid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ResultClone;
        }

        /// <summary>
        /// Returns null if the data-access factory throws, or a partly filled object if a later
        /// copy throws; in both cases the error is only logged.
        /// </summary>
        public IDALogsheetMetaProfile ToIDA()
        {
            IDALogsheetMetaProfile ResultTo = null;
            try
            {
                ResultTo = DataAccess.DAFactory.Instance.CreateIDALogsheetMetaProfile("ToIDA");

                ResultTo.ID.CopyFrom(this.ID);
                ResultTo.Name.CopyFrom(this.Name);
                ResultTo.Description.CopyFrom(this.Description);
                ResultTo.LogsheetProfileID.CopyFrom(this.LogsheetProfileID);
                ResultTo.AKProfileID.CopyFrom(this.AKProfileID);
                ResultTo.Default.CopyFrom(this.Default);
                ResultTo.CreationDate.CopyFrom(this.CreationDate);
                ResultTo.Guid.CopyFrom(this.Guid);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ResultTo;
        }

        /// <summary>
        /// Refreshes this instance in place from a data object; null is ignored and the current
        /// values are kept.
        /// </summary>
        public void From(IDALogsheetMetaProfile _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    this.ID.CopyFrom(_daObject.ID);
                    this.Name.CopyFrom(_daObject.Name);
                    this.Description.CopyFrom(_daObject.Description);
                    this.LogsheetProfileID.CopyFrom(_daObject.LogsheetProfileID);
                    this.AKProfileID.CopyFrom(_daObject.AKProfileID);
                    this.Default.CopyFrom(_daObject.Default);
                    this.CreationDate.CopyFrom(_daObject.CreationDate);
                    this.Guid.CopyFrom(_daObject.Guid);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Equality rests on AKProfileID, LogsheetProfileID and Name only, so ID, Guid and the
        /// other fields do not take part. The == here is the DataPrimitif operator, which compares
        /// the held values.
        /// </summary>
        public override bool Equals(object _obj)
        {
            // The as cast yields null for any object that does not implement the interface, which
            // makes the result false.
            ILogicMetaDataLogsheetMetaProfile obj = _obj as ILogicMetaDataLogsheetMetaProfile;

            // Example: two profiles with AKProfileID 3, LogsheetProfileID 7 and Name "A" are equal
            // even when their ID and Guid differ.
            return obj != null
                && obj.AKProfileID == this.AKProfileID
                && obj.LogsheetProfileID == this.LogsheetProfileID
                && obj.Name == this.Name;
        }

        #endregion

    }
}
