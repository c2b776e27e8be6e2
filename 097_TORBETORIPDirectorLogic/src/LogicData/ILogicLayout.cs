using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface who manage a layout
    /// </summary>
    interface ILogicLayout : ICloneable, IEquatable<ILogicLayout>
    {
        #region Properties

        /// <summary>
        /// Each layout is composed with multiple form
        /// </summary>
        List<ILogicLayoutForm> Forms
        {
            // Forms are held by reference, so a shallow copy shares them; Clone and Equals
            // implementations must decide whether to copy and compare each form.
            get;
            set;
        }

        /// <summary>
        /// Layout last edit date
        /// </summary>
        DataPrimitif<DateTime> Date
        {
            // Last edit time of the layout, kept separately from the name so renaming alone need
            // not be treated as a new layout.
            get;
            set;
        }

        /// <summary>
        /// Only Local TM Setting
        /// </summary>
        DataPrimitif<bool> IsFixed
        {
            get;
            set;
        }

        /// <summary>
        /// Layout ID
        /// (In the db)
        /// </summary>
        DataPrimitif<Int32> ID
        {
            get;
            set;
        }

        /// <summary>
        /// Layout description
        /// </summary>
        DataPrimitif<string> Description
        {
            get;
            set;
        }

        /// <summary>
        /// Layout type
        /// 0 = Normal / 1= Small
        /// </summary>
        DataPrimitif<byte> Type
        {
            // Only the values 0 (normal) and 1 (small) are described; other byte values have no
            // documented meaning here.
            get;
            set;
        }

        /// <summary>
        /// Name
        /// </summary>
        DataPrimitif<string> Name
        {
            get;
            set;
        }

        /// <summary>
        /// Figure color when not active
        /// </summary>
        DataPrimitif<Int32> ButtonColor
        {
            get;
            set;
        }

        /// <summary>
        /// Icon as a img
        /// </summary>
        DataPrimitif<ObjectWrapper<Image>> Icon
        {
            // The image is wrapped so it can sit inside a DataPrimitif like the other fields;
            // Image is disposable, so whoever replaces it owns the old one.
            get;
            set;
        }

        /// <summary>
        /// Icon path i.e /vpjava/images/layout/
        /// </summary>
        string IconPath
        {
            // Plain strings, unlike most fields here, so these two carry no DataPrimitif state and
            // are not tracked the same way.
            get;
            set;
        }

        /// <summary>
        /// Layout path i.e. /vpjava/LAYOUTS/actu/Standards/LAY_normal_screen_4_3.lay
        /// </summary>
        string LayoutPath
        {
            get;
            set;
        }

        /// <summary>
        /// Owner
        /// </summary>
        DataPrimitif<string> Owner
        {
            get;
            set;
        }

        /// <summary>
        /// Do we import it
        /// </summary>
        bool ToImport
        {
            // Import flag only; it is not wrapped in DataPrimitif, so setting it is not recorded
            // as a data change.
            get;
            set;
        }
        #endregion
    }
}
