/*
 * Holds an AVH template's ID, gain, left and right values, name, owning user and visible channels,
 * each in a DataPrimitif wrapper, and moves those values between this logic object and the
 * data-access IDAAVHTemplate. From reads a data object into the wrappers, To builds a new data
 * object from them, and Clone makes another logic template through the internal factory; all three
 * copy field by field with CopyFrom. Any exception is logged under m_LogType and swallowed, so
 * callers get a partially filled or null result instead of an error.
 */
#region using

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

#endregion




namespace TORBETOR.IPDirector.Logic.LogicData
{
    // ReSharper disable once InconsistentNaming
    internal class AvhTemplate : ILogicInternalAvhTemplate
    {
        /// <summary>
        /// Serves both as the log source name and as the label passed to DAFactory in To.
        /// </summary>
        protected string m_LogType = "AvhTemplate";
        public DataPrimitif<int> ID { get; set; }
        public DataPrimitif<int> Gain { get; set; }
        public DataPrimitif<byte> Left { get; set; }
        public DataPrimitif<string> Name { get; set; }
        public DataPrimitif<byte> Right { get; set; }
        public DataPrimitif<int> UserID { get; set; }
        public DataPrimitif<int> VisibleChannels { get; set; }


        /// <summary>
        /// Every wrapper is allocated here because From, To and Clone call CopyFrom on them and
        /// would fail on a null one; if an allocation throws, the wrappers after it stay null.
        /// </summary>
        public AvhTemplate()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Gain = new DataPrimitif<int>();
                Left = new DataPrimitif<byte>();
                Name = new DataPrimitif<string>();
                Right = new DataPrimitif<byte>();
                UserID = new DataPrimitif<int>();
                VisibleChannels = new DataPrimitif<int>();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// If the factory call throws, null is returned; if a later CopyFrom throws, the new
        /// template is returned with only the fields copied before the failure.
        /// </summary>
        public object Clone()
        {
            ILogicInternalAvhTemplate _newAvhTemplate = null;

            try
            {
                _newAvhTemplate = LogicFactoryInternal.Instance.CreateILogicAvhTemplate("AvhTemplate - Clone");

                _newAvhTemplate.ID.CopyFrom(ID);
                _newAvhTemplate.Gain.CopyFrom(Gain);
                _newAvhTemplate.Left.CopyFrom(Left);
                _newAvhTemplate.Name.CopyFrom(Name);
                _newAvhTemplate.Right.CopyFrom(Right);
                _newAvhTemplate.UserID.CopyFrom(UserID);
                _newAvhTemplate.VisibleChannels.CopyFrom(VisibleChannels);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _newAvhTemplate;
        }

        /// <summary>
        /// Identity is the ID value alone, so two templates with the same ID but different gain or
        /// channels compare equal. Returns false if other is not an ILogicInternalAvhTemplate.
        /// </summary>
        public bool Equals(ILogicBin other)
        {
            return (other is ILogicInternalAvhTemplate) && (((ILogicInternalAvhTemplate)other).ID.Value == ID.Value);
        }

        /// <summary>
        /// A null data object is ignored and the current values are kept.
        /// </summary>
        public void From(IDAAVHTemplate _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    ID.CopyFrom(_daObject.ID);
                    Gain.CopyFrom(_daObject.Gain);
                    Left.CopyFrom(_daObject.Left);
                    Name.CopyFrom(_daObject.Name);
                    Right.CopyFrom(_daObject.Right);
                    UserID.CopyFrom(_daObject.UserID);
                    VisibleChannels.CopyFrom(_daObject.VisibleChannels);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Like Clone, the result is null if creation fails and only partly filled if a copy
        /// throws, so callers of To should check it before handing it to the data layer.
        /// </summary>
        public IDAAVHTemplate To()
        {
            IDAAVHTemplate _daObject = null;

            try
            {
                _daObject = DAFactory.Instance.CreateIDAAVHTemplate(m_LogType);

                _daObject.ID.CopyFrom(ID);
                _daObject.Gain.CopyFrom(Gain);
                _daObject.Left.CopyFrom(Left);
                _daObject.Name.CopyFrom(Name);
                _daObject.Right.CopyFrom(Right);
                _daObject.UserID.CopyFrom(UserID);
                _daObject.VisibleChannels.CopyFrom(VisibleChannels);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _daObject;
        }
    }
}
