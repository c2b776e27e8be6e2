using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Static tag operations. Many of them take either a plain track number or a track-flags value,
    /// so check which one each overload expects before passing a track.
    /// </summary>
    interface IDATimelineTagStatic
    {
        /// <summary>
        /// Deletes all tags (markin, fade ...) of a timeline
        /// </summary>
        /// <param name="_timeLineNum">current number of the timeline owning this tag</param>
        /// <param name="_trackNum">track number of the tag</param>
        /// <param name="_irqIn">track irq in of the tag</param>
        /// <returns>An error code</returns>
        ReturnCode Delete( int _timeLineNum , ushort _trackNum , uint _irqIn );

        /// <summary>
        /// Deletes every tag of one timeline on one machine.
        /// </summary>
        ReturnCode Delete( ushort _timelineNum , uint _serialNum );

        /// <summary>
        /// Deletes all tags (markin, fade ...) of a timeline
        /// </summary>      
        /// <param name="_serialNum">Serial Number of LSM</param>
        /// <param name="_timelineNum">Timeline number</param>
        /// <param name="_tracks">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_offset">Offset</param>
        /// <returns>An error code</returns>
        ReturnCode Delete( short _timelineNum , uint _serialNum , short _tracks , uint _irqIn , uint _irqOut , int _offset );

        /// <summary>
        ///  Delete a tag with all informations
        /// </summary>
        /// <param name="_serialNum">Serial Number of LSM</param>
        /// <param name="_timeLineNum">Timeline number</param>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_offset">Offset</param>
        /// <param name="_type">Type</param>
        /// <returns>An error code</returns>
        ReturnCode Delete(uint _serialNum , short _timeLineNum , short _trackNum , uint _irqIn,  int _offset, DATagType _type );

        /// <summary>
        /// Deletes tags whose offset lies between _firstOffset and _lastOffset. A null _type
        /// matches every tag type.
        /// </summary>
        ReturnCode DeleteWithTrackFlags( uint _serialNum , short _numTimeline , short _trackFlags , uint _irqIn , uint _firstOffset , uint _lastOffset , DATagType? _type );

        /// <summary>
        /// Gets the param of a tag for the given arguments
        /// </summary>
        /// <param name="_lsmSerialNum">Serial Number of LSM</param>
        /// <param name="_timeLineNum">Timeline number</param>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_type">Type</param>
        /// <returns>The Param of the Tag</returns>
        ReturnCodeGeneric<byte[]> GetParam( uint _lsmSerialNum , short _timeLineNum , short _trackNum , uint _irqIn , DATagType _type );
        
        /// <summary>
        /// Retrieves the irqIn and offset for the tag wich is located between min and max for the given timelineNum and serialNum
        /// </summary>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_type">Type</param>
        /// <returns>The Param of the Tag</returns>
        ReturnCodeGeneric<List<IDAIrqInOffsetParam>> GetIrqInOffsetParam( uint _serialNum , ushort _timelineNum , ushort _trackNum, byte _type, uint _irqIn, uint _irqOut );

        /// <summary>
        /// Retrieves the irqIn and offset for the tag wich is located between min and max for the given timelineNum and serialNum
        /// </summary>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_type">Type</param>
        /// <returns>The Param of the Tag</returns>
        ReturnCodeGeneric<List<IDAIrqInOffsetParam>> GetIrqInOffsetParam(uint _serialNum, short _timeLineNum, short _trackNum, long _irqInMin, long _irqInMax, DATagType _type);

        /// <summary>
        /// Override a tag with a new arg
        /// </summary>
        /// <param name="_param">Param of the tag</param>
        /// <param name="_serialNum">Serial Number of LSM</param>
        /// <param name="_timeLineNum">Timeline number</param>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_type">Type</param>
        /// <returns>An error code</returns>
        ReturnCode UpdateParam( byte[] _param , uint _serialNum , short _timeLineNum , short _trackNum , long _irqIn , int _offset,DATagType _type );

        /// <summary>
        /// Same as UpdateParam, except that the track is given as a track-flags value rather than a
        /// track number.
        /// </summary>
        ReturnCode UpdateParamWithTrackFlags( byte[] _param , uint _serialNum , short _timeLineNum , short _trackFlags , uint _irqIn , int _offset , DATagType _type );

        /// <summary>
        /// Shifts tag offsets on the tracks in _trackFlags. A null _irqOut leaves the upper IRQ
        /// bound open.
        /// </summary>
        ReturnCode Offset( short _timelineNum , uint _serialNum , short _trackFlags , uint _irqIn , uint? _irqOut , int _offset );

        /// <summary>
        /// Increases the offset of the tag
        /// </summary>
        /// <param name="_serialNum">Serial Number of LSM</param>
        /// <param name="_numTimeline">Timeline number</param>
        /// <param name="_trackNumber">Track number</param>
        /// <param name="_irqIn">IRQIn</param>
        /// <param name="_offset">new Offset</param>
        /// <returns>An error code</returns>
        ReturnCode Offset( uint _serialNum , short _numTimeline , short _trackNumber , uint _irqIn , int _offset );

        /// <summary>
        /// Shifts the offset of tags and moves them to _newTrackNum in the same call.
        /// </summary>
        ReturnCode OffsetAndUpdateTrackNum( uint _serialNum , short _numTimeline , short _trackNumber , uint _irqIn , uint _irqOut , short _newTrackNum , int _offset );

        /// <summary>
        /// Moves tags in the IRQIn to IRQOut range by _offset. _toMove has the same meaning as in
        /// UpdateTagsToMove.
        /// </summary>
        ReturnCode Move( short _timelineNum , uint _serialNum , short _tracks , uint _irqIn , uint _irqOut , int _offset , byte _toMove );

        /// <summary>
        /// Updates in the timelines the lines of the tag to move.
        /// </summary>
        /// <param name="_serialNum">Source train serial number</param>
        /// <param name="_timelineNum">Timeline number</param>
        /// <param name="_tracks">the track container with train sr number</param>
        /// <param name="_irqIn">Track irqIn</param>
        /// <param name="_irqOut">Track irqOut</param>
        /// <param name="_toMove">flag noting is tag will be move</param>
        /// <returns>An error code</returns>
        /// 2.1.0.0 : Add
        ReturnCode UpdateTagsToMove( short _timelineNum , uint _serialNum , short _tracks , uint _irqIn , uint _irqOut , byte _toMove );

        /// <summary>
        /// Creates a new tag in the Database
        /// </summary>
        /// <param name="_serialNum">Serial Num of LSM</param>
        /// <param name="_timeLineNum">Timeline Number</param>
        /// <param name="_trackNum">Track Number</param>
        /// <param name="_irqIn"></param>
        /// <param name="_offset"></param>
        /// <param name="_type">see DbTagSuppl.h in IpduatInterface</param>
        /// <param name="_param"></param>
        /// <returns>An error code</returns>
        ReturnCode Create( uint _serialNum , ushort _timeLineNum , ushort _trackNum , uint _irqIn , int _offset , DATagType _type, byte[] _param );

        /// <summary>
        /// Same as the Create overload above, and it also stores the tag's timeline ID.
        /// </summary>
        ReturnCode Create( uint _serialNum , ushort _timeLineNum , ushort _trackNum , uint _irqIn , int _offset , DATagType _type , byte[] _param , int _timelineID );

        /// <summary>
        /// Adds _inc, which may be negative, to the offset of each tag whose offset lies between
        /// _firstOffset and _lastOffset.
        /// </summary>
        ReturnCode IncreaseOffset( int _inc , uint _serialNum , short _timeLineNum , short _trackFlags , uint _irqIn , uint _firstOffset , uint _lastOffset );

        /// <summary>
        /// Same as the overload above, but only tags of _tagType are changed.
        /// </summary>
        ReturnCode IncreaseOffset( int _inc , uint _serialNum , short _timeLineNum , short _trackFlags , uint _irqIn , uint _firstOffset , uint _lastOffset , byte _tagType );
    }
}
