/*
 * Keeps a swap-audio configuration as five DataPrimitif values (name, configuration string, mix
 * duration, user ID and ID), which move to and from the data-access object through CopyFrom.
 * InitField must run before any copy, because the properties stay null until it creates them, and
 * both constructors call it first. To and Clone each ask a factory for a fresh target object and
 * copy the five values into it. Equality looks at ID alone.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ConfigSwapAudio : ILogicInternalConfigSwapAudio, ICloneable, IEquatable<ILogicConfigSwapAudio>
    {
        #region Public data members

        public DataPrimitif<string> ConfigName { get; private set; }
        public DataPrimitif<string> ConfigSwapAudioStr { get; private set; }
        public DataPrimitif<int> MixDuration { get; private set; }
        public DataPrimitif<int> UserId { get; private set; }
        public DataPrimitif<int> ID { get; private set; }

        #endregion

        protected string m_LogType = "LogicData";

        #region Contructor
        public ConfigSwapAudio()
        {
            InitField();
        }
    
        /// <summary>
        /// There is no null check here. A null source makes the first CopyFrom throw, the exception
        /// is logged, and the object keeps the empty primitives that InitField made.
        /// </summary>
        public ConfigSwapAudio(IDAConfigSwapAudio _obj)
        {
            try
            {
                InitField();
                ConfigName.CopyFrom(_obj.ConfigName);
                ConfigSwapAudioStr.CopyFrom(_obj.ConfigSwapAudioStr);
                MixDuration.CopyFrom(_obj.MixDuration);
                UserId.CopyFrom(_obj.UserId);
                ID.CopyFrom(_obj.ID);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
        }

        private void InitField()
        {
            try
            {
                ConfigName = new DataPrimitif<string>();
                ConfigSwapAudioStr = new DataPrimitif<string>();
                UserId = new DataPrimitif<int>();
                MixDuration = new DataPrimitif<int>();
                ID = new DataPrimitif<int>();
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
        }
        #endregion Contructor

        #region convert members

        /// <summary>
        /// Unlike the constructor, this skips a null source and keeps the current values.
        /// </summary>
        public void From(IDAConfigSwapAudio _obj)
        {
            if (_obj != null)
            {
                ConfigName.CopyFrom(_obj.ConfigName);
                ConfigSwapAudioStr.CopyFrom(_obj.ConfigSwapAudioStr);
                MixDuration.CopyFrom(_obj.MixDuration);
                UserId.CopyFrom(_obj.UserId);
                ID.CopyFrom(_obj.ID);
            }
        }

        /// <summary>
        /// Each call creates a new data-access object through the factory. It is returned even if a
        /// copy step throws, holding only the values copied before the failure.
        /// </summary>
        public IDAConfigSwapAudio To()
        {
		    IDAConfigSwapAudio _ret = DAFactory.Instance.CreateIDAConfigSwapAudio("To");
            try
            {
                _ret.ConfigName.CopyFrom(ConfigName);
                _ret.ConfigSwapAudioStr.CopyFrom(ConfigSwapAudioStr);
                _ret.MixDuration.CopyFrom(MixDuration);
                _ret.UserId.CopyFrom(UserId);
                _ret.ID.CopyFrom(ID);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _ret;
        }
 
        #endregion convert members

        #region ICloneable Members

        public object Clone()
        {
            // The as cast yields null when the factory's object does not implement the internal
            // interface. The first CopyFrom then throws, the catch logs it, and null is returned.
            ILogicInternalConfigSwapAudio _clone = LogicFactory.Instance.CreateILogicConfigSwapAudio("SwapAudio - Clone") as ILogicInternalConfigSwapAudio;
            try
            {
                _clone.ConfigName.CopyFrom(ConfigName);
                _clone.ConfigSwapAudioStr.CopyFrom(ConfigSwapAudioStr);
                _clone.MixDuration.CopyFrom(MixDuration);
                _clone.UserId.CopyFrom(UserId);
                _clone.ID.CopyFrom(ID);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _clone;
        }

        #endregion ICloneable Members

        #region IEquatable<ILogicConfigSwapAudio> Members

        /// <summary>
        /// Equality is by ID only: two configurations with ID 7 but different names or mix
        /// durations are equal.
        /// </summary>
        public bool Equals(ILogicConfigSwapAudio other)
        {
            return (this.ID.Value == ((ILogicInternalConfigSwapAudio)other).ID.Value);
        }

        #endregion
    }
}
