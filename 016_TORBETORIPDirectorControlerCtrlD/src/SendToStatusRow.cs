/*
 * Represents one send-to row whose Type selects system, project or user, with four status flags
 * that are turned into a filter token. When a flag setter changes its value, it rebuilds Token
 * through UpdateToken before raising its own change notification. UpdateToken creates a new root
 * token and appends one status son per set flag in the fixed order Not Sent, In Progress, Failed,
 * Succeeded, separated by OR operator sons and labelled to read as one parenthesised group. It
 * ends by toggling Parent.Refresh, so Parent must be assigned before any flag changes.
 */
using System;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Controler.CtrlFilters;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// GfxViewModelBase supplies the OnPropertyChanged used by every setter here.
    /// </summary>
    internal class SendToStatusRow : GfxViewModelBase, ICtrlSendToStatusRowInternal
    {
        #region [Properties accessor]
        object m_Icon;
        public object Icon
        {
            get { return m_Icon; }
            set
            {
                if (m_Icon != value)
                {
                    m_Icon = value;
                    OnPropertyChanged("Icon");
                }
            }
        }

        /// <summary>
        /// UpdateToken puts Id into a different argument of CreateICtrlSendToStatus depending on
        /// Type.
        /// </summary>
        int m_Id;
        public int Id
        {
            get { return m_Id; }
            set
            {
                if (m_Id != value)
                {
                    m_Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Name, Id and Type do not call UpdateToken, so changing them leaves the current token
        /// labels and values as they are until the next flag change.
        /// </summary>
        string m_Name;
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

        /// <summary>
        /// The four flags call UpdateToken between storing the value and notifying, so listeners of
        /// the flag already find the rebuilt Token; setting a flag to its current value rebuilds
        /// nothing.
        /// </summary>
        bool m_NotSend;
        public bool NotSend
        {
            get { return m_NotSend; }
            set
            {
                if (m_NotSend != value)
                {
                    m_NotSend = value;
                    UpdateToken();
                    OnPropertyChanged("NotSend");
                }
            }
        }

        bool m_InProgress;
        public bool InProgress
        {
            get { return m_InProgress; }
            set
            {
                if (m_InProgress != value)
                {
                    m_InProgress = value;
                    UpdateToken();
                    OnPropertyChanged("InProgress");
                }
            }
        }

        bool m_Failed;
        public bool Failed
        {
            get { return m_Failed; }
            set
            {
                if (m_Failed != value)
                {
                    m_Failed = value;
                    UpdateToken();
                    OnPropertyChanged("Failed");
                }
            }
        }

        bool m_Succeeded;
        public bool Succeeded
        {
            get { return m_Succeeded; }
            set
            {
                if (m_Succeeded != value)
                {
                    m_Succeeded = value;
                    UpdateToken();
                    OnPropertyChanged("Succeeded");
                }
            }
        }
        /// <summary>
        /// UpdateToken reads Parent without a null check, so a flag change before Parent is
        /// assigned throws NullReferenceException.
        /// </summary>
        CtrlFilters.ICtrlSendTo m_Parent;
        public CtrlFilters.ICtrlSendTo Parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent != value)
                {
                    m_Parent = value;
                    OnPropertyChanged("Parent");
                }
            }
        }

        /// <summary>
        /// Each UpdateToken run assigns a newly created token here, which raises a "Token" change
        /// whenever the new reference differs from the old one.
        /// </summary>
        ICtrlToken m_Token;
        public ICtrlToken Token
        {
            get { return m_Token; }
            set
            {
                if (m_Token != value)
                {
                    m_Token = value;
                    OnPropertyChanged("Token");
                }
            }
        }

        /// <summary>
        /// Working reference for the son currently being built; after UpdateToken it points at the
        /// last son appended.
        /// </summary>
        ICtrlTokenInternal tokenSon;

        CtrlSendToType m_Type;
        public CtrlSendToType Type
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
        #endregion

        #region [Methods]
        /// <summary>
        /// Starts from a new root token each time, so no sons from the previous state are carried
        /// over. Each status block checks whether sons already exist. If they do, it appends an OR
        /// operator shown as "-" and then a status son without the name; if not, the status son
        /// carries the row name. The group opens on the first son and closes on the last set flag.
        /// Example: with Name "A", InProgress and Failed set, the sons are "A (In Progress", "-",
        /// "Failed)", which read together as "A (In Progress - Failed)". With no flag set, no son
        /// is added.
        /// </summary>
        void UpdateToken()
        {
            
            // Creates the internal token object
            Token = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);

            // Creates the internal token son object
            if (NotSend == true)
            {
                tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                // For System the Id is the last argument, for Project the fourth, and for User the
                // second in the three-argument overload, with -1 in the unused id arguments; for
                // any other Type value, Value is not assigned.
                tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                // If there is a System or Project in the ctrlToke, I create the corresponding ctrlToken
                if (Type == CtrlSendToType.System)
                    tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.NotSend, -1, Id);
                else if (Type == CtrlSendToType.Project)
                    tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.NotSend, Id, -1);
                else if (Type == CtrlSendToType.User)
                    tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.NotSend);

                // NotSend is checked first, so its son always leads and carries the name; it
                // closes as "A (Not Sent)" only when no later flag is set and otherwise stays open
                // for a later son to close.
                if (InProgress == false && Failed == false && Succeeded == false)
                {
                    tokenSon.OriginalValue = Name + " (Not Sent)";
                    tokenSon.OriginalValueFilter = Name + " (Not Sent)";
                }
                else
                {
                    tokenSon.OriginalValue = Name + " (Not Sent";
                    tokenSon.OriginalValueFilter = Name + " (Not Sent";
                }

                Token.Sons.Add(tokenSon);
            }

            if (InProgress == true)
            {
                // Sons exist here only because NotSend added one, so an OR separator is inserted
                // and this status son omits the name.
                if (Token.Sons.Count > 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType.OPERATOR;
                    tokenSon.Value = CtrlTokenOperator.OR;
                    tokenSon.OriginalValue = "-";
                    tokenSon.OriginalValueFilter = "-";
                    Token.Sons.Add(tokenSon);

                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.InProgress, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.InProgress, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.InProgress);

                    // The closing parenthesis goes on this son only when neither Failed nor
                    // Succeeded will append a son after it.
                    if (Failed == false && Succeeded == false)
                    {
                        tokenSon.OriginalValue = "In Progress)";
                        tokenSon.OriginalValueFilter = "In Progress)";
                    }
                    else
                    {
                        tokenSon.OriginalValue = "In Progress";
                        tokenSon.OriginalValueFilter = "In Progress";
                    }

                    Token.Sons.Add(tokenSon);
                }

                // Reached only when no earlier son exists, because the branch above leaves the
                // count above zero; here In Progress is the first son and opens the group with the
                // name.
                if (Token.Sons.Count == 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.InProgress, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.InProgress, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.InProgress);

                    if (Failed == false && Succeeded == false)
                    {
                        tokenSon.OriginalValue = Name + " (In Progress)";
                        tokenSon.OriginalValueFilter = Name + " (In Progress)";
                    }
                    else
                    {
                        tokenSon.OriginalValue = Name + " (In Progress";
                        tokenSon.OriginalValueFilter = Name + " (In Progress";
                    }

                    Token.Sons.Add(tokenSon);
                }
            }

            if (Failed == true)
            {
                if (Token.Sons.Count > 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType.OPERATOR;
                    tokenSon.Value = CtrlTokenOperator.OR;
                    tokenSon.OriginalValue = "-";
                    tokenSon.OriginalValueFilter = "-";
                    Token.Sons.Add(tokenSon);

                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Failed, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Failed, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.Failed);

                    // Only Succeeded can follow Failed, so Failed closes the group unless
                    // Succeeded is also set.
                    if (Succeeded == false)
                    {
                        tokenSon.OriginalValue = "Failed)";
                        tokenSon.OriginalValueFilter = "Failed)";
                    }
                    else
                    {
                        tokenSon.OriginalValue = "Failed";
                        tokenSon.OriginalValueFilter = "Failed";
                    }

                    Token.Sons.Add(tokenSon);
                }

                if (Token.Sons.Count == 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Failed, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Failed, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.Failed);

                    if (Succeeded == false)
                    {
                        tokenSon.OriginalValue = Name + " (Failed)";
                        tokenSon.OriginalValueFilter = Name + " (Failed)";
                    }
                    else
                    {
                        tokenSon.OriginalValue = Name + " (Failed";
                        tokenSon.OriginalValueFilter = Name + " (Failed";
                    }

                    Token.Sons.Add(tokenSon);
                }
            }

            if (Succeeded == true)
            {
                if (Token.Sons.Count > 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType.OPERATOR;
                    tokenSon.Value = CtrlTokenOperator.OR;
                    tokenSon.OriginalValue = "-";
                    tokenSon.OriginalValueFilter = "-";
                    Token.Sons.Add(tokenSon);

                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Sent, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Sent, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.Sent);

                    // Succeeded is checked last, so its label always closes the group, whether or
                    // not other sons precede it.
                    tokenSon.OriginalValue = "Succeeded)";
                    tokenSon.OriginalValueFilter = "Succeeded)";

                    Token.Sons.Add(tokenSon);
                }

                if (Token.Sons.Count == 0)
                {
                    tokenSon = CtrlFactoryInternal.Instance.CreateICtrlToken(m_LogType);
                    tokenSon.Type = CtrlDetectFormatType._ICtrlSendToStatus;

                    if (Type == CtrlSendToType.System)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Sent, -1, Id);
                    else if (Type == CtrlSendToType.Project)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, -1, CtrlSendToStatus.Sent, Id, -1);
                    else if (Type == CtrlSendToType.User)
                        tokenSon.Value = CtrlFactory.Instance.CreateICtrlSendToStatus(m_LogType, Id, CtrlSendToStatus.Sent);

                    tokenSon.OriginalValue = Name + " (Succeeded)";
                    tokenSon.OriginalValueFilter = Name + " (Succeeded)";

                    Token.Sons.Add(tokenSon);
                }
            }

            // Toggles rather than sets Parent.Refresh, so its value changes on every rebuild
            // whatever it was before.
            Parent.Refresh = !Parent.Refresh;
        }

        /// <summary>
        /// Empty override: disposing this row runs no cleanup here and does not call the base
        /// Dispose(bool).
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            
        }
        #endregion
        /// <summary>
        /// Passed as the first argument of every factory call in UpdateToken; as a field
        /// initializer it is set before any setter can run.
        /// </summary>
        string m_LogType = "SendToStatusRow";
    }
}
