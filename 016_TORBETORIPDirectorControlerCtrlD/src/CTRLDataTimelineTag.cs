/*
 * Mirrors a logic-layer timeline tag as a control-layer object and converts between the two. From
 * clones the incoming logic tag and takes over that clone's DataPrimitif fields. It copies the
 * tag's parameter bytes into a fixed-size buffer, converts a locator extended type, and keeps a
 * reference to the caller's tag. To writes the current values back into that kept tag, or into a
 * fresh logic tag when From never ran. Clone builds a separate control copy through the factory,
 * and every method logs exceptions under the CtrlData log type instead of throwing them.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds no state; a parameterless constructor is its only member.
    /// </summary>
    class CtrlTleReturnFlagHelper
    {
        public CtrlTleReturnFlagHelper()
        {
        }
    }

    /// <summary>
    /// Each DataPrimitif field starts as its own instance. After From, each field holds the logic
    /// clone's instance instead, so edits made through the properties land in that clone's
    /// primitives.
    /// </summary>
    class DataTimelineTag : ICtrlDataTimelineTagInternal, ICtrlDataTimelineTag, ICtrlDataBaseInternal<ILogicDataTimelineTag>
    {
        /// <summary>
        /// Category passed to the exception log by every catch in this class.
        /// </summary>
        protected string m_LogType = "CtrlData";

        #region Members

        protected DataPrimitif<Byte> m_StructVersion = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt32> m_SerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_TimelineNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_TrackNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int32> m_Offset = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_Type = new DataPrimitif<Byte>();
        protected DataPrimitif<Int32> m_TimelineID = new DataPrimitif<Int32>();
        /// <summary>
        /// Sized to TAG_MAX_PARAM_SIZE here and again in From and To; only the public setter can
        /// put an array of another length in its place.
        /// </summary>
        private Byte[] m_Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
        /// <summary>
        /// Holds either the control locator built by From or whatever a caller assigned; To
        /// converts it back only in the locator case.
        /// </summary>
        private Object m_ExtendedType;

        #endregion

        #region Properties

        public DataPrimitif<Byte> StructVersion
        {
            get { return m_StructVersion; }
        }

        public DataPrimitif<UInt32> SerialNum
        {
            get { return m_SerialNum; }
        }

        public DataPrimitif<UInt16> TimelineNum
        {
            get { return m_TimelineNum; }
        }

        public DataPrimitif<UInt16> TrackNum
        {
            get { return m_TrackNum; }
        }

        public DataPrimitif<UInt32> IRQIn
        {
            get { return m_IRQIn; }
        }

        public DataPrimitif<Int32> Offset
        {
            get { return m_Offset; }
        }

        public DataPrimitif<Byte> Type
        {
            get { return m_Type; }
        }

        public DataPrimitif<Int32> TimelineID
        {
            get { return m_TimelineID; }
        }

        public Byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        public Object ExtendedType
        {
            get { return m_ExtendedType; }
            set { m_ExtendedType = value; }
        }
        #endregion
        #region Methods

        #region ICloneable Members
        /// -------------------------------------------------------------
        /// <summary>
        /// Function used to clone the instance.
        /// </summary> 
        /// -------------------------------------------------------------
        public ReturnCodeGeneric<ICtrlDataTimelineTag> Clone()
        {
            // Starts as NOT_OK with no value, so an exception in the try block is reported through
            // the return code rather than thrown.
            ReturnCodeGeneric<ICtrlDataTimelineTag> result = new ReturnCodeGeneric<ICtrlDataTimelineTag>(ReturnCode.NOT_OK, null);

            try
            {
                ICtrlDataTimelineTag newCtrlTimelineTag = CtrlFactory.Instance.CreateTimelineEditICtrlDataTimelineTag("Clone");

                // clone the sepcific properties
                newCtrlTimelineTag.ExtendedType = m_ExtendedType;
                // The copy receives values, not the DataPrimitif instances, so the two tags can be
                // edited independently of each other.
                newCtrlTimelineTag.IRQIn.Value = m_IRQIn.Value;
                newCtrlTimelineTag.Offset.Value = m_Offset.Value;
                // The buffer is cloned so the copies do not share parameter bytes, while
                // ExtendedType above is shared by reference.
                newCtrlTimelineTag.Param = m_Param == null ? null : (Byte[])m_Param.Clone();
                newCtrlTimelineTag.SerialNum.Value = m_SerialNum.Value;
                newCtrlTimelineTag.StructVersion.Value = m_StructVersion.Value;
                newCtrlTimelineTag.TimelineID.Value = m_TimelineID.Value;
                newCtrlTimelineTag.TimelineNum.Value = m_TimelineNum.Value;
                newCtrlTimelineTag.TrackNum.Value = m_TrackNum.Value;
                newCtrlTimelineTag.Type.Value = m_Type.Value;

                result.ReturnCode = ReturnCode.OK;
                result.ReturnValue = newCtrlTimelineTag;

                return result;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }
        #endregion
        #region ICtrlDataBaseInternal<ILogicDataTimelineTag> Members

        /// <summary>
        /// The private clone made by From, whose primitives this object then uses; To points it at
        /// the kept original before writing.
        /// </summary>
        private ILogicDataTimelineTag m_ILogicDataTimelineTag;
        /// <summary>
        /// The caller's own tag passed to From; when set, To writes back into this object rather
        /// than into the clone.
        /// </summary>
        private ILogicDataTimelineTag m_OrigTagBIDOUILLEADEUXBALLES;

        public void From(ILogicDataTimelineTag _ILogicDataTimelineTag)
        {
            try
            {
                // A null argument throws here, is logged by the catch, and leaves this object
                // unchanged.
                m_ILogicDataTimelineTag = _ILogicDataTimelineTag.Clone().ReturnValue;
                m_OrigTagBIDOUILLEADEUXBALLES = _ILogicDataTimelineTag;
                // References, not values, are taken, so from here on the properties expose the
                // clone's primitives.
                m_StructVersion = m_ILogicDataTimelineTag.StructVersion;
                m_SerialNum = m_ILogicDataTimelineTag.SerialNum;
                m_TimelineNum = m_ILogicDataTimelineTag.TimelineNum;
                m_TrackNum = m_ILogicDataTimelineTag.TrackNum;
                m_IRQIn = m_ILogicDataTimelineTag.IRQIn;
                m_Offset = m_ILogicDataTimelineTag.Offset;
                m_Type = m_ILogicDataTimelineTag.Type;
                m_TimelineID = m_ILogicDataTimelineTag.TimelineID;
                // A fresh zeroed buffer is filled from the source in order; a 4-byte source leaves
                // the remaining TAG_MAX_PARAM_SIZE minus 4 bytes at zero. A longer source raises
                // an index exception, which the catch logs.
                m_Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
                Int32 counter = 0;
                foreach (Byte val in m_ILogicDataTimelineTag.Param)
                {
                    m_Param[counter] = val;
                    counter++;
                }

                // Only a locator extended type is converted. Any other kind drops a previously
                // converted locator and otherwise leaves m_ExtendedType at its previous value.
                ILogicDataLocatorsLocator localLDLL = m_ILogicDataTimelineTag.ExtendedType as ILogicDataLocatorsLocator;
                if (localLDLL != null)
                {
                    // The string is only a label for the factory; the new control locator is then
                    // filled from the logic locator by its own From.
                    ICtrlDataLocatorsLocatorInternal ctrlDataLocLocator = CtrlFactoryInternal.Instance.CreateICtrlDataLocatorsLocatorInternal(@"DataTimelineTag.From()");
                    ((ICtrlDataBaseInternal<ILogicDataLocatorsLocator>)ctrlDataLocLocator).From(localLDLL);
                    m_ExtendedType = ctrlDataLocLocator;
                }
                else if (m_ExtendedType is ICtrlDataLocatorsLocatorInternal)
                {
                    m_ExtendedType = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        public ILogicDataTimelineTag To()
        {
            try
            {
                // Once From has run, the target is the caller's original tag rather than the
                // clone, and m_ILogicDataTimelineTag keeps pointing at it afterwards.
                if (m_OrigTagBIDOUILLEADEUXBALLES != null)
                {
                    m_ILogicDataTimelineTag = m_OrigTagBIDOUILLEADEUXBALLES;
                }
                
                if (m_ILogicDataTimelineTag == null)
                {
                    // Reached only when From never ran, so a fresh logic tag is built and filled
                    // from this object's own primitives.
                    m_ILogicDataTimelineTag = LogicFactory.Instance.CreateILogicDataTimelineTag("DataTimelineTag.To()");
                }
                // Each DataPrimitif is cast to its underlying type and the value copied. When the
                // primitives are the clone's, this carries any edits over to the original tag.
                m_ILogicDataTimelineTag.StructVersion.Value = (Byte)StructVersion;
                m_ILogicDataTimelineTag.SerialNum.Value = (UInt32)SerialNum;
                m_ILogicDataTimelineTag.TimelineNum.Value = (UInt16)TimelineNum;
                m_ILogicDataTimelineTag.TrackNum.Value = (UInt16)TrackNum;
                m_ILogicDataTimelineTag.IRQIn.Value = (UInt32)IRQIn;
                m_ILogicDataTimelineTag.Offset.Value = (Int32)Offset;
                m_ILogicDataTimelineTag.Type.Value = (Byte)Type;
                m_ILogicDataTimelineTag.TimelineID.Value = (Int32)TimelineID;
                // The target gets a new zeroed buffer of the fixed size, so its previous parameter
                // bytes are discarded before the copy.
                m_ILogicDataTimelineTag.Param = new Byte[(Int32)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
                Int32 counter = 0;
                foreach (Byte val in m_Param)
                {
                    // beware !!!!
                    // no check on  the m_Param size
                    m_ILogicDataTimelineTag.Param[counter] = val;
                    counter++;
                }
                // A non-locator ExtendedType is not written, so the target keeps whatever extended
                // type it already had.
                if (this.ExtendedType is ICtrlDataLocatorsLocatorInternal)
                {
                    m_ILogicDataTimelineTag.ExtendedType = ((ICtrlDataBaseInternal<ILogicDataLocatorsLocator>)(ICtrlDataLocatorsLocatorInternal)this.ExtendedType).To();
                }
                return (ILogicDataTimelineTag)m_ILogicDataTimelineTag;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Null signals a logged exception, after which the target may already hold some of the
            // new values.
            return null;
        }
        #endregion
        #endregion
    }
}
