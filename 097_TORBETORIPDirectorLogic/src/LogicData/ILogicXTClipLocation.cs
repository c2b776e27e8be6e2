/*
 * Declares where a clip sits: serial number, page, bank, position and camera, each with its own
 * Is...Valid flag, plus LsmID, VarID and a flag for the full LsmID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XTClipLocation offers through this interface.
    /// </summary>
    internal interface ILogicXTClipLocation
    {
        uint LsmSerialNum { get; }
        bool IsLsmSerialValid { get; }
        byte Page { get; }
        bool IsPageValid { get; }
        byte Bank { get; }
        bool IsBankValid { get; }
        /// <summary>
        /// Among the located parts only Position and Camera have setters; serial, page and bank are
        /// read-only.
        /// </summary>
        byte Position { get; set; }
        bool IsPositionValid { get; }
        char Camera { get; set; }
        bool IsCameraValid { get; }
        bool IsFullLsmIDProvided { get; set; }
        Int16 LsmID { get; }
        string VarID { get; set; }
    }
}
