/*
 * Public contract for a tag shown in an edit view: the tag itself, its video format, current and
 * previous timecode info, uint bounds, in and out timecodes, a current field, a tag type, and
 * checked, selected and black-clip flags.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlIpdBasedPlaylistTagEdit
    {
        ICtrlIpdBasedPlaylistTag Tag { get; set; }
        Byte VideoFormat { get; set; }
        TimeCodeGlobalInfo TC { get; set; }
        /// <summary>
        /// Holds a second TimeCodeGlobalInfo beside TC, so the earlier value is kept alongside the
        /// edited one.
        /// </summary>
        TimeCodeGlobalInfo TCOldValue { get; set; }
        Boolean Checked { get; set; }
        String Comment { get; set; }
        uint BorneIN { get; set; }
        uint BorneOUT { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        uint CurrentField { get; set; }
        CtrlTagTypeEnum TagType { get; set; }
        Boolean IsSelected { get; set; }
        Boolean IsBlackClip { get; set; }   // Info ntmk input tag
    }
}
