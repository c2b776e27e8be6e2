/*
 * Holds a locator's colour, description and track, each with a Has method that reports whether
 * that field is set.
 */
using System.Windows.Media;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineSettingsLocator
    {
        Color Color { get; set; }
        string Description { get; set; }
        int Track { get; set; }
        bool HasColor();
        bool HasDescription();
        bool HasTrack();
    }
}
