/*
 * Represents one saved window of a layout: its location and size, normal-state location and size,
 * window state, index, weight, a data grid GUID and a list of tags. The data-access constructor
 * chains to the default one, so every wrapper exists before From copies into it. From and To map
 * each field between this object and a data-access record, converting tags through the factory and
 * through each tag's own To. Clone builds a fresh form from the factory with cloned tags, and
 * Equals treats forms with the same ID as equal. Exceptions are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using DA = TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class LayoutForm : ILogicInternalLayoutForm
    {
        #region Properties

        /// <summary>
        /// Unlike the other properties this list has a public setter, and From may swap in a new
        /// list instance.
        /// </summary>
        public List<ILogicLayoutTag> Tag { get; set; }
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<int> LayOutID { get; private set; }
        public DataPrimitif<int> Type { get; private set; }
        public DataPrimitif<int> LocX { get; private set; }
        public DataPrimitif<int> LocY { get; private set; }
        public DataPrimitif<int> SizeH { get; private set; }
        public DataPrimitif<int> SizeW { get; private set; }
        public DataPrimitif<int> NormalLocX { get; private set; }
        public DataPrimitif<int> NormalLocY { get; private set; }
        public DataPrimitif<int> NormalSizeH { get; private set; }
        public DataPrimitif<int> NormalSizeW { get; private set; }
        public DataPrimitif<int> WindowState { get; private set; }
        public DataPrimitif<bool> HasTittleBar { get; private set; }
        public DataPrimitif<int> Index { get; private set; }
        public DataPrimitif<int> Weight { get; private set; }
        public DataPrimitif<Guid> DataGridGuid { get; private set; }
        public DataPrimitif<bool> IsMaximized { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// As a field initializer it is set before any constructor body runs, so the catch blocks
        /// below can already use it.
        /// </summary>
        protected string m_LogType = "LogicLayoutForm";

        public LayoutForm()
        {
            try
            {
                // Each wrapper is created here so that From, To and Clone can call CopyFrom on
                // them without null checks.
                Tag = new List<ILogicLayoutTag>();
                ID = new DataPrimitif<int>();
                LayOutID = new DataPrimitif<int>();
                Type = new DataPrimitif<int>();
                LocX = new DataPrimitif<int>();
                LocY = new DataPrimitif<int>();
                SizeH = new DataPrimitif<int>();
                SizeW = new DataPrimitif<int>();
                NormalLocX = new DataPrimitif<int>();
                NormalLocY = new DataPrimitif<int>();
                NormalSizeH = new DataPrimitif<int>();
                NormalSizeW = new DataPrimitif<int>();
                WindowState = new DataPrimitif<int>();
                HasTittleBar = new DataPrimitif<bool>();
                Index = new DataPrimitif<int>();
                Weight = new DataPrimitif<int>();
                DataGridGuid = new DataPrimitif<Guid>();
                IsMaximized = new DataPrimitif<bool>();
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Chaining to the default constructor creates the wrappers first; a null record then
        /// leaves them at their fresh values, because From ignores null.
        /// </summary>
        public LayoutForm(DA.DADataObject.IDALayOutForm _daObject)
            : this()
        {
            try
            {
                this.From(_daObject);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void From(DA.DADataObject.IDALayOutForm _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    // Every field goes through CopyFrom on the existing wrapper, so the wrapper
                    // instances made in the constructor stay in place.
                    this.ID.CopyFrom(_daObject.ID);
                    this.LayOutID.CopyFrom(_daObject.LayOutID);
                    this.Type.CopyFrom(_daObject.Type);
                    this.LocX.CopyFrom(_daObject.LocX);
                    this.LocY.CopyFrom(_daObject.LocY);
                    this.SizeH.CopyFrom(_daObject.SizeH);
                    this.SizeW.CopyFrom(_daObject.SizeW);
                    this.NormalLocX.CopyFrom(_daObject.NormalLocX);
                    this.NormalLocY.CopyFrom(_daObject.NormalLocY);
                    this.NormalSizeH.CopyFrom(_daObject.NormalSizeH);
                    this.NormalSizeW.CopyFrom(_daObject.NormalSizeW);
                    this.WindowState.CopyFrom(_daObject.WindowState);
                    this.HasTittleBar.CopyFrom(_daObject.HasTittleBar);
                    this.Index.CopyFrom(_daObject.Index);
                    this.Weight.CopyFrom(_daObject.Weight);
                    this.DataGridGuid.CopyFrom(_daObject.DataGridGuid);
                    this.IsMaximized.CopyFrom(_daObject.IsMaximized);

                    // Tags are replaced only when the record has at least one; a null or empty tag
                    // list keeps the tags this form already held rather than clearing them.
                    if (_daObject.Tag != null && _daObject.Tag.Count > 0)
                    {
                        Tag = new List<ILogicLayoutTag>();
                        foreach (DA.DADataObject.IDALayOutTag _daTag in _daObject.Tag)
                            Tag.Add(LogicFactoryInternal.Instance.CreateILogicLayoutTag("LogicLayouForm", _daTag));
                    }
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public DA.DADataObject.IDALayOutForm To()
        {
            // A new record is created on each call and outside the try, so a failure during the
            // copies still returns a partly filled record.
            DA.DADataObject.IDALayOutForm _result = DA.DAFactory.Instance.CreateIDALayOutForm("To");
            try
            {
                _result.ID.CopyFrom(this.ID);
                _result.LayOutID.CopyFrom(this.LayOutID);
                _result.Type.CopyFrom(this.Type);
                _result.LocX.CopyFrom(this.LocX);
                _result.LocY.CopyFrom(this.LocY);
                _result.SizeH.CopyFrom(this.SizeH);
                _result.SizeW.CopyFrom(this.SizeW);
                _result.NormalLocX.CopyFrom(this.NormalLocX);
                _result.NormalLocY.CopyFrom(this.NormalLocY);
                _result.NormalSizeH.CopyFrom(this.NormalSizeH);
                _result.NormalSizeW.CopyFrom(this.NormalSizeW);
                _result.WindowState.CopyFrom(this.WindowState);
                _result.HasTittleBar.CopyFrom(this.HasTittleBar);
                _result.Index.CopyFrom(this.Index);
                _result.Weight.CopyFrom(this.Weight);
                _result.DataGridGuid.CopyFrom(this.DataGridGuid);
                _result.IsMaximized.CopyFrom(this.IsMaximized);

                // Clearing first means the record carries only this form's tags.
                _result.Tag.Clear();
                // Each tag is cast to ILogicInternalLayoutTag to reach its To; a tag of another
                // type throws InvalidCastException, which is logged and leaves the remaining tags
                // out.
                if (this.Tag != null && this.Tag.Count > 0)
                    foreach (ILogicInternalLayoutTag _tag in this.Tag)
                        _result.Tag.Add(_tag.To());

            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _result;
        }

        #endregion

        #region Overrides (ICloneable - IEquatable)
        public object Clone()
        {
            // Passing null asks the factory for a form with no source record; `as` yields null if
            // the factory's result is not the internal interface.
            ILogicInternalLayoutForm _result = LogicFactoryInternal.Instance.CreateILogicLayoutForm("LayoutForm - Clone", null) as ILogicInternalLayoutForm;
            try
            {
                _result.ID.CopyFrom(this.ID);
                _result.LayOutID.CopyFrom(this.LayOutID);
                _result.Type.CopyFrom(this.Type);
                _result.LocX.CopyFrom(this.LocX);
                _result.LocY.CopyFrom(this.LocY);
                _result.SizeH.CopyFrom(this.SizeH);
                _result.SizeW.CopyFrom(this.SizeW);
                _result.NormalLocX.CopyFrom(this.NormalLocX);
                _result.NormalLocY.CopyFrom(this.NormalLocY);
                _result.NormalSizeH.CopyFrom(this.NormalSizeH);
                _result.NormalSizeW.CopyFrom(this.NormalSizeW);
                _result.WindowState.CopyFrom(this.WindowState);
                _result.HasTittleBar.CopyFrom(this.HasTittleBar);
                _result.Index.CopyFrom(this.Index);
                _result.Weight.CopyFrom(this.Weight);
                _result.DataGridGuid.CopyFrom(this.DataGridGuid);
                _result.IsMaximized.CopyFrom(this.IsMaximized);

                // Tags are cloned one by one into the new form's list, so the two forms share no
                // tag objects.
                foreach (ILogicLayoutTag _tag in this.Tag)
                    _result.Tag.Add((ILogicLayoutTag)_tag.Clone());
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _result;
        }

        /// <summary>
        /// Identity rests on ID alone: two forms with the same ID are equal whatever their
        /// position, size or tags, and a null argument gives false.
        /// </summary>
        public bool Equals(ILogicLayoutForm other)
        {
            return other != null && ((ILogicInternalLayoutForm)other).ID.Value == this.ID.Value;
        }

        #endregion
    }
}
