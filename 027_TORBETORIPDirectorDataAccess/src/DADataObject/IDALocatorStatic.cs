/*
 * Deletes locators matched by an element id and a time-of-day timecode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALocatorStatic
    {
        ReturnCode Delete(int _elementId, TimeCode _timeCodeTod);
    }
}
