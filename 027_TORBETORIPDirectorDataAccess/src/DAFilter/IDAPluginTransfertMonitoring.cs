/*
 * Adds a WCanBeDisplayed overload with an extra bool, _created, beside the base's four-argument
 * one.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAPluginTransfertMonitoring : IDAPluginBase
    {
        bool WCanBeDisplayed(DAElementType _type, IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, Int32 _id, bool _created);
    }
}
