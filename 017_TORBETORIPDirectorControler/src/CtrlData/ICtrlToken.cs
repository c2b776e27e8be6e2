using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlToken
    /// </summary>
    internal interface ICtrlToken
    {
        /// <summary>
        /// Attribut du token Type
        /// </summary>
        CtrlDetectFormatType Type
        {
            // The type chosen here decides how Value and Param are read.
            get;
            set;
        }

        /// <summary>
        /// Attribut du token Value
        /// </summary>
        Object Value
        {
            // The value is held as an object, so readers must cast it to the type that matches
            // Type.
            get;
            set;
        }

        /// <summary>
        /// Attribut du token OriginalValue
        /// </summary>
        String OriginalValue
        {
            // The text as it was first typed, kept apart from the parsed Value.
            get;
            set;
        }

        /// <summary>
        /// Attribut du token OriginalValueFilter
        /// </summary>
        String OriginalValueFilter
        {
            get;
            set;
        }

        /// <summary>
        /// List of the tokens sons (NULL if none)
        /// </summary>
        List<ICtrlToken> Sons{ get;}
        
        /// <summary>
        /// The father token (NULL if not set)
        /// </summary>
        ICtrlToken Father
        {
            // Father and Sons describe the same tree from both ends, so setting one without the
            // other leaves the tree inconsistent.
            get;
            set;
        }

        /// <summary>
        /// Indicates if the token is the root of an expression
        /// </summary>
        bool IsRoot
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du token Param
        /// </summary>
        int Param
        {
            get;
            set;
        }
    }
}
