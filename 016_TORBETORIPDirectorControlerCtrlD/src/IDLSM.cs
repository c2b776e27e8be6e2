/*
 * Holds a camera letter and an LSM ID for the controller layer on top of a logic IDLSM object,
 * which the constructor creates through the virtual CreateILogic. From replaces that object with a
 * clone of its argument and copies both values into the properties. To writes the current values
 * back into the logic object. IsValid checks the pair. Changing LsmID raises both the property
 * notification and the eLsmIdChanged event with the new ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using logicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class IDLSM : DataBase<logicData.ILogicIDLSM>, ICtrlIDLSM
	{
	    private const string LOG_CALLER_NAME = "IDLSM";
		#region Fields

		protected logicData.ILogicIDLSM m_ILogicIDLSM;

		protected short m_LsmID;
		protected char m_Camera;

		private IPEvent<ICtrlIDLSM, short> m_LsmIdChanged = new IPEvent<ICtrlIDLSM, short>(false);

		#endregion

		#region Constructeur

		public IDLSM()	:
			base()
		{
			CreateILogic();
		}

		#endregion

		#region Evenements

		public event IPEvent<ICtrlIDLSM, short>.IPEventEventHandler eLsmIdChanged
		{
			add { m_LsmIdChanged.eEvent += value; }
			remove { m_LsmIdChanged.eEvent -= value; }
		}


		#endregion

		#region Properties

		/// <summary>
		/// Récupère ou affecte CameraID
		/// </summary>
		public char Camera
		{
			get { return m_Camera; }
			set
			{
				if (m_Camera != value)
				{
					m_Camera = value;
					OnPropertyChanged("Camera");
				}
			}
		}

		/// <summary>
		/// Récupère ou affecte LsmID
		/// </summary>
		public short LsmID
		{
			get { return m_LsmID; }
			set
			{
				if (m_LsmID != value)
				{
					m_LsmID = value;
					OnPropertyChanged("LsmID");
					m_LsmIdChanged.RaiseEvent(this, value);
				}
			}
		}
		#endregion

		#region Methodes

		#region internal

		/// <summary>
		/// crée l'objet logique
		/// </summary>
		public virtual void CreateILogic()
		{
			m_ILogicIDLSM = Logic.LogicFactory.Instance.CreateILogicIDLSM("CtrlData");
    	}

		/// <summary>
		/// Unlike To, this has no try block, so a null _obj or any exception raised here reaches
		/// the caller.
		/// </summary>
		public override void From(logicData.ILogicIDLSM _obj)
		{
			m_ILogicIDLSM = (logicData.ILogicIDLSM)_obj.Clone();

			Camera = (char)_obj.Camera;
			LsmID = (short)_obj.LsmID;
		}

		/// <summary>
		/// Conversion en logique
		/// </summary>
		/// <returns>Objet logique</returns>
		public override logicData.ILogicIDLSM To()
		{
			try
			{
				m_ILogicIDLSM.Camera.Value = Camera;
				m_ILogicIDLSM.LsmID.Value = LsmID;
    		}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
			return m_ILogicIDLSM;
		}

		/// <summary>
		/// Double verification sur lsmid
		/// </summary>
		/// <returns></returns>
		public virtual bool IsValid()
		{
			try
			{
				// The pair is valid when LsmID is non-zero and Camera is either a space or a
				// letter from 'A' up to the camera maximum. For example, LsmID 5 with 'B' passes
				// if the maximum is at least 'B', while LsmID 0 always fails. Any exception raised
				// by the check yields false.
				return (m_LsmID != 0 && ((char.IsLetter(m_Camera) && m_Camera >= 'A' &&
                    m_Camera <= MulticamUtilities.GetCameraMaximum() )
                    || m_Camera == ' '));
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
			return false;
		}

		#endregion

		#endregion
	}
}
