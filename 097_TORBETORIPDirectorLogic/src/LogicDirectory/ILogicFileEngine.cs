/*
 * Declares a disposable engine that fills in target-directory data, along with the shape of that
 * data: full path, NlTargetName, storage name, storage UNC path, storage ID and ID.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicDirectory
{
    internal interface ILogicFileEngine : IDisposable
    {
        /// <summary>
        /// The data is passed by ref, so an implementation can replace the caller's reference as
        /// well as set its properties; a bool is returned alongside.
        /// </summary>
        bool GetTargetDirectoryData(ref ILogicTargetDirectoryData TargetDirectoryData);
    }

    internal interface ILogicTargetDirectoryData
    {
        String FullPath { get; set; }
        String NlTargetName { get; set; }
        String StorageName { get; set; }
        String StorageUncPath { get; set; }
        Int32 StorageID { get; set; }
        Int32 ID { get; set; }
    }
}
