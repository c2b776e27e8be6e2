/*
 * Holds a production as a set of change-notifying properties and converts it to and from the
 * logic-layer ILogicDCProduction. From reads a logic object and keeps what its Clone returns in
 * SourceDCProduction. It then copies each field out, translating enums, building a control profile
 * and looking up the bin by its ID. To writes the fields back into that same SourceDCProduction,
 * creating one if none is held, and turns the -1 and Guid.Empty markers into empty DataPrimitif
 * values. SetInternal copies another control production and shares its SourceDCProduction
 * reference. Equality and hashing go through SourceDCProduction, so wrappers are compared by the
 * logic object they hold, not by their own fields.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements IEquatable&lt;ILogicDCProduction&gt; so a control production can be compared
    /// directly with a logic production by way of SourceDCProduction.
    /// </summary>
    internal class DCProduction :
        DataBase<ICtrlDCProductionInternal, ILogicDCProduction>,
        ICtrlDCProductionPrivate,
        IEquatable<ILogicDCProduction>
    {
        #region ICtrlDCProduction Members

        /// <summary>
        /// -1 marks an ID not yet assigned: the constructor sets it, and To turns any negative
        /// value into an empty DataPrimitif&lt;int&gt; instead of writing it. Like every property
        /// in this class, the setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private DateTime m_CreationDate;
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set
            {
                if (m_CreationDate != value)
                {
                    m_CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        private ushort m_CurrentScene;
        public ushort CurrentScene
        {
            get { return m_CurrentScene; }
            set
            {
                if (m_CurrentScene != value)
                {
                    m_CurrentScene = value;
                    OnPropertyChanged("CurrentScene");
                }
            }
        }

        /// <summary>
        /// To passes only this bin's ID to the logic side, and only when Bin is not null and its ID
        /// is at least 0.
        /// </summary>
        private ICtrlBin m_Bin;
        public ICtrlBin Bin
        {
            get { return m_Bin; }
            set
            {
                if (m_Bin != value)
                {
                    m_Bin = value;
                    OnPropertyChanged("Bin");
                }
            }
        }

        private CtrlDCProductionType m_Type;
        public CtrlDCProductionType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        private int m_Left;
        public int Left
        {
            get { return m_Left; }
            set
            {
                if (m_Left != value)
                {
                    m_Left = value;
                    OnPropertyChanged("Left");
                }
            }
        }

        private int m_Right;
        public int Right
        {
            get { return m_Right; }
            set
            {
                if (m_Right != value)
                {
                    m_Right = value;
                    OnPropertyChanged("Right");
                }
            }
        }

        private byte m_Level;
        public byte Level
        {
            get { return m_Level; }
            set
            {
                if (m_Level != value)
                {
                    m_Level = value;
                    OnPropertyChanged("Level");
                }
            }
        }

        private TimeCode m_TCTrack;
        public TimeCode TCTrack
        {
            get { return m_TCTrack; }
            set
            {
                if (m_TCTrack != value)
                {
                    m_TCTrack = value;
                    OnPropertyChanged("TCTrack");
                }
            }
        }

        /// <summary>
        /// Uses the same -1 unset marker as ID, checked the same way in To.
        /// </summary>
        private int m_DCSettingsID;
        public int DCSettingsID
        {
            get { return m_DCSettingsID; }
            set
            {
                if (m_DCSettingsID != value)
                {
                    m_DCSettingsID = value;
                    OnPropertyChanged("DCSettingsID");
                }
            }
        }
        /// <summary>
        /// The logic object this wrapper reads from and writes back to. From fills it, To creates
        /// it when it is null, and Equals and GetHashCode are based on it.
        /// </summary>
        private ILogicDCProduction m_SourceDCProduction;
        public ILogicDCProduction SourceDCProduction
        {
            get { return m_SourceDCProduction; }
            set
            {
                if (m_SourceDCProduction != value)
                {
                    m_SourceDCProduction = value;
                    OnPropertyChanged("SourceDCProduction");
                }
            }
        }

        private int m_ParentID;
        public int ParentID
        {
            get { return m_ParentID; }
            set
            {
                if (m_ParentID != value)
                {
                    m_ParentID = value;
                    OnPropertyChanged("ParentID");
                }
            }
        }

        /// <summary>
        /// Guid.Empty marks an unset Guid; To sends it as an empty DataPrimitif&lt;Guid&gt;.
        /// </summary>
        private Guid m_Guid;
        public Guid Guid
        {
            get { return m_Guid; }
            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }

        private string m_Owner;
        public string Owner
        {
            get { return m_Owner; }
            set
            {
                if (m_Owner != value)
                {
                    m_Owner = value;
                    OnPropertyChanged("Owner");
                }
            }
        }

        private string m_InBin;
        public string InBin
        {
            get { return m_InBin; }
            set
            {
                if (m_InBin != value)
                {
                    m_InBin = value;
                    OnPropertyChanged("InBin");
                }
            }
        }

        private ICtrlMetaDataProfile m_Profile;
        public ICtrlMetaDataProfile Profile
        {
            get { return m_Profile; }
            set
            {
                if (m_Profile != value)
                {
                    m_Profile = value;
                    OnPropertyChanged("Profile");
                }
            }
        }

        private CtrlDCEDLStatusType m_EDLStatus;
        public CtrlDCEDLStatusType EDLStatus
        {
            get { return m_EDLStatus; }
            set
            {
                if (m_EDLStatus != value)
                {
                    m_EDLStatus = value;
                    OnPropertyChanged("EDLStatus");
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the unset markers that To checks: ID and DCSettingsID to -1, and Guid to
        /// Guid.Empty. Any exception raised while setting them is logged under the type name and
        /// not rethrown.
        /// </summary>
        public DCProduction()
        {
            try
            {
                ID = -1;
                DCSettingsID = -1;
                Bin = null;
                Profile = null;
                Guid = System.Guid.Empty;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
        }

        #region Inherited from DataBase
        /// <summary>
        /// Convert a ICtrlDCProductionInternal to a DCProduction
        /// </summary>
        /// <param name="_obj"></param>
        public override void SetInternal(ICtrlDCProductionInternal _obj)
        {
            try
            {
                // Takes the other wrapper's logic object by reference through the private
                // interface, so both wrappers then hold the same SourceDCProduction. The remaining
                // fields come through the public ICtrlDCProduction view, with Bin and Profile
                // assigned as references rather than rebuilt.
                SourceDCProduction = ((ICtrlDCProductionPrivate)_obj).SourceDCProduction;
                ID = ((ICtrlDCProduction)_obj).ID;
                Name = ((ICtrlDCProduction)_obj).Name;
                CreationDate = ((ICtrlDCProduction)_obj).CreationDate;
                CurrentScene = ((ICtrlDCProduction)_obj).CurrentScene;
                Bin = ((ICtrlDCProduction)_obj).Bin;
                Type = ((ICtrlDCProduction)_obj).Type;
                Left = ((ICtrlDCProduction)_obj).Left;
                Right = ((ICtrlDCProduction)_obj).Right;
                Level = ((ICtrlDCProduction)_obj).Level;
                TCTrack = ((ICtrlDCProduction)_obj).TCTrack;
                DCSettingsID = ((ICtrlDCProduction)_obj).DCSettingsID;
                ParentID = ((ICtrlDCProduction)_obj).ParentID;
                Guid = ((ICtrlDCProduction)_obj).Guid;
                Owner = ((ICtrlDCProduction)_obj).Owner;
                InBin = ((ICtrlDCProduction)_obj).InBin;
                Profile = ((ICtrlDCProduction)_obj).Profile;
                EDLStatus = ((ICtrlDCProduction)_obj).EDLStatus;
            }
            catch (Exception e)
            {
                // An exception stops the copy at the failing field; fields already copied keep
                // their new values.
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
        }

        /// <summary>
        /// Convert an ILogicDCProduction to a DCProduction
        /// </summary>
        /// <param name="_obj"></param>
        public override void From(ILogicDCProduction _obj)
        {
            try
            {
                // Keeps what Clone returns instead of _obj, so later To calls write into that
                // returned object. Every read below goes through it, which is why it is assigned
                // first.
                SourceDCProduction = (ILogicDCProduction)_obj.Clone();

                ID = SourceDCProduction.ID.Value;
                Name = SourceDCProduction.Name.Value;
                CreationDate = SourceDCProduction.CreationDate.Value;
                CurrentScene = SourceDCProduction.CurrentScene.Value;
                // The logic and control layers use different enum types for Type and EDLStatus.
                // DirectorsCutEnumConversion maps between them, and To uses the matching overloads
                // for the reverse direction.
                Type = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCProductionType(SourceDCProduction.Type.Value);
                Left = SourceDCProduction.Left.Value;
                Right = SourceDCProduction.Right.Value;
                Level = SourceDCProduction.Level.Value;
                // TCTrack is cast to DataPrimitif<TimeCode> to reach Value; To writes through the
                // same cast.
                TCTrack = ((DataPrimitif<TimeCode>)SourceDCProduction.TCTrack).Value;
                DCSettingsID = SourceDCProduction.DCSettingsID.Value;
                ParentID = SourceDCProduction.ParentID.Value;
                Guid = SourceDCProduction.Guid.Value;
                Owner = SourceDCProduction.Owner.Value;
                // InBin and EDLStatus are read directly, without .Value, unlike the other fields.
                InBin = SourceDCProduction.InBin;
                EDLStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCEDLStatusType(SourceDCProduction.EDLStatus);
                // When the source has a profile, a new control profile is created and filled from
                // it through its internal From, instead of storing the logic profile itself.
                if (SourceDCProduction.Profile != null)
                {
                    ICtrlMetaDataProfile profile = CtrlFactory.Instance.CreateICtrlMetaDataProfile("From DCProduction");
                    ((ICtrlMetaDataProfileInternal)profile).From(SourceDCProduction.Profile);
                    Profile = profile;
                }
                // The bin is looked up by BinID through the logic bin service, and its ReturnValue
                // is taken as the bin.
                Bin = CtrlStatic.Instance.CtrlLogicBinSL.GetBin(SourceDCProduction.BinID.Value).ReturnValue;
            }
            catch (Exception e)
            {
                // Logged and not thrown; fields set before the failure stay set.
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
        }

        /// <summary>
        /// Convert a DCProduction to an ILogicDCProduction
        /// </summary>
        /// <returns></returns>
        public override ILogicDCProduction To()
        {
            try
            {
                // A wrapper never filled by From or SetInternal gets a fresh logic object here and
                // keeps it for later calls.
                if (SourceDCProduction == null)
                {
                    SourceDCProduction = LogicFactory.Instance.CreateILogicDCProduction("ILogicDCProduction To");
                }
                // Worked case: ID 42 writes 42 into the existing DataPrimitif, while ID -1
                // replaces it with a new empty DataPrimitif<int>, leaving the ID unset on the
                // logic side. DCSettingsID, BinID and Guid follow the same pattern below.
                if (ID > -1)
                {
                    SourceDCProduction.ID.Value = ID;
                }
                else
                {
                    SourceDCProduction.ID = new DataPrimitif<int>();
                }
                if (DCSettingsID > -1)
                {
                    SourceDCProduction.DCSettingsID.Value = DCSettingsID;
                }
                else
                {
                    SourceDCProduction.DCSettingsID = new DataPrimitif<int>();
                }
                // Both checks are needed: a null bin, or one whose ID is negative, gives an empty
                // BinID.
                if (Bin != null && Bin.ID > -1)
                {
                    SourceDCProduction.BinID.Value = Bin.ID;
                }
                else
                {
                    SourceDCProduction.BinID = new DataPrimitif<int>();
                }
                if (Guid == Guid.Empty)
                {
                    SourceDCProduction.Guid = new DataPrimitif<Guid>();
                }
                else
                {
                    SourceDCProduction.Guid.Value = Guid;
                }

                SourceDCProduction.Name.Value = Name;
                SourceDCProduction.CreationDate.Value = CreationDate;
                SourceDCProduction.CurrentScene.Value = CurrentScene;
                SourceDCProduction.Type.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCProductionType(Type);
                SourceDCProduction.Left.Value = Left;
                SourceDCProduction.Right.Value = Right;
                SourceDCProduction.Level.Value = Level;
                ((DataPrimitif<TimeCode>)SourceDCProduction.TCTrack).Value = TCTrack;
                SourceDCProduction.ParentID.Value = ParentID;
                SourceDCProduction.InBin = InBin;
                SourceDCProduction.Owner.Value = Owner;
                SourceDCProduction.EDLStatus = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCEDLStatusType(EDLStatus);

                // Profile is converted through its internal To; a null Profile clears the logic
                // profile.
                if (Profile != null)
                {
                    SourceDCProduction.Profile = ((ICtrlDataBaseInternal<ILogicMetaDataProfile>)Profile).To();
                }
                else
                {
                    SourceDCProduction.Profile = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }

            // Returned even after a logged exception, so the caller may get a partly updated
            // object, or null if no logic object could be created.
            return SourceDCProduction;
        }
        #endregion

        /// <summary>
        /// Asks the logic layer for the production paths of ParentID. If that throws, the exception
        /// is logged and the default result holding string.Empty is returned.
        /// </summary>
        public ReturnCodeGeneric<string> GetParentPath()
        {
            ReturnCodeGeneric<string> rc = new ReturnCodeGeneric<string>(string.Empty);
            try
            {
                rc = LogicStatic.Instance.DirectorsCutStatic.GetProductionPaths(ParentID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
            return rc;
        }

        /// <summary>
        /// With no SourceDCProduction the result is false, even when other is also null; otherwise
        /// the logic object's own Equals decides.
        /// </summary>
        public bool Equals(ILogicDCProduction other)
        {
            if (SourceDCProduction == null)
            {
                return false;
            }
            return SourceDCProduction.Equals(other);
        }
        /// <summary>
        /// Another wrapper exposing ICtrlDCProductionPrivate is compared by its SourceDCProduction,
        /// so two distinct wrappers can be equal through the logic objects they hold. Any other
        /// object falls through to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj is ICtrlDCProductionPrivate)
            {
                return Equals(((ICtrlDCProductionPrivate)obj).SourceDCProduction);
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Hashes SourceDCProduction when present, to match Equals. Until From, To or SetInternal
        /// sets it, the base hash is used.
        /// </summary>
        public override int GetHashCode()
        {
            if(SourceDCProduction == null)
            {
                return base.GetHashCode();
            }
            return SourceDCProduction.GetHashCode();
        }
    }
}
