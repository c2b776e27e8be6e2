/*
 * Holds one batch item in the logic layer and moves it between this form and the IDAVtrBatchItem
 * storage record. The loading constructor and From() copy each scalar field, then rebuild the
 * keyword, group and send-to lists by turning every stored entry into a logic object through the
 * factories. To() goes the other way: it clears the new record's three lists and refills them from
 * each entry's own To(). Save() builds a record with To() and writes it, Clone() copies everything
 * into a fresh item made by the internal factory, and Equals() matches items by ID alone.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements the internal batch-item interface, so the settable properties below are also what
    /// Clone() uses to fill the copy it gets back from the factory.
    /// </summary>
    internal class BatchItem : ILogicInternalBatchItem
    {
        #region constructor
        /// <summary>
        /// Gives the lists and time codes real objects so that an item built without a record, or
        /// from a null one, can go through To(), Clone() or the list loops without meeting a null
        /// list or time code. VideoFormat starts as a fixed enum value that a loaded record
        /// replaces, while the string fields stay null until set.
        /// </summary>
        public BatchItem()
        {
            Type = new CIPRemoteConstants.FillAndKeyType();
            TcIn = new TimeCode();
            TcOut = new TimeCode();
            Status = new CIPRemoteConstants.VtrBatchStatus();
            VideoFormat = (CIPRemoteConstants.LSM_Video)2;
            Job = new CIPRemoteConstants.VtrJobType();
            PrimaryTC = new CIPRemoteConstants.TC_PRIMARY();
            Keywords = new List<ILogicKeyword>();
            Groups = new List<ILogicUser>();
            SendTo = new List<ILogicBatchItemSendTo>();
            // Stays true unless a loaded record sets it to false. Both From() and the loading
            // constructor read this flag back.
            UsePostfixNameCounter = true; // default value. In version before the field wasn't checked while checking bin or playListitem while deep checking
        }

        /// <summary>
        /// Loads from a storage item after the default constructor has run, so a null argument
        /// leaves every default in place. BatchListID, ClipNameFormatString, Guardband and
        /// UsePostfixNameCounter are read here as in From().
        /// </summary>
        public BatchItem(IDAVtrBatchItem _BatchItem)
            : this()
        {
            // A null record leaves every default from the parameterless constructor untouched.
            if (_BatchItem != null)
            {
                ID = _BatchItem.ID.Value;
                BatchListID = _BatchItem.BatchListID.Value;
                UserID = _BatchItem.UserID.Value;
                Position = _BatchItem.Position.Value;
                DigitizePosition = _BatchItem.DigitizePosition.Value;
                ClipName = _BatchItem.ClipName.Value;
                TapeID = _BatchItem.TapeID.Value;
                VarID = _BatchItem.VarID.Value;
                UmID = _BatchItem.UmID.Value;
                Level = _BatchItem.Level.Value;
                Type = _BatchItem.Type.Value;
                // The time codes are taken from .Value without a Clone() call here, whereas From()
                // clones them.
                TcIn = _BatchItem.TcIn.Value;
                TcOut = _BatchItem.TcOut.Value;
                Duration = _BatchItem.Duration.Value;
                Status = _BatchItem.Status.Value;
                Job = _BatchItem.Job.Value;
                PrimaryTC = _BatchItem.PrimaryTC.Value;
                ErrorMessage = _BatchItem.ErrorMessage.Value;
                ClipNameFormatString = _BatchItem.ClipNameFormatString.Value;
                Guardband = _BatchItem.Guardband.Value;
                UsePostfixNameCounter = _BatchItem.UsePostfixNameCounter.Value;

                // A list is replaced only when the record holds entries, so a null or empty list
                // in the record leaves the empty list the default constructor made.
                if ((_BatchItem.Keywords != null) && (_BatchItem.Keywords.Count > 0))
                {
                    Keywords = new List<ILogicKeyword>();
                    ILogicKeyword logicKeyword;
                    foreach (IDAKeyword keyword in _BatchItem.Keywords)
                    {
                        // Each keyword object comes from the public factory under this class's log
                        // tag and is then filled from its stored entry.
                        logicKeyword = LogicFactory.Instance.CreateILogicKeyword(m_LogType);
                        // we were getting an ambiguous call issue if I just went (logicKeyword as ILogicInternalKeyword).From(keyword);
                        ((IConvertible<IDAKeyword>)logicKeyword).From(keyword);
                        Keywords.Add(logicKeyword);
                    }
                }

                if ((_BatchItem.Groups != null) && (_BatchItem.Groups.Count > 0))
                {
                    Groups = new List<ILogicUser>();
                    foreach (IDAUsers user in _BatchItem.Groups)
                    {
                        // Group and send-to entries are built and filled in a single call to the
                        // internal factory, which receives the stored entry together with the
                        // caller tag "BatchItem".
                        Groups.Add(LogicFactoryInternal.Instance.CreateILogicUser("BatchItem", user));
                    }
                }

                if ((_BatchItem.SendTo != null) && (_BatchItem.SendTo.Count > 0))
                {
                    SendTo = new List<ILogicBatchItemSendTo>();
                    foreach (IDAVtrBatchItemSendTo sendTo in _BatchItem.SendTo)
                    {
                        SendTo.Add(LogicFactoryInternal.Instance.CreateILogicBatchItemSendTo("BatchItem", sendTo));
                    }
                }
                VideoFormat = _BatchItem.VideoFormat.Value;
            }
        }
        #endregion



        #region Properties
        public int ID { get; set; }
        public int BatchListID { get; set; }
        public int UserID { get; set; }
        public Int16 Position { get; set; }
        public Int16 DigitizePosition { get; set; }
        public string ClipName { get; set; }
        public string TapeID { get; set; }
        public string VarID { get; set; }
        public string UmID { get; set; }
        public System.Byte Level { get; set; }
        public CIPRemoteConstants.FillAndKeyType Type { get; set; }
        public TimeCode TcIn { get; set; }
        public TimeCode TcOut { get; set; }
        public int Duration { get; set; }
        public CIPRemoteConstants.VtrBatchStatus Status { get; set; }
        public CIPRemoteConstants.LSM_Video VideoFormat { get; set; }
        public List<ILogicKeyword> Keywords { get; set; }
        public List<ILogicUser> Groups { get; set; }
        public List<ILogicBatchItemSendTo> SendTo { get; set; }
        public CIPRemoteConstants.VtrJobType Job { get; set; }
        public CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; }
        public string ErrorMessage { get; set; }
        public string ClipNameFormatString { get; set; }
        public Int16 Guardband { get; set; }
        public bool UsePostfixNameCounter { get; set; }
        #endregion



        /// <summary>
        /// Tag used when logging exceptions in Save() and To(), and passed to the keyword factory
        /// when lists are loaded.
        /// </summary>
        protected string m_LogType = "LogicBatchItem";





        #region Methods (Equals, To, From, Clone)
        /// <summary>
        /// Matches any ILogicBatchItem by ID only, so two items that both still carry the default
        /// ID of 0 compare equal even if every other field differs. Objects that are not
        /// ILogicBatchItem fall back to object.Equals, which compares references.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ILogicBatchItem)
            {
                ILogicBatchItem other = (ILogicBatchItem)obj;
                return (this.ID == other.ID);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The result starts as NOT_OK with no value and is only overwritten once To() and
        /// SaveIntoDB(false) both return. If To() failed and returned null, the call on it throws,
        /// which is caught and logged the same way as a failed write, so the caller gets the NOT_OK
        /// result.
        /// </summary>
        public ReturnCodeGeneric<IDAVtrBatchItem> Save()
        {
            ReturnCodeGeneric<IDAVtrBatchItem> rcg = new ReturnCodeGeneric<IDAVtrBatchItem>(
                ReturnCode.NOT_OK,
                null);
            try
            {
                IDAVtrBatchItem idaVtrBatchItem = To();
                // The write is made from the record that To() builds, so the stored lists are
                // exactly the three lists this item holds at the moment of the call.
                rcg.ReturnCode = idaVtrBatchItem.SaveIntoDB(false);
                rcg.ReturnValue = idaVtrBatchItem;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return rcg;
        }

        /// <summary>
        /// Overwrites this item from a record; a null record changes nothing. Unlike the loading
        /// constructor, it stores clones of both time codes and rebuilds all three lists on every
        /// call.
        /// </summary>
        public void From(IDAVtrBatchItem _obj)
        {
            if (_obj != null)
            {
                ID = _obj.ID.Value;
                BatchListID = _obj.BatchListID.Value;
                UserID = _obj.UserID.Value;
                Position = _obj.Position.Value;
                DigitizePosition = _obj.DigitizePosition.Value;
                ClipName = _obj.ClipName.Value;
                TapeID = _obj.TapeID.Value;
                VarID = _obj.VarID.Value;
                UmID = _obj.UmID.Value;
                Level = _obj.Level.Value;
                Type = _obj.Type.Value;
                TcIn = (TimeCode)_obj.TcIn.Value.Clone();
                TcOut = (TimeCode)_obj.TcOut.Value.Clone(); ;
                Duration = _obj.Duration.Value;
                Status = _obj.Status.Value;
                ErrorMessage = _obj.ErrorMessage.Value;
                VideoFormat = _obj.VideoFormat.Value;
                PrimaryTC = _obj.PrimaryTC.Value;
                Job = _obj.Job.Value;
                ClipNameFormatString = _obj.ClipNameFormatString.Value;
                Guardband = _obj.Guardband.Value;
                UsePostfixNameCounter = _obj.UsePostfixNameCounter.Value;

                // A source with no entries leaves an empty list, so entries from an
                // earlier state do not survive a From() with empty collections.
                Keywords = new List<ILogicKeyword>();
                Groups = new List<ILogicUser>();
                SendTo = new List<ILogicBatchItemSendTo>();
                // Entries are converted the same way as in the loading constructor: one new logic
                // object per stored entry, in the record's order.
                if ((_obj.Keywords != null) && (_obj.Keywords.Count > 0))
                {
                    Keywords = new List<ILogicKeyword>();
                    ILogicKeyword logicKeyword;
                    foreach (IDAKeyword keyword in _obj.Keywords)
                    {
                        logicKeyword = LogicFactory.Instance.CreateILogicKeyword(m_LogType);
                        ((IConvertible<IDAKeyword>)logicKeyword).From(keyword);
                        Keywords.Add(logicKeyword);
                    }
                }

                if ((_obj.Groups != null) && (_obj.Groups.Count > 0))
                {
                    Groups = new List<ILogicUser>();
                    foreach (IDAUsers user in _obj.Groups)
                    {
                        Groups.Add(LogicFactoryInternal.Instance.CreateILogicUser("BatchItem", user));
                    }
                }

                if ((_obj.SendTo != null) && (_obj.SendTo.Count > 0))
                {
                    SendTo = new List<ILogicBatchItemSendTo>();
                    foreach (IDAVtrBatchItemSendTo sendTo in _obj.SendTo)
                    {
                        SendTo.Add(LogicFactoryInternal.Instance.CreateILogicBatchItemSendTo("BatchItem", sendTo));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new storage record from the current state. List entries are converted by their
        /// own To(), reached through casts to the internal interfaces, so each entry must implement
        /// those interfaces, or the cast throws. Any exception is logged and whatever was built so
        /// far is returned: null if the factory call failed, or a record filled up to the failing
        /// step.
        /// </summary>
        public IDAVtrBatchItem To()
        {
            IDAVtrBatchItem idaVtrBatchItem = null;
            try
            {
                idaVtrBatchItem = DAFactory.Instance.CreateIDAVtrBatchItem("LogicBatchItem.To");
                idaVtrBatchItem.ID.Value = ID;
                idaVtrBatchItem.BatchListID.Value = BatchListID;
                idaVtrBatchItem.UserID.Value = UserID;
                idaVtrBatchItem.Position.Value = Position;
                idaVtrBatchItem.DigitizePosition.Value = DigitizePosition;
                idaVtrBatchItem.ClipName.Value = ClipName;
                idaVtrBatchItem.TapeID.Value = TapeID;
                idaVtrBatchItem.VarID.Value = VarID;
                idaVtrBatchItem.UmID.Value = UmID;
                idaVtrBatchItem.Level.Value = Level;
                idaVtrBatchItem.Type.Value = Type;
                // Cloning gives the record its own time code objects, so later edits on either
                // side do not reach the other.
                idaVtrBatchItem.TcIn.Value = (TimeCode)TcIn.Clone();
                idaVtrBatchItem.TcOut.Value = (TimeCode)TcOut.Clone();
                idaVtrBatchItem.Duration.Value = Duration;
                idaVtrBatchItem.Status.Value = Status;
                idaVtrBatchItem.ErrorMessage.Value = ErrorMessage;
                idaVtrBatchItem.VideoFormat.Value = VideoFormat;
                idaVtrBatchItem.PrimaryTC.Value = PrimaryTC;
                idaVtrBatchItem.Job.Value = Job;
                idaVtrBatchItem.ClipNameFormatString.Value = ClipNameFormatString;
                idaVtrBatchItem.Guardband.Value = Guardband;
                idaVtrBatchItem.UsePostfixNameCounter.Value = UsePostfixNameCounter;

                // Each list on the new record is cleared before it is filled, so the record ends
                // up holding exactly this item's entries in the same order, whatever the factory
                // put there first.
                idaVtrBatchItem.SendTo.Clear();
                foreach (ILogicBatchItemSendTo logicBatchItemSendTo in SendTo)
                {
                    idaVtrBatchItem.SendTo.Add(((ILogicInternalBatchItemSendTo)logicBatchItemSendTo).To());
                }
                idaVtrBatchItem.Groups.Clear();
                foreach (ILogicUser user in Groups)
                {
                    idaVtrBatchItem.Groups.Add(((ILogicUserInternal)user).To());
                }
                idaVtrBatchItem.Keywords.Clear();
                foreach (ILogicKeyword logicKeyword in Keywords)
                {
                    idaVtrBatchItem.Keywords.Add(((ILogicInternalKeyword)logicKeyword).To());
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return idaVtrBatchItem;
        }

        /// <summary>
        /// Copies scalars and strings directly, clones both time codes, and clones each keyword,
        /// group and send-to entry one by one. The copy comes from the internal factory with a null
        /// record, and the entries are added to its existing lists, which therefore must already
        /// exist. If the factory result is not an ILogicInternalBatchItem, the as-cast gives null
        /// and null is returned.
        /// </summary>
        public object Clone()
        {
            ILogicInternalBatchItem tmp = LogicFactoryInternal.Instance.CreateILogicBatchItem("BatchItem - Clone", null) as ILogicInternalBatchItem;
            if (tmp != null)
            {
                tmp.ID = ID;
                tmp.BatchListID = BatchListID;
                tmp.UserID = UserID;
                tmp.Position = Position;
                tmp.DigitizePosition = DigitizePosition;
                tmp.ClipName = ClipName;
                tmp.TapeID = TapeID;
                tmp.VarID = VarID;
                tmp.UmID = UmID;
                tmp.Level = Level;
                tmp.Type = Type;
                tmp.TcIn = (TimeCode)TcIn.Clone();
                tmp.TcOut = (TimeCode)TcOut.Clone();
                tmp.Duration = Duration;
                tmp.Status = Status;
                tmp.ErrorMessage = ErrorMessage;
                tmp.VideoFormat = VideoFormat;
                tmp.PrimaryTC = PrimaryTC;
                tmp.Job = Job;
                tmp.ClipNameFormatString = ClipNameFormatString;
                tmp.Guardband = Guardband;
                tmp.UsePostfixNameCounter = UsePostfixNameCounter;
                // Entries are added to the new item's lists rather than assigned as whole lists,
                // so the copy never shares a List instance with this item.
                foreach (ILogicKeyword keyword in Keywords)
                {
                    tmp.Keywords.Add((ILogicKeyword)keyword.Clone());
                }
                foreach (ILogicUser user in Groups)
                {
                    tmp.Groups.Add((ILogicUser)user.Clone());
                }
                foreach (ILogicBatchItemSendTo send in SendTo)
                {
                    tmp.SendTo.Add((ILogicBatchItemSendTo)send.Clone());
                }
            }
            return tmp;
        }
        #endregion
    }
}
