using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Column value types used for the ws columns. None is 0; the ws..._V01 entries name specific
    /// enumerated value types. Duration and wsLogKW come after them, so their numbers follow the
    /// list order.
    /// </summary>
    enum DAFilterColumnTypeEnum
    {
        None,
        Boolean,
        Date,
        Integer,
        String,
        TimeCode,
        Guid,
        wsClipAspectRatio_V01,
        wsClipAudioType_V01,
        wsClipMode_V01,
        wsClipProtectedStatus_V01,
        wsClipSLSMType_V01,
        wsClipType_V01,
        wsClipVideoCodec_V01,
        wsClipVideoFormat_V01,
        wsPrimaryTC_V01,
        wsFillAndKeyType_V01,
        wsEditAudioOutputType_V01,
        wsEditVideoStandard_V01,
        wsEditAspectRatio_V01,
        wsEditConversionType_V01,
        wsEditBinaryEDL_V01,
        Duration,
        wsLogKW
    }
}
