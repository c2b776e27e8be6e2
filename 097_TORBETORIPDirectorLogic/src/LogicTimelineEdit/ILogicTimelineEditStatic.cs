/*
 * Groups helper operations for timeline editing behind an interface so they are reached through an
 * instance: format checks, array comparison, point distance, per-track audio swap arrays for a
 * configuration, and array-to-list conversion.
 */
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal interface ILogicTimelineEditStatic
    {
        int MAXTRACK { get; }

        bool CheckFormats(byte _formatA, byte _formatB);

        bool CompareArrays(byte[] array1, byte[] array2);

        float GetDistanceBetweenPoints(Point p1, Point p2);

        byte GetMainFormat(byte _format);

        byte[] GetSwapDefault(int _track, LogicAudioConfiguration _config);

        byte[] GetSwapElement(int _monos, int _offset);

        byte[] GetSwapForInsert(int _offset, ushort _audios, int _track, LogicAudioConfiguration _config,
            int _trackCount);

        /// <summary>
        /// Returns three values through out parameters, so every implementation must assign all
        /// three before it returns.
        /// </summary>
        void GetTrackMonos(int _track, out int _monos, out int _offset, out int _totalmonos,
            LogicAudioConfiguration _config);

        List<T> ToList<T>(T[] _array);
    }
}
