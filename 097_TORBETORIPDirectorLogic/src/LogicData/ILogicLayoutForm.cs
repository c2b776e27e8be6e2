using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// One window inside a layout: its position and size, both as shown and at normal size, plus
    /// its state and display order.
    /// </summary>
    interface ILogicLayoutForm : ICloneable, IEquatable<ILogicLayoutForm>
    {
        #region Properties

        /// <summary>
        /// Le Tag associé a cette fenêtre (représente une fenetre ouverte )
        /// Peut etre null
        /// </summary>
        List<ILogicLayoutTag> Tag
        {
            // May be null, so callers must check before enumerating the tags of an open window.
            get;
            set;
        }

        /// <summary>
        /// ID Form
        /// </summary>
        DataPrimitif<Int32> ID
        {
            // All form values are read-only here; a form is changed by building a new one, not by
            // setting members.
            get;
        }

        /// <summary>
        /// ID layout parent
        /// </summary>
        DataPrimitif<Int32> LayOutID
        {
            get;
        }

        /// <summary>
        /// Container type
        /// </summary>
        DataPrimitif<Int32> Type
        {
            get;
        }

        /// <summary>
        /// X pos
        /// </summary>
        DataPrimitif<Int32> LocX
        {
            // Current position; NormalLocX and NormalLocY keep the position to return to when the
            // window is restored.
            get;
        }

        /// <summary>
        /// Y pos
        /// </summary>
        DataPrimitif<Int32> LocY
        {
            get;
        }

        /// <summary>
        /// X pos (normal size)
        /// </summary>
        DataPrimitif<Int32> NormalLocX
        {
            get;
        }

        /// <summary>
        /// Y pos (normal size)
        /// </summary>
        DataPrimitif<Int32> NormalLocY
        {
            get;
        }

        /// <summary>
        /// Height
        /// </summary>
        DataPrimitif<Int32> SizeH
        {
            // Current size; the Normal pair keeps the size for the restored state.
            get;
        }

        /// <summary>
        /// Width
        /// </summary>
        DataPrimitif<Int32> SizeW
        {
            get;
        }

        /// <summary>
        /// Height (normal size)
        /// </summary>
        DataPrimitif<Int32> NormalSizeH
        {
            get;
        }

        /// <summary>
        /// Width (normal size)
        /// </summary>
        DataPrimitif<Int32> NormalSizeW
        {
            get;
        }

        /// <summary>
        /// Windows state 
        /// 0 = Minimize 1 = Maximize 2 = Restore
        /// </summary>
        DataPrimitif<Int32> WindowState
        {
            // 0 minimize, 1 maximize, 2 restore; IsMaximized is a separate flag and both should
            // agree.
            get;
        }

        /// <summary>
        /// Display or not the tittle
        /// </summary>
        DataPrimitif<bool> HasTittleBar
        {
            get;
        }

        /// <summary>
        /// Display order
        /// </summary>
        DataPrimitif<Int32> Index
        {
            // Display order among the forms of the same layout.
            get;
        }

        /// <summary>
        /// Weight
        /// </summary>
        DataPrimitif<Int32> Weight
        {
            get;
        }

        /// <summary>
        /// Guid
        /// </summary>
        DataPrimitif<Guid> DataGridGuid
        {
            // Links the form to the data grid it hosts.
            get;
        }

        /// <summary>
        /// Maximized.
        /// </summary>
        DataPrimitif<bool> IsMaximized
        {
            get;
        }
        #endregion
    }
}
