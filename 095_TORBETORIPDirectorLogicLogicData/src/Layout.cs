/*
 * Holds a layout as DataPrimitif fields plus a list of layout forms, along with three members that
 * no data-access object carries: IconPath, LayoutPath and ToImport. From copies a data-access
 * layout in and turns each of its forms into a logic form through the internal factory. To does
 * the reverse and asks each form for its own To. Clone copies the fields and clones each form, and
 * Equals matches by ID when both IDs are positive and by LayoutPath otherwise. Each method logs
 * and swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Layout : ILogicInternalLayout, ICloneable, IEquatable<ILogicLayout>
    {
        public List<ILogicLayoutForm> Forms { get; set; }
        public DataPrimitif<DateTime> Date { get; set; }
        public DataPrimitif<bool> IsFixed { get; set; }
        public DataPrimitif<int> ID { get; set; }
        public DataPrimitif<string> Description { get; set; }
        public DataPrimitif<byte> Type { get; set; }
        public DataPrimitif<string> Name { get; set; }
        public DataPrimitif<int> ButtonColor { get; set; }
        public DataPrimitif<ObjectWrapper<Image>> Icon { get; set; }
        public DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// These three exist only at this level: From resets them to empty strings and false, To
        /// does not write them, and Clone copies them.
        /// </summary>
        public string IconPath{ get; set; }
        public string LayoutPath { get; set; }
        public bool ToImport { get; set; }

        protected string m_LogType = "LogicLayout";
        public Layout()
        {
            try
            {
                Forms = new List<ILogicLayoutForm>();
                ID = new DataPrimitif<int>();
                Date = new DataPrimitif<DateTime>();
                IsFixed = new DataPrimitif<bool>();
                Description = new DataPrimitif<string>();
                Type = new DataPrimitif<byte>();
                Name = new DataPrimitif<string>();
                ButtonColor = new DataPrimitif<int>();
                Icon = new DataPrimitif<ObjectWrapper<System.Drawing.Image>>();
                Owner = new DataPrimitif<string>();
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }
        /// <summary>
        /// The parameterless constructor runs first, so every primitive exists before From copies
        /// into it.
        /// </summary>
        public Layout(IDALayout _daObject) : this()
        {
            try
            {
                From(_daObject);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }
        #region LogicData to DataAccess

        public void From(IDALayout _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    ID.CopyFrom(_daObject.ID);
                    Date.CopyFrom(_daObject.Date);
                    IsFixed.CopyFrom(_daObject.IsFixed);
                    Description.CopyFrom(_daObject.Description);
                    Type.CopyFrom(_daObject.Type);
                    Name.CopyFrom(_daObject.Name);
                    ButtonColor.CopyFrom(_daObject.ButtonColor);
                    Icon.CopyFrom(_daObject.Icon);
                    Owner.CopyFrom(_daObject.Owner);
                    // These are reset on every load, so a layout read from the data-access level
                    // has empty paths and ToImport false.
                    IconPath = "";
                    LayoutPath = "";
                    ToImport = false;
                    // The form list is replaced only when the source has at least one form. A
                    // source with no forms leaves the current Forms list, and whatever it holds,
                    // in place.
                    if (_daObject.Forms != null && _daObject.Forms.Count > 0)
                    {
                        Forms = new List<ILogicLayoutForm>();
                        foreach (IDALayOutForm form in _daObject.Forms)
                        {
                            Forms.Add(LogicFactoryInternal.Instance.CreateILogicLayoutForm(m_LogType, form));
                        }
                    }
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }

        public IDALayout To()
        {
            IDALayout _DAObject = DAFactory.Instance.CreateIDALayout("To");
            try
            {
                _DAObject.ID.CopyFrom(ID);
                _DAObject.Type.CopyFrom(Type);
                _DAObject.Date.CopyFrom(Date);
                _DAObject.IsFixed.CopyFrom(IsFixed);
                _DAObject.Description.CopyFrom(Description);
                _DAObject.Type.CopyFrom(Type);
                _DAObject.Name.CopyFrom(Name);
                _DAObject.ButtonColor.CopyFrom(ButtonColor);
                _DAObject.Icon.CopyFrom(Icon);
                _DAObject.Owner.CopyFrom(Owner);
                // The target's form list is cleared before filling, so it ends with exactly one
                // converted entry per form in Forms, or none when Forms is null or empty.
                _DAObject.Forms.Clear();
                if (Forms != null && Forms.Count > 0)
                {
                    // Each form is cast to the internal form interface to reach To. A form that
                    // does not implement it throws, the exception is logged, and the forms added
                    // so far remain.
                    foreach (ILogicInternalLayoutForm internLayout in Forms)
                    {
                        _DAObject.Forms.Add(internLayout.To());
                    }
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            return _DAObject;
        }
        #endregion LogicData to DataAccess
    
        #region ICloneable

        public object Clone()
        {
            // Forms are cloned one by one into the clone's Forms list, so the copy holds its own
            // form objects. A throw partway returns a partly filled clone.
            ILogicInternalLayout _ret = LogicFactoryInternal.Instance.CreateILogicLayout("Layout - Clone", null) as ILogicInternalLayout;
            try
            {
                _ret.ID.CopyFrom(ID);
                _ret.Type.CopyFrom(Type);
                _ret.Date.CopyFrom(Date);
                _ret.ButtonColor.CopyFrom(ButtonColor);
                _ret.Icon.CopyFrom(Icon);
                _ret.Name.CopyFrom(Name);
                _ret.Description.CopyFrom(Description);
                _ret.IsFixed.CopyFrom(IsFixed);
                _ret.Owner.CopyFrom(Owner);             
                _ret.IconPath = IconPath;
                _ret.LayoutPath = LayoutPath;
                _ret.ToImport = ToImport;
                foreach (ILogicLayoutForm form in Forms)
                {
                    _ret.Forms.Add((ILogicLayoutForm)form.Clone());
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            return _ret; 
        }

        #endregion
    
        #region IEquatable<ILogicLayout> Members

        public bool Equals(ILogicLayout other)
        {
            try
            {
                // A null argument, or one whose cast to the internal interface throws, gives
                // false.
                if(other != null)
                {
                    // For example, IDs 5 and 5 are equal regardless of paths. IDs 5 and 0 fall
                    // back to LayoutPath, so those two are equal only if their paths match, for
                    // instance when both are empty after From.
                    if (((ILogicInternalLayout)other).ID.Value > 0 && ID.Value > 0)
                    {
                        return ((ILogicInternalLayout)other).ID.Value == ID.Value;
                    }
                    else
                    {
                        return ((ILogicInternalLayout)other).LayoutPath == LayoutPath;
                    }
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            return false;
        }

        #endregion
    }
}
