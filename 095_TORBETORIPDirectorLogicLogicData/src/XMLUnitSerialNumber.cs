/*
 * Holds the logic-side record that pairs an XML unit identifier with an LSM serial number and the
 * times of its last status saves, and converts it to and from the data-access object. Every field
 * is a DataPrimitif wrapper built in the default constructor, so From, To and Clone copy values
 * into existing wrappers with CopyFrom instead of replacing them. The constructor that takes a
 * data-access object runs the default constructor first and then From. Exceptions inside each try
 * block are logged under m_LogType and not rethrown, so a caller can receive a partly filled
 * object. Equality looks only at the XML unit identifier.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Logic.LogicData
{
	// links an XML unit to the serial number of its LSM and keeps the last status update times
	internal class XMLUnitSerialNumber : ILogicInternalXMLUnitSerialNumber
	{
        protected string m_LogType = "LogicXMLUnitSerialNumber";

		#region constructor

        public XMLUnitSerialNumber()
        {
            try
            {
                // The wrappers must exist before From, To or Clone run, because those methods call
                // CopyFrom on them rather than assigning new ones.
                XMLUnitID = new DataPrimitif<int>();
                LSMSerialNum = new DataPrimitif<uint>();
                XFileLastStatusUpdate = new DataPrimitif<DateTime>();
                XFileDBLastStatusUpdate = new DataPrimitif<DateTime>();
                XFileDBLastStatusUpdate_Update = new DataPrimitif<bool>();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

		public XMLUnitSerialNumber(IDAXMLUnitSerialNumber _daObject)
            : this()
        {
            try
            {
                // A null data-access object leaves the freshly built default wrappers untouched,
                // since From skips null input.
                From(_daObject);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
		#endregion

		// identifier of the XML unit
        public DataPrimitif<int> XMLUnitID { get; private set; }

		// LSM serial number
        public DataPrimitif<uint> LSMSerialNum { get; private set; }

		// Last info saved to linked xml file
		public DataPrimitif<DateTime> XFileLastStatusUpdate { get; private set; }

		// Last info saved to db
		public DataPrimitif<DateTime> XFileDBLastStatusUpdate { get; private set; }

		// Is LASTSTATUSUPDATE of the related DB record up to date with XFileLastStatusUpdate
        public DataPrimitif<bool> XFileDBLastStatusUpdate_Update { get; private set; }

		public void From(IDAXMLUnitSerialNumber _daObject)
		{
			try
			{
                // On null input the current values stay as they are and nothing is logged.
                if (_daObject != null)
                {
                    XMLUnitID.CopyFrom(_daObject.XMLUnitID);
                    LSMSerialNum.CopyFrom(_daObject.LSMSerialNum);
                    XFileLastStatusUpdate.CopyFrom(_daObject.XFileLastStatusUpdate);
                    XFileDBLastStatusUpdate.CopyFrom(_daObject.XFileDBLastStatusUpdate);
                    XFileDBLastStatusUpdate_Update.CopyFrom(_daObject.XFileDBLastStatusUpdate_Update);
			    }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
		}

		public IDAXMLUnitSerialNumber To()
		{
			// The factory call sits outside the try, so an exception while creating the object
			// reaches the caller instead of being logged.
			IDAXMLUnitSerialNumber daObject = DAFactory.Instance.CreateIDAXMLUnitSerialNumber("To");

			try
			{
                daObject.XMLUnitID.CopyFrom(XMLUnitID);
                daObject.LSMSerialNum.CopyFrom(LSMSerialNum);
                daObject.XFileLastStatusUpdate.CopyFrom(XFileLastStatusUpdate);
                daObject.XFileDBLastStatusUpdate.CopyFrom(XFileDBLastStatusUpdate);
                daObject.XFileDBLastStatusUpdate_Update.CopyFrom(XFileDBLastStatusUpdate_Update);
			}
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

			return daObject;
		}
		
		#region ICloneable Members

        public object Clone()
        {
            // The copy comes from the internal factory and gets its values through CopyFrom below;
            // like in To, a failure in this call is not caught here.
            ILogicInternalXMLUnitSerialNumber xmlUnitSerialNumber = Logic.LogicFactoryInternal.Instance.CreateILogicXMLUnitSerialNumber("XMLUnitSerialNumber - Clone", (IDAXMLUnitSerialNumber)null) as ILogicInternalXMLUnitSerialNumber;

            try
            {
                xmlUnitSerialNumber.XMLUnitID.CopyFrom(XMLUnitID);
                xmlUnitSerialNumber.LSMSerialNum.CopyFrom(LSMSerialNum);
                xmlUnitSerialNumber.XFileLastStatusUpdate.CopyFrom(XFileLastStatusUpdate);
                xmlUnitSerialNumber.XFileDBLastStatusUpdate.CopyFrom(XFileDBLastStatusUpdate);
                xmlUnitSerialNumber.XFileDBLastStatusUpdate_Update.CopyFrom(XFileDBLastStatusUpdate_Update);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return xmlUnitSerialNumber;
        }
		
		#endregion
		
		#region IEquatable<ILogicXMLUnitSerialNumber> Members

		/// <summary>
		/// Two records with the same XMLUnitID compare equal even when their serial numbers or
		/// timestamps differ; a null argument gives false.
		/// </summary>
		public bool Equals(ILogicXMLUnitSerialNumber other)
		{
			bool retVal = false;

			if (other != null)
			{
				// The argument must also implement ILogicInternalXMLUnitSerialNumber, otherwise
				// this cast throws InvalidCastException.
				ILogicInternalXMLUnitSerialNumber other_ = (ILogicInternalXMLUnitSerialNumber)other;

                if (other_.XMLUnitID.Value == XMLUnitID.Value)
                    retVal = true;
			}

			return retVal;
		}

		#endregion
	}
}
