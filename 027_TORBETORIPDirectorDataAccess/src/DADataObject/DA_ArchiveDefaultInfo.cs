using System;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Plain settable record with no change tracking, unlike the wrapped data objects.
    /// </summary>
    internal interface IDAArchiveDefaultInfo
    {
        /// <summary>
        /// Together with LsmID and Camera, this identifies the source that is being archived.
        /// </summary>
        UInt32 LsmSerialNum { get; set;}
        Int16 LsmID { get; set; }
        char Camera { get; set; }

        #region Owner

        Byte XFileStatus { get; set; }

        #endregion

        // PR6265
        #region Name QUICKFIX

        String Name { get; set; }

        #endregion
        // PR 6554
        #region AssetID QUICKFIX

        Int32 AssetID { get; set; }

        #endregion
        // PR 7811
        #region Category QUICKFIX

        Int32 Category { get; set; }
        #endregion
    }

    /// <summary>
    /// These enums are marked Serializable, so renaming or reordering members changes the stored or
    /// transferred values.
    /// </summary>
    [Serializable]
    internal enum DACdm2VideoFormat
    {
        /// <summary>
        /// Pal is 0, Ntsc is 1 and None is 2. None comes last, so an unset field reads as Pal, not
        /// None.
        /// </summary>
        Pal,
        Ntsc,
        None,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Video_525 = Ntsc,
        Video_625 = Pal,
        Video_Unknown = None,
    }

    [Serializable]
    internal enum DACdm2HorizontalFilter
    {
        Half,
        Full,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        V_Filtered = Half,
        V_Unfiltered = Full,
    }

    [Serializable]
    internal enum DACdm2FrameMode
    {
        OneField,
        TwoField,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Field = OneField,
        Frame = TwoField,
    }

    /// <summary>
    /// A bit set stored in one byte. Started together with TargetFileSent gives 3.
    /// </summary>
    [Serializable, Flags]
    internal enum DACdm2SrvStatus : byte
    {
        None = 0,
        Started = 1 << 0,
        TargetFileSent = 1 << 1,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Critical = 3,
        ErrorMask = 4,
        WarningMask = 5,
    }

    /// <summary>
    /// Bits can be combined. For example, Started together with Abort gives 5. Four bits are used,
    /// leaving four free in the byte.
    /// </summary>
    [Serializable, Flags]
    internal enum DACdm2EncStatus : byte
    {
        None = 0,
        Started = 1 << 0,
        Initialized = 1 << 1,
        Abort = 1 << 2,
        Dummy = 1 << 3,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Critical = 0x10,
        ErrorMask = 0x20,
        HaveVancData = 0x40,
        HaveVideo = 0x80,
        WarningMask = 9,
    }

}
