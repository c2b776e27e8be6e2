/*
 * Holds a control-layer copy of a logic-layer batch item send-to record as five notifying
 * properties plus the logic object it came from. From clones a logic object, keeps the clone as
 * SourceBatchItemSendTo and copies its fields into the properties. To writes the properties back
 * into that kept object, creating one through LogicFactory if none is held, and returns it.
 * SetInternal copies from another control object and takes its source reference as is, Equals
 * compares through the kept source, and Clone builds a new control object through CtrlFactory.
 * Every method logs exceptions under m_LogType and swallows them rather than throwing.
 */
using System;
using System.Diagnostics.Contracts;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using CtrlConstant = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// SetInternal casts its argument to ICtrlBatchItemSendToPrivate, since that is the interface
    /// through which it reads SourceBatchItemSendTo.
    /// </summary>
    internal class BatchItemSendTo : DataBase<ICtrlBatchItemSendToInternal, ILogicBatchItemSendTo>, 
        ICtrlBatchItemSendToPrivate, ICtrlBatchItemSendToInternal, ICtrlBatchItemSendTo
    {
        #region Data Members
        private string m_SendItemFullPath;
        public string SendItemFullPath 
        { 
          get { return m_SendItemFullPath; }
          set
          {
              // Setting a property to its current value raises no OnPropertyChanged, and string !=
              // compares by content, so an equal but distinct string is also ignored.
              if (m_SendItemFullPath != value)
              {
                  m_SendItemFullPath = value;
                  OnPropertyChanged("SendItemFullPath");
              }
          }
        }

        private string m_SendItemValue;
        public string SendItemValue
        {
            get { return m_SendItemValue; }
            set
            {
                if (m_SendItemValue != value)
                {
                    m_SendItemValue = value;
                    OnPropertyChanged("SendItemValue");
                }
            }
        }

        private int m_SendItemID;
        public int SendItemID
        {
            get { return m_SendItemID; }
            set
            {
                if (m_SendItemID != value)
                {
                    m_SendItemID = value;
                    OnPropertyChanged("SendItemID");
                }
            }
        }

        private int m_VtrBatchItemID;
        public int VtrBatchItemID
        {
            get { return m_VtrBatchItemID; }
            set
            {
                if (m_VtrBatchItemID != value)
                {
                    m_VtrBatchItemID = value;
                    OnPropertyChanged("VtrBatchItemID");
                }
            }
        }
        private CtrlConstant.VtrBatchItemSentToType m_SendItemType;
        public CtrlConstant.VtrBatchItemSentToType SendItemType
        {
            get { return m_SendItemType; }
            set
            {
                if (m_SendItemType != value)
                {
                    m_SendItemType = value;
                    OnPropertyChanged("SendItemType");
                }
            }
        }

        /// <summary>
        /// This is the logic object that To fills and returns and that Equals compares through; it
        /// stays null until From, SetInternal or To sets it.
        /// </summary>
        public ILogicBatchItemSendTo SourceBatchItemSendTo { get; private set; }
        #endregion Data Members

        public override void SetInternal(ICtrlBatchItemSendToInternal _obj)
        {
            try
            {
                // If _obj is null or not ICtrlBatchItemSendToPrivate, objPrivate is null and the
                // next line throws before anything is assigned, so the catch logs it and every
                // property keeps its old value.
                ICtrlBatchItemSendToPrivate objPrivate = _obj as ICtrlBatchItemSendToPrivate;


                // Unlike From, this takes the other object's source as is, without Clone, so both
                // control objects then hold the same logic instance.
                this.SourceBatchItemSendTo = objPrivate.SourceBatchItemSendTo;
                // Each assignment goes through its setter, so only the properties whose values
                // differ raise a notification.
                this.SendItemFullPath = ((ICtrlBatchItemSendTo)objPrivate).SendItemFullPath;
                this.SendItemID = ((ICtrlBatchItemSendTo)objPrivate).SendItemID;
                this.SendItemType = ((ICtrlBatchItemSendTo)objPrivate).SendItemType;
                this.SendItemValue = ((ICtrlBatchItemSendTo)objPrivate).SendItemValue;
                this.VtrBatchItemID = ((ICtrlBatchItemSendTo)objPrivate).VtrBatchItemID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
         // Logic--> Ctrl
        public override void From(ILogicBatchItemSendTo _sourceBatchItemSendTo)
        {
            try
            {
                // From works on a clone, not on the caller's object. A null source throws
                // NullReferenceException, and a source that is not ICloneable throws
                // InvalidCastException; both are logged, and no property is changed.
                this.SourceBatchItemSendTo = (ILogicBatchItemSendTo)((ICloneable)_sourceBatchItemSendTo).Clone();

                this.SendItemFullPath = SourceBatchItemSendTo.SendItemFullPath;
                this.SendItemID = SourceBatchItemSendTo.SendItemID;
                this.SendItemType = SourceBatchItemSendTo.SendItemType;
                this.SendItemValue = SourceBatchItemSendTo.SendItemValue;
                this.VtrBatchItemID = SourceBatchItemSendTo.VtrBatchItemID;

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

         // Ctrl->Logic
        public override ILogicBatchItemSendTo To()
        {
            try
            {
                
                // The kept source is created here only when none was set, so a later call to To
                // writes into the same instance.
                if (SourceBatchItemSendTo == null)
                {
                    SourceBatchItemSendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo("CtrlBatchItemSendTo.To");
                }
                
                // This overwrites all five fields of the kept object, so any changes made to it
                // since From or the last To are lost.
                SourceBatchItemSendTo.SendItemFullPath = SendItemFullPath;
                SourceBatchItemSendTo.SendItemID = SendItemID;
                SourceBatchItemSendTo.SendItemType = SendItemType;
                SourceBatchItemSendTo.SendItemValue = SendItemValue;
                SourceBatchItemSendTo.VtrBatchItemID = VtrBatchItemID;
                
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // The returned object is the one this instance keeps, not a copy. If the factory call
            // fails, this returns null. If a write fails partway, it returns a partly updated
            // object.
            return SourceBatchItemSendTo;
        }


        /// <summary>
        /// This returns false when no source is held. Otherwise the result comes from the logic
        /// object's own Equals, so properties edited since the last From or To are not compared.
        /// </summary>
        public bool Equals(ILogicBatchItemSendTo other)
        {
            return this.SourceBatchItemSendTo != null ?
                this.SourceBatchItemSendTo.Equals(other) : false;
        }

        /// <summary>
        /// The copy gets the five values but not SourceBatchItemSendTo, so its To creates a fresh
        /// logic object. It is null if the factory throws, and partly filled if a setter throws.
        /// </summary>
        public Object Clone()
        {
            ICtrlBatchItemSendTo returnValue = null;
            try
            {
                returnValue = CtrlFactory.Instance.CreateICtrlBatchItemSendTo(this.m_LogType);
                
                returnValue.SendItemFullPath = SendItemFullPath;
                returnValue.SendItemID = SendItemID;
                returnValue.SendItemType = SendItemType;
                returnValue.SendItemValue = SendItemValue;
                returnValue.VtrBatchItemID = VtrBatchItemID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
    }

}
