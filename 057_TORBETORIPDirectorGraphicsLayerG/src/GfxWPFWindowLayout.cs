/*
 * Holds a window's saved layout as plain auto-properties with no logic or validation: size,
 * location, state, title bar visibility, status, pre-maximize geometry, a grid identifier, a type
 * string and optional tags.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls.WPFWindow;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{

    /// <summary>
    /// This window layout class is used to persistently save the window positions
    /// </summary>
    public sealed class GfxWPFWindowLayout
    {
#pragma warning disable 1591

        public System.Windows.Size Size { get; set; }
        public System.Windows.Point Location { get; set; }
        public WindowState WindowState { get; set; }
        public bool IsTitleBarVisible { get; set; }
        public GfxWindowStatus GfxWindowStatus { get; set; }
        /// <summary>
        /// Kept apart from Size, and nothing in this class keeps the two in step; callers decide
        /// when each is written.
        /// </summary>
        public Size BeforeMaximizedSize { get; set; }
        public Point BeforeMaximizedLocation { get; set; }
        /// <summary>
        /// Defaults to Guid.Empty when never set.
        /// </summary>
        public Guid DataGridGuid { get; set; }
        public string Type { get; set; }

                           
        /// <summary>
        /// Optional tags
        /// </summary>
        public List<GfxWPFWindowLayoutTag> Tags { get; set; }




#pragma warning restore 1591
    }
}
