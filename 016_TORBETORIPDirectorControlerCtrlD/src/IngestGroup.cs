/*
 * Holds the control-layer copy of an ingest group's schedule: date range, duration, recording
 * frequency, guid, type, ID, entry timecode and one flag per weekday. From pulls every field out
 * of an ILogicIngestGroup. To pushes them back into the linked logic object, creating one through
 * LogicFactory when none is linked. SetInternal copies another control object's fields together
 * with its logic link. Clone makes a new internal object with the same field values. Each of these
 * methods logs and swallows exceptions, so a failure mid-copy keeps the fields assigned before it
 * and leaves the rest unchanged.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class IngestGroup : DataBase<ICtrlIngestGroupInternal, ILogicIngestGroup>, ICtrlIngestGroupPrivate
    {
        /// <summary>
        /// Backing fields for the properties below; the setters assign directly and raise no
        /// property-changed notification.
        /// </summary>
        private DateTime m_DateFrom;
        private DateTime m_DateTo;
        private Int32 m_Duration;
        private Int32 m_Frequence;
        private string m_GroupGuid;
        private Byte m_GroupType;
        private Int32 m_ID;
        private TimeCode m_TCIn;
        private Boolean m_Monday;
        private Boolean m_Tuesday;
        private Boolean m_Wednesday;
        private Boolean m_Thursday;
        private Boolean m_Friday;
        private Boolean m_Saturday;
        private Boolean m_Sunday;

        #region Manageur de propriétés

        /// <summary>
        /// La date de début (epg)
        /// </summary>
        public DateTime DateFrom { get { return m_DateFrom; } set { m_DateFrom = value; } }
        /// <summary>
        /// La date de fin (epg)
        /// </summary>
        public DateTime DateTo { get { return m_DateTo; } set { m_DateTo = value; } }
        /// <summary>
        /// La durée en frame
        /// </summary>
        public Int32 Duration { get { return m_Duration; } set { m_Duration = value; } }
        /// <summary>
        /// La frequence d'enregistrement en frame
        /// </summary>
        public Int32 Frequence { get { return m_Frequence; } set { m_Frequence = value; } }
        /// <summary>
        /// Le Guid du group...
        /// </summary>
        public string GroupGuid { get { return m_GroupGuid; } set { m_GroupGuid = value; } }
        /// <summary>
        /// Le Type de Groupe.
        /// </summary>
        public Byte GroupType { get { return m_GroupType; } set { m_GroupType = value; } }
        /// <summary>
        /// id
        /// </summary>
        public Int32 ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// Le timecode d'entrée
        /// </summary>
        public TimeCode TCIn { get { return m_TCIn; } set { m_TCIn = value; } }
        /// <summary>
        /// Monday
        /// </summary>
        public Boolean Monday { get { return m_Monday; } set { m_Monday = value; } }
        /// <summary>
        /// Tuesday
        /// </summary>
        public Boolean Tuesday { get { return m_Tuesday; } set { m_Tuesday = value; } }
        /// <summary>
        /// Wednesday
        /// </summary>
        public Boolean Wednesday { get { return m_Wednesday; } set { m_Wednesday = value; } }
        /// <summary>
        /// Thursday
        /// </summary>
        public Boolean Thursday { get { return m_Thursday; } set { m_Thursday = value; } }
        /// <summary>
        /// Friday
        /// </summary>
        public Boolean Friday { get { return m_Friday; } set { m_Friday = value; } }
        /// <summary>
        /// Saturday
        /// </summary>
        public Boolean Saturday { get { return m_Saturday; } set { m_Saturday = value; } }
        /// <summary>
        /// Sunday
        /// </summary>
        public Boolean Sunday { get { return m_Sunday; } set { m_Sunday = value; } }
        #endregion

        /// <summary>
        /// Logic object this instance is linked to: assigned by SetInternal, created on demand by
        /// To, and left untouched by the constructor and From, so an object filled only through
        /// From has no link until To runs.
        /// </summary>
        public ILogicIngestGroup SourceIngestGroup { get; private set; }

        public IngestGroup()
        {
        }

        #region Héritage d'interfaces

        /// <summary>
        /// Permet d'alimenter un objet à partir d'un objet interne.
        /// </summary>
        /// <param name="_obj">L'objet interne à récupèrer.</param>
        public override void SetInternal(ICtrlIngestGroupInternal _obj)
        {
            try
            {
                // If _obj is null or does not implement ICtrlIngestGroupPrivate, prv is null and
                // the next line throws; the catch below logs it and no field is copied.
                ICtrlIngestGroupPrivate prv = _obj as ICtrlIngestGroupPrivate;

                // The logic reference itself is shared rather than duplicated, so a later To on
                // this object writes into the same logic object as the source's.
                SourceIngestGroup = prv.SourceIngestGroup;
                // The values are read through the internal interface; here and in From, To and
                // Clone every property is copied in alphabetical order.
                this.DateFrom = _obj.DateFrom;
                this.DateTo = _obj.DateTo;
                this.Duration = _obj.Duration;
                this.Frequence = _obj.Frequence;
                this.Friday = _obj.Friday;
                this.GroupGuid = _obj.GroupGuid;
                this.GroupType = _obj.GroupType;
                this.ID = _obj.ID;
                this.Monday = _obj.Monday;
                this.Saturday = _obj.Saturday;
                this.Sunday = _obj.Sunday;
                this.TCIn = _obj.TCIn;
                this.Thursday = _obj.Thursday;
                this.Tuesday = _obj.Tuesday;
                this.Wednesday = _obj.Wednesday;
            }
            catch (Exception _ex)
            {
                // Errors are only logged and the caller gets no signal; fields assigned before the
                // failure keep their new values.
                InfraStaticPublic.Instance.Log.AddException(this, _ex);
            }
        }

        /// <summary>
        /// Permet d'alimenter l'objet publique IngestGroup basé sur l'objet logic LogicIngestGroup
        /// </summary>
        /// <param name="_group">L'objet pour alimenter l'objet publique.</param>
       
        public override void From(ILogicIngestGroup _group)
        {
            try
            {
                // From does not change SourceIngestGroup, so _group is not linked: a later To
                // writes into the previously linked object or a newly created one, not into
                // _group.
                this.DateFrom = _group.DateFrom;
                this.DateTo = _group.DateTo;
                this.Duration = _group.Duration;
                this.Frequence = _group.Frequence;
                this.Friday = _group.Friday;
                this.GroupGuid = _group.GroupGuid;
                this.GroupType = _group.GroupType;
                this.ID = _group.ID;
                this.Monday = _group.Monday;
                this.Saturday = _group.Saturday;
                this.Sunday = _group.Sunday;
                this.TCIn = _group.TCIn;
                this.Thursday = _group.Thursday;
                this.Tuesday = _group.Tuesday;
                this.Wednesday = _group.Wednesday;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

        }

        /// <summary>
        /// Converti l'objet Public vers un objet logicIngestGroup
        /// </summary>
        /// <returns>null en cas d'erreur le cas échéant un objet logicIngestGroup</returns>

        public override ILogicIngestGroup To()
        {
            try
            {
                // The first To on an unlinked object builds a logic object through LogicFactory
                // and keeps it, so later calls update that same instance.
                if (SourceIngestGroup == null)
                    SourceIngestGroup = LogicFactory.Instance.CreateILogicIngestGroup("ingestGroup.To");

                // Every field is written into the logic object, overwriting what it held.
                SourceIngestGroup.DateFrom = this.DateFrom;
                SourceIngestGroup.DateTo = this.DateTo;
                SourceIngestGroup.Duration = this.Duration;
                SourceIngestGroup.Frequence = this.Frequence;
                SourceIngestGroup.Friday = this.Friday;
                SourceIngestGroup.GroupGuid = this.GroupGuid;
                SourceIngestGroup.GroupType = this.GroupType;
                SourceIngestGroup.ID = this.ID;
                SourceIngestGroup.Monday = this.Monday;
                SourceIngestGroup.Saturday = this.Saturday;
                SourceIngestGroup.Sunday = this.Sunday;
                SourceIngestGroup.TCIn = this.TCIn;
                SourceIngestGroup.Thursday = this.Thursday;
                SourceIngestGroup.Tuesday = this.Tuesday;
                SourceIngestGroup.Wednesday = this.Wednesday;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _ex);
            }

            // Null comes back only when the factory throws or returns null; after a failure
            // partway through the copy, the partly updated logic object is returned.
            return SourceIngestGroup;
        }

        public bool Equals(ILogicIngestGroup other)
        {
            // Compares against the linked logic object: false while none is linked, otherwise that
            // object's own Equals decides, so this object's field values play no part.
            return SourceIngestGroup != null ? SourceIngestGroup.Equals(other) : false;
        }

        #region ICloneable Membres

        /// <summary>
        /// permet de cloner un objet
        /// </summary>
        /// <returns>l'objet cloné</returns>
        public object Clone()
        {
            // The copy comes from CtrlFactoryInternal using this type's name; SourceIngestGroup is
            // not carried over, and the copy is returned even if filling it fails, so a caller may
            // receive a partly filled object.
            ICtrlIngestGroupInternal copy = CtrlFactoryInternal.Instance.CreateICtrlIngestGroupInternal(GetType().Name);
            try
            {

                copy.DateFrom = this.DateFrom;
                copy.DateTo = this.DateTo;
                copy.Duration = this.Duration;
                copy.Frequence = this.Frequence;
                copy.Friday = this.Friday;
                copy.GroupGuid = this.GroupGuid;
                copy.GroupType = this.GroupType;
                copy.ID = this.ID;
                copy.Monday = this.Monday;
                copy.Saturday = this.Saturday;
                copy.Sunday = this.Sunday;
                copy.TCIn = this.TCIn;
                copy.Thursday = this.Thursday;
                copy.Tuesday = this.Tuesday;
                copy.Wednesday = this.Wednesday;
                

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            return copy;
        }

        #endregion


        #endregion
    }
}
