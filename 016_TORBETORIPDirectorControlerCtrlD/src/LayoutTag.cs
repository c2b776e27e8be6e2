/*
 * Mirrors a logic-layer layout tag as a change-notifying controller object with three values. From
 * stores a clone of the logic tag as SourceLayoutTag and then copies its values in. To writes the
 * current values back into that retained object, creating one through LogicFactory when none
 * exists, and returns it. SetInternal copies values from another controller tag without touching
 * the retained source, and each method logs any exception under m_LogType and carries on.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region "External Usings"

    using System;
    using LogicData = TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicData;

    #endregion

    internal class LayoutTag:
        DataBase<ICtrlLayoutTagInternal,
             LogicData.ILogicLayoutTag>,
             ICtrlLayoutTagInternal
    {
        #region ICtrlLayoutTag Members

        private string m_Object;
        public string Object
        {
            get { return m_Object; }
            set
            {
                // The guard means assigning an equal value raises no notification; Type and FormID
                // follow the same pattern.
                if (m_Object != value)
                {
                    m_Object = value;
                    OnPropertyChanged("Object");
                }
            }
        }

        private int m_Type = 0;
        public int Type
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

        private int m_FormID;
        public int FormID
        {
            get { return m_FormID; }
            set
            {
                if (m_FormID != value)
                {
                    m_FormID = value;
                    OnPropertyChanged("FormID");
                }
            }
        }

        #endregion

        /// <summary>
        /// Set by From or created by To, then reused: every later To writes into and returns this
        /// same instance.
        /// </summary>
        public LogicData.ILogicLayoutTag SourceLayoutTag { get; private set; }

        public LayoutTag()
        {
        }

        /// <summary>
        /// Values go through the setters, so only those that differ notify; a null _obj throws on
        /// the first read, which is logged and leaves everything unchanged.
        /// </summary>
        public override void SetInternal(ICtrlLayoutTagInternal _obj)
        {
            try
            {
                this.Object = _obj.Object;
                this.Type = _obj.Type;
                this.FormID = _obj.FormID;
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
        }

        public override void From(LogicData.ILogicLayoutTag _obj)
        {
            try
            {
                // The kept object is the result of _obj.Clone(), not _obj, so To later writes into
                // that result.
                this.SourceLayoutTag =
                    (LogicData.ILogicLayoutTag)_obj.Clone();

                // A null value wrapper on the clone throws here, and the fields not yet reached
                // keep their previous values.
                this.Object = this.SourceLayoutTag.Object.Value;
                this.Type = this.SourceLayoutTag.Type.Value;
                this.FormID = this.SourceLayoutTag.FormID.Value;
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
        }

        public override LogicData.ILogicLayoutTag To()
        {
            try
            {
                // Covers a tag filled only by SetInternal or the setters and never by From.
                if (this.SourceLayoutTag == null)
                {
                    this.SourceLayoutTag = Logic.LogicFactory.Instance.
                            CreateILogicLayoutTag("CtrlData");
                }

                this.SourceLayoutTag.Object.Value = Object;
                this.SourceLayoutTag.Type.Value = Type;
                this.SourceLayoutTag.FormID.Value = FormID;
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            // Returned even when writing stopped partway; it stays null only if creating the logic
            // tag threw.
            return this.SourceLayoutTag;
        }

        #region IEquatable<ILogicLayoutTag> Members

        /// <summary>
        /// Compares through the retained source only; before From or To has set it, the dereference
        /// throws, which is logged and reported as false.
        /// </summary>
        public bool Equals(ILogicLayoutTag other)
        {
            try
            {
                return SourceLayoutTag.Equals(other);
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
                return false;
            }
        }

        #endregion
    }
}
