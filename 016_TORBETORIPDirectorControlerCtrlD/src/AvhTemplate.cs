/*
 * Controller-side template holding gain, left and right bytes, name, user ID and visible channel
 * count, copied field by field to and from the logic template. From reads each logic field through
 * an explicit cast. To creates a new logic template from the logic factory and writes each field
 * into its Value. SetInternal copies from another controller template. Each conversion logs
 * exceptions. To returns null if the factory call failed, or a partly filled template if a later
 * assignment failed.
 */
using System;
using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class AvhTemplate :
        DataBase<ICtrlAvhTemplateInternal, ILogicAvhTemplate>, ICtrlAvhTemplateInternal
    {

        public int ID
        {
            get;
            set;
        }

        public int Gain
        {
            get;
            set;
        }

        public byte Left
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public byte Right
        {
            get;
            set;
        }

        public int UserID
        {
            get;
            set;
        }

        public int VisibleChannels
        {
            get;
            set;
        }
        #region DataBaseInterface

        #region OVERRIDE

        public override void SetInternal(ICtrlAvhTemplateInternal _obj)
        {
            try
            {
                ID = _obj.ID;
                // Apart from ID, fields are read through the public ICtrlAvhTemplate view of the
                // argument. If that cast yields null, the throw is logged and the remaining fields
                // keep their values.
                Gain = (_obj as ICtrlAvhTemplate).Gain;
                Left = (_obj as ICtrlAvhTemplate).Left;
                Name = (_obj as ICtrlAvhTemplate).Name;
                Right = (_obj as ICtrlAvhTemplate).Right;
                UserID = (_obj as ICtrlAvhTemplate).UserID;
                VisibleChannels = (_obj as ICtrlAvhTemplate).VisibleChannels;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public override void From(ILogicAvhTemplate _obj)
        {
            try
            {
                // The casts rely on explicit conversions defined on the logic field types. ID is
                // not read here, so it keeps its current value.
                Gain = (int)_obj.Gain;
                Left = (byte)_obj.Left;
                Name = (string)_obj.Name;
                Right = (byte)_obj.Right;
                UserID = (int)_obj.UserID;
                VisibleChannels = (int)_obj.VisibleChannels;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public override ILogicAvhTemplate To()
        {
            ILogicAvhTemplate TempObj = null;
            try
            {
                TempObj = LogicFactory.Instance.CreateILogicAvhTemplate(m_LogType);
                TempObj.Gain.Value = Gain;
                TempObj.Left.Value = Left;
                TempObj.Name.Value = Name;
                TempObj.Right.Value = Right;
                TempObj.UserID.Value = UserID;
                TempObj.VisibleChannels.Value = VisibleChannels;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return TempObj;
        }

        #endregion
        #endregion
        #region IEquatable<ILogicAvhTemplate> Members

        /// <summary>
        /// Templates match on Name alone: the logic name's Value is compared with this Name by
        /// string equality, and all other fields are ignored.
        /// </summary>
        public bool Equals(ILogicAvhTemplate other)
        {
            return other.Name.Value.Equals(this.Name);
        }
        #endregion
    }
}
