/*
 * Clip presence as a single byte: NOT_PRESENT is zero, PRESENT is one.
 */
using System.Data.Objects.DataClasses;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAClipStatus : byte
    {
        NOT_PRESENT = 0,
        PRESENT
    }
}
