using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Timeline locator. Every field is a wrapper created at construction and exposed through a
    /// get-only property, so callers change values through the wrapper and never replace it.
    /// </summary>
    internal class DataLocatorsLocator : ILogicDataLocatorsLocator
    {
        #region ILogicDataLocatorsLocator
        public DataPrimitif<int> Id
        {
            get { return this.m_Id; }
        }
        public DataPrimitif<int> ParentId
        {
            get { return this.m_ParentId; }
        }
        /// <summary>
        /// Gets or sets the descriptiuon
        /// </summary>
        public DataPrimitif<string> Description
        {
            get { return this.m_Description; }
        }
        /// <summary>
        /// Gets or sets the ElementId
        /// </summary>
        public DataPrimitif<int> ElementId
        {
            get { return this.m_ElementId; }
        }
        /// <summary>
        /// Gets or sets the ElementType
        /// </summary>
        public DataPrimitif<byte> ElementType
        {
            get { return this.m_ElementType; }
        }
        /// <summary>
        /// Gets or sets the Primary TC / 'Unused'
        /// </summary>
        public DataObject<TimeCode> TimeCodePrimary
        {
            get { return this.m_TimeCodePrimary; }
        }
        public DataPrimitif<byte> PrimaryType
        {
            get { return this.m_PrimaryType; }
        }
        /// <summary>
        /// Gets the time based on TOD hours
        /// </summary>
        public DataObject<TimeCode> TimeCodeTod
        {
            get { return this.m_TimeCodeTod; }
        }
        /// <summary>
        /// Gets the time based on theUser Bits
        /// </summary>
        public DataObject<TimeCode> TimeCodeUser
        {
            get { return this.m_TimeCodeUser; }
        }
        /// <summary>
        /// Gets or sets the Color (hex)
        /// </summary>
        public DataPrimitif<int> Color
        {
            get { return this.m_Color; }
        }
        /// <summary>
        /// Gets or sets the Action
        /// </summary>
        public DataPrimitif<byte> Action
        {
            get { return this.m_Action; }
        }
        /// <summary>
        /// Gets or sets a positive (false) or negative (true) Time Timeline position
        /// </summary>
        public DataPrimitif<byte> TCNegative
        {
            get { return this.m_TCNegative; }
        }
        public DataObject<TimeCode> VirtualTimecode
        {
            get { return this.m_VirtualTimecode; }
        }

        #endregion ILogicDataLocatorsLocator

        #region Locals Members

        /// <summary>
        /// This tag is the category under which this class logs its exceptions.
        /// </summary>
        private string m_LogType = "LogicTimelineTag";

        #region Properties

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        protected DataPrimitif<int> m_Id = new DataPrimitif<int>();
        /// <summary>
        /// Gets or sets the Parent ID
        /// </summary>
        protected DataPrimitif<int> m_ParentId = new DataPrimitif<int>();
        /// <summary>
        /// Gets or sets the descriptiuon
        /// </summary>
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// Gets or sets the ElementId
        /// </summary>
        protected DataPrimitif<int> m_ElementId = new DataPrimitif<int>();
        /// <summary>
        /// Gets or sets the ElementType
        /// </summary>
        protected DataPrimitif<byte> m_ElementType = new DataPrimitif<byte>();
        /// <summary>
        /// Gets or sets the Primary TC / 'Unused'
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodePrimary = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_PrimaryType = new DataPrimitif<byte>();
        /// <summary>
        /// Gets the time based on TOD hours
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodeTod = new DataObject<TimeCode>();
        /// <summary>
        /// Gets the time based on theUser Bits
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodeUser = new DataObject<TimeCode>();
        /// <summary>
        /// Gets or sets the Color (hex)
        /// </summary>
        protected DataPrimitif<int> m_Color = new DataPrimitif<int>();
        /// <summary>
        /// Gets or sets the Action
        /// </summary>
        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();
        /// <summary>
        /// Gets or sets a positive (false) or negative (true) Time Timeline position
        /// </summary>
        protected DataPrimitif<byte> m_TCNegative = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_VirtualTimecode = new DataObject<TimeCode>();

        #endregion

        #endregion

        #region ILogicdataLocatorLocator

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public ReturnCodeGeneric<ILogicDataLocatorsLocator> Clone()
        {
            // Starts as OK with no value; only a fully completed copy sets the return value, so
            // the caller receives either a complete clone or NOT_OK with null.
            ReturnCodeGeneric<ILogicDataLocatorsLocator> wReturnCode = new ReturnCodeGeneric<ILogicDataLocatorsLocator>(ReturnCode.OK, null);

            try
            {
                // Scalar fields are copied by value, and the four timecodes are cloned below so
                // the copy does not share TimeCode instances with this locator.
                ILogicDataLocatorsLocator wClone = LogicFactory.Instance.CreateILogicDataLocatorsLocator("Clone");
                wClone.Action.Value = this.m_Action.Value;
                wClone.Color.Value = this.m_Color.Value;
                wClone.Description.Value = this.m_Description.Value;
                wClone.ElementId.Value = this.m_ElementId.Value;
                wClone.ElementType.Value = this.m_ElementType.Value;
                wClone.Id.Value = this.m_Id.Value;
                wClone.ParentId.Value = this.m_ParentId.Value;
                wClone.PrimaryType.Value = this.m_PrimaryType.Value;
                wClone.TCNegative.Value = this.m_TCNegative.Value;
                // A null timecode value makes Clone throw here, which ends in the NOT_OK result
                // instead of a partial clone.
                wClone.TimeCodePrimary.Value = (TimeCode)this.m_TimeCodePrimary.Value.Clone();
                wClone.TimeCodeTod.Value = (TimeCode)this.m_TimeCodeTod.Value.Clone();
                wClone.TimeCodeUser.Value = (TimeCode)this.m_TimeCodeUser.Value.Clone();
                wClone.VirtualTimecode.Value = (TimeCode)this.m_VirtualTimecode.Value.Clone();

                wReturnCode.ReturnValue = wClone;
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                wReturnCode.ReturnCode = ReturnCode.NOT_OK;
                wReturnCode.ReturnValue = null;
            }
            return wReturnCode;
        }

        /// <summary>
        /// Virtual timecode is the TOD timecode plus a frame offset given as an IRQ count; for
        /// example, a TOD of 10:00:00:00 plus 25 IRQs gives the TOD advanced by whatever span
        /// SetIRQ assigns to 25. TimeCodePrimary and TimeCodeUser play no part in it.
        /// </summary>
        public TimeCode getVirtualTimecode(uint _irqIN)
        {
            try
            {
                TimeCode wTime;
                // Relies on the explicit conversion from the DataObject wrapper to TimeCode. The
                // sum is assigned back to wTime, so whether m_TimeCodeTod itself changes depends
                // on how TimeCode defines addition.
                wTime = (TimeCode)m_TimeCodeTod;
                TimeCode wIRQ = new TimeCode();
                wIRQ.SetIRQ(_irqIN);
                wTime += wIRQ;
                return wTime;
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On any failure the error is logged and TimeCode.Empty is returned instead of
                // throwing, so callers get a timecode value in every case.
                return TimeCode.Empty;
            }
        }
        #endregion
    }
}
