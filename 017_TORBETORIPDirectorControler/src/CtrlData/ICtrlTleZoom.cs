/*
 * Converts between screen x coordinates, pixel widths and timeline time at the current zoom level,
 * and manages the zoom levels, each of which pairs a zoom interval with a graduation interval.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Forms;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleZoom
    {        
        int ZoomCount { get; }
        void ChangeZoom(int _index, TimeCode _tempa, TimeCode _tempb);
        void CheckZoomLevels();
        int GetClosestZoom(TimeCode _dur, bool _longer);
        TimeCode GetCurrentGradInterval();
        TimeCode GetCurrentZoomInterval();
        TimeCode GetGradStart();

        void GetZoomPoints(out TimeCode _in, out TimeCode _out);

        /// <summary>
        /// InitZoom takes the same byte format type that ICtrlTleTimeline exposes as Format.
        /// </summary>
        void InitZoom(byte _TimeLineFormat);

        TimeCode PixelsToWorldX(int _x);

        void ScreenToWorld(int _x, int _y, out TimeCode _XWorld, out int _YWorld);
        void ScreenToWorld(int _x, int _y, out TimeCode _XWorld, out int _YWorld, bool _AllowNegativeTimeCode);

        TimeCode ScreenXToWorldX(int _x);
        TimeCode ScreenXToWorldX(int _x, bool _roundLeft);
        void SetZoomLevel(int _level, Control _drawControl);

        int WorldXToPixels(TimeCode _timecode);
        int WorldXToScreenX(TimeCode _timecode);
        /// <summary>
        /// WorldXToScreenX accepts either a TimeCode or a raw uint IRQ count and returns a screen x
        /// for either.
        /// </summary>
        int WorldXToScreenX(uint _IRQ);
        TimeCode ZoomInPoint { get;set;}
    }

    internal interface ICtrlTleZoomLevel{
        TimeCode ZoomInterval { get;set;} 
        TimeCode GradInterval { get;set;} 
    } 
}
