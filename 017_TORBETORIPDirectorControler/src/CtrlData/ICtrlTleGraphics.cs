using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Forms.VisualStyles;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Owns the bitmaps, fonts and layout metrics used to draw the timeline.
    /// </summary>
    internal interface ICtrlTleGraphics
    {
        // gradienté 100%
        void Clear(Graphics _g, Color _back, Color _grad, Rectangle _rect, LinearGradientMode _gradmode);
        // overload en rempli de couleur 100%
        void Clear(Graphics _g, Color _back, Rectangle _rect);
        /// <summary>
        /// The DrawDot overloads centre a dot at x and y with a half size of _halfSize, so a half
        /// size of 3 gives a square about 6 pixels wide; the longest overload adds alignment
        /// relative to the point.
        /// </summary>
        void DrawDot(Graphics _g, int _halfSize, float _x, float _y);
        void DrawDot(Graphics _g, int _halfSize, float _x, float _y, Brush _brush);

        void DrawDot(Graphics _g, int _halfSize, float _x, float _y, Brush _brush, HorizontalAlign _hAlign, VerticalAlignment _vAlign);
        void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, Rectangle _rect);
        void DrawRoundedBlock(Graphics _g, Brush _brush, Pen _pen, int _x, int _y, int _width, int _height);
        // Draws the timecode marker text on _g at position (_tc -> xCue)
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, Pen _pen);
        /// <summary>
        /// _triangle adds a triangle shape to the marker.
        /// </summary>
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, Pen _pen, bool _triangle);

        // Draws the timecode marker and a below it on _g at position (_tc -> xCue)
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, int _yStart, int _ySlope, string _msg, Font _font, Color _from, Color _to);
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg);
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, Color _col);
		void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, Color _col, bool _triangle);
        void DrawMarker(Graphics _g, TimeCode _tc, int xCue, string _msg, Color _from, Color _to);
        // Get the button onscreen rect for the corresponding timeline icon
        // 48px = _icon.width, _TLHeight / 4 = _icon.height
        Rectangle GetButtonRect(CtrlTimeLineIcons _icon, int _tracknum);
        /// <summary>
        /// Derives an icon rectangle from a button rectangle, so change it together with
        /// GetButtonRect.
        /// </summary>
        Rectangle GetIconRectFromButtonRect(Rectangle _r);

        // transform a track num to a corresponding YOrigin coordinate
        int GetTrackOriginFromTrack(int _track);
        // transform a onscree Y coordinate to a corresponding track origin
        int GetTrackOriginFromY(int _y);

        /// <summary>
        /// These bitmaps are drawing surfaces rebuilt by InitGraphics, and are released through
        /// Dispose.
        /// </summary>
        Bitmap TimeLine                 { get;set;}
        Bitmap LeftPanel                { get; set;}
        Bitmap RightPanel               { get; set;}
        // main content display
        Bitmap[] Tracks					    {get;set;} 
        Bitmap FullTrack                { get;set; } 
        Bitmap Effects					    {get;set;} 
        Bitmap	Debug					        {get;set;} 

        // UI data
        int Width                       {get;}
        /// <summary>
        /// TotalHeight, TLHeight and the track area values are computed by InitGraphics, so they
        /// mean nothing before it runs.
        /// </summary>
        int TotalHeight                 {get;}
        int TLHeight					        {get;}
        int TrackAreaStart              {get;}
        int TrackAreaHeight             {get;}
        int SelectionBoxZoneUpperHeight { get; }
        int SelectionBoxZoneLowerHeight { get; }
        int IconButtonHeight					  {get;}
        int IconButtonWidth				    {get;}
        /// <summary>
        /// TrackHeights derive from the _trackHeightRatios given to InitGraphics, one entry per
        /// track.
        /// </summary>
        int[] TrackHeights					    {get;}

        // fonts used
        Font MainFont					    {get;set;}
        Font SmallFont					    {get;set;}
        Font CueFont					      {get;set;}
        Font BlockFont					    {get;}
        Pen BorderPen					      {get;}
        // colors

        int ColorCount					    {get;}
        // original associated bitmaps
        Bitmap[] Icons					    {get;}
        /// <summary>
        /// LibraryBitmaps are built by CreateLibraryBitmaps for a given back colour and must be
        /// rebuilt when that colour changes.
        /// </summary>
        Bitmap[][] LibraryBitmaps			 {get;}
        Bitmap LibraryBitmapTimeLine			 {get;}
        int SmallGradInterval					 {get;}
        int SelVerticalOffset { get;}

        // technical tricks
        ICtrlTleUserColor[] UserColors			  {get;set;} 	// a user can select some colors
        int RoundSize						                 {get;} 			// processus de dessins round

        // effects bitmaps, perform once version
        Bitmap LibraryBitmapTransitionSelect	  {get;}

        // traditionnal functions 
        void InitGraphics(List<ICtrlTleTrack> _trackList, int _width, int _height, int _bWidth, int _bHeight, int _mWidth, int _mHeight, int _SelectionBoxZoneHeight, int _NowLineDragZoneHeight, int _TLHeight, int[] _trackHeightRatios);
        // bool function to check if a point belongs
        bool IsPointInRect(Point _p, Rectangle _r);
        // called to create the library bitmaps
        void CreateLibraryBitmaps(Color _backColor);
        //this's the destructor hack
        void Dispose();
    }
}
