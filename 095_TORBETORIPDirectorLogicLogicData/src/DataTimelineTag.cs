/*
 * Turns a data-access timeline tag into its logic-layer counterpart and makes copies of it. The
 * constructor that takes an IDATimelineTag copies each scalar field and takes over the Param
 * array. When the source carries an extended type, that constructor rebuilds it as a logic locator
 * obtained from LogicFactory, cloning its timecodes. Clone builds a new tag through the same
 * factory and copies the fields across, cloning a locator extended type through the locator's own
 * Clone. Both paths catch exceptions and log them under the LogicTimelineTag type instead of
 * throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class DataTimelineTag : ILogicDataTimelineTag
    {
        private string m_LogType = "LogicTimelineTag";
        protected DataPrimitif<byte> m_StructVersion = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_SerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<ushort> m_TimelineNum = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_TrackNum = new DataPrimitif<ushort>();
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<int> m_Offset = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();
        /// <summary>
        /// Starts as a buffer of TAG_MAX_PARAM_SIZE bytes, but the setter and both copy paths
        /// replace the reference. Afterwards its length is whatever the source array had.
        /// </summary>
        private byte[] m_Param = new byte[((int)Logic.LogicTimeline.LogicTimelineConstants.TAG_MAX_PARAM_SIZE)];
        /// <summary>
        /// The data-access constructor leaves either null or an ILogicDataLocatorsLocator here, and
        /// Clone deep-copies only the locator case.
        /// </summary>
        private object m_ExtendedType;

        public DataPrimitif<byte> StructVersion
        {
            get { return m_StructVersion; }
        }

        public DataPrimitif<uint> SerialNum
        {
            get { return m_SerialNum; }
        }

        public DataPrimitif<ushort> TimelineNum
        {
            get { return m_TimelineNum; }
        }

        public DataPrimitif<ushort> TrackNum
        {
            get { return m_TrackNum; }
        }

        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }

        public DataPrimitif<int> Offset
        {
            get { return m_Offset; }
        }

        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }

        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        public object ExtendedType
        {
            get { return m_ExtendedType; }
            set { m_ExtendedType = value; }
        }

        public DataTimelineTag()
        {
        }

        /// <summary>
        /// All copying sits in one try block. An exception is logged and construction still
        /// completes, so the fields after the failing step keep their initial values.
        /// </summary>
        public DataTimelineTag(IDATimelineTag _daTag)
        {
            try
            {
                this.StructVersion.Value    = _daTag.StructVersion.Value;
                this.SerialNum.Value        = _daTag.SerialNum.Value;
                this.TimelineNum.Value      = _daTag.TimelineNum.Value;
                this.TrackNum.Value         = _daTag.TrackNum.Value;
                this.IRQIn.Value            = _daTag.IRQIn.Value;
                this.Offset.Value           = _daTag.Offset.Value;
                this.TimelineID.Value       = _daTag.TimelineID.Value;
                // Array assignment copies the reference, so this tag and the data-access tag share
                // one Param buffer.
                this.Param                  = _daTag.Param;
                this.Type.Value             = _daTag.Type.Value;

                // A non-null ExtendedType is cast to IDALocator. Any other type throws
                // InvalidCastException, which the catch logs, and ExtendedType stays null.
                if (_daTag.ExtendedType != null)
                {
                    ILogicDataLocatorsLocator loc = Logic.LogicFactory.Instance.CreateILogicDataLocatorsLocator("DataTimelineTag ctor");
                    loc.Action.Value                    = ((IDALocator)_daTag.ExtendedType).Action.Value;
                    loc.Color.Value                     = ((IDALocator)_daTag.ExtendedType).Color.Value;
                    loc.Description.Value               = ((IDALocator)_daTag.ExtendedType).Description.Value;
                    loc.ElementId.Value                 = ((IDALocator)_daTag.ExtendedType).ElementId.Value;
                    loc.ElementType.Value               = ((IDALocator)_daTag.ExtendedType).ElementType.Value;
                    loc.Id.Value                        = ((IDALocator)_daTag.ExtendedType).Id.Value;
                    loc.ParentId.Value                  = ((IDALocator)_daTag.ExtendedType).ParentId.Value;
                    loc.PrimaryType.Value               = ((IDALocator)_daTag.ExtendedType).PrimaryType.Value;
                    loc.TCNegative.Value                = ((IDALocator)_daTag.ExtendedType).TCNegative.Value;
                    // The timecodes are cloned so the logic locator does not share TimeCode
                    // instances with the data-access locator. Clone returns object, hence the
                    // cast.
                    loc.TimeCodePrimary.Value           = (TimeCode)((IDALocator)_daTag.ExtendedType).TimeCodePrimary.Value.Clone();
                    loc.TimeCodeTod.Value               = (TimeCode)((IDALocator)_daTag.ExtendedType).TimeCodeTod.Value.Clone();
                    loc.TimeCodeUser.Value              = (TimeCode)((IDALocator)_daTag.ExtendedType).TimeCodeUser.Value.Clone();
                    loc.VirtualTimecode.Value           = (TimeCode)((IDALocator)_daTag.ExtendedType).VirtualTimecode.Clone();
                    this.ExtendedType                   = loc;
                }
                else
                {
                    this.ExtendedType                   = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns OK with the new tag, or NOT_OK with a null value after logging if any step
        /// throws.
        /// </summary>
        public ReturnCodeGeneric<ILogicDataTimelineTag> Clone()
        {
            ReturnCodeGeneric<ILogicDataTimelineTag> ret = new ReturnCodeGeneric<ILogicDataTimelineTag>(ReturnCode.OK, null);
            try
            {
                ILogicDataTimelineTag tag = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicDataTimelineTag("Clone");
                tag.StructVersion.Value = m_StructVersion.Value;
                tag.SerialNum.Value = m_SerialNum.Value;
                tag.TimelineNum.Value = m_TimelineNum.Value;
                tag.TrackNum.Value = m_TrackNum.Value;
                tag.IRQIn.Value = m_IRQIn.Value;
                tag.Offset.Value = m_Offset.Value;
                tag.Type.Value = m_Type.Value;
                tag.TimelineID.Value = m_TimelineID.Value;
                // The clone receives the same Param array reference, so writing into one tag's
                // bytes changes the other's.
                tag.Param = m_Param;

                // The is test is false both for null and for non-locator objects. In either case
                // the new tag keeps whatever ExtendedType the factory gave it.
                if (m_ExtendedType is ILogicDataLocatorsLocator)
                {
                    // Only the ReturnValue of the locator's Clone is used; its ReturnCode is not
                    // checked.
                    tag.ExtendedType = ((ILogicDataLocatorsLocator)m_ExtendedType).Clone().ReturnValue;
                }

                ret.ReturnValue = tag;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret.ReturnCode = ReturnCode.NOT_OK;
                ret.ReturnValue = null;
            }
            return ret;
        }
    }
}
