using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a Layout form tag only used in layout
    /// </summary>
    internal interface ILogicLayoutTag : ICloneable, IEquatable<ILogicLayoutTag>
    {
        #region properties

        /// <summary>
        /// Object name -> Class name
        /// Udk.DataGrid etc
        /// </summary>
        DataPrimitif<string> Object
        {
            // Class name of the hosted control, stored as text, so renaming that class breaks the
            // match with saved layouts.
            get;
        }

        /// <summary>
        /// Tag  Type
        /// Is it DataGridSingle or Bin ?
        /// Used to easy retreive wich kind of datagrid for each layout form
        /// </summary>
        DataPrimitif<Int32> Type
        {
            // Lets callers find which kind of data grid a form holds without creating the control.
            get;
        }

        /// <summary>
        /// Form ID
        /// </summary>
        DataPrimitif<Int32> FormID
        {
            get;
        }

        /// <summary>
        /// The only writable tag member; it is set at run time rather than loaded with the layout.
        /// </summary>
        bool IsHandle
        {
            get;
            set;
        }

        #endregion properties
    }
}
