using IPWSInterface;
using IPWSInterface.Timeline;
using TimeLineObjects;

namespace IPWSInterface.Timeline
{
    /// <summary>
    ///     Correspondence entre les TimeLines du WS et les TimeLines au sens multiclip.
    /// </summary>
    public class TimelineCorrespondence
    {
        /// <summary>
        /// Runs once, before the first call to either overload, so these pairs are registered
        /// before any lookup made through this class. Each pair links a web-service audio
        /// configuration to a timeline constant.
        /// </summary>
        static TimelineCorrespondence()
        {
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_4rec_1_track_4_mono, TimeLineConstants.AudioConfiguration.CONFIG_4REC_1_TRACK_4_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_4rec_2_track_2_mono, TimeLineConstants.AudioConfiguration.CONFIG_4REC_2_TRACK_2_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_4rec_4_track_1_mono, TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_1_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_4rec_4_track_2_mono, TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_2_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_8rec_1_track_8_mono, TimeLineConstants.AudioConfiguration.CONFIG_8REC_1_TRACK_8_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_8rec_2_track_4_mono, TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_8rec_2_track_62_mono, TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_62_MONO);
            EnumCorrespondence.AddCorrespondence(wsTimelineAudioConfiguration_V01.config_8rec_4_track_2_mono, TimeLineConstants.AudioConfiguration.CONFIG_8REC_4_TRACK_2_MONO);
        }

        /// <summary>
        /// Retourne la configuration Web Service correspondant à la configuration audio LSM
        /// </summary>
        /// <param name="_AudioConfigType"></param>
        /// <returns></returns>
        public static wsTimelineAudioConfiguration_V01 GetCorrespondenceTimelineType(TimeLineConstants.AudioConfiguration _AudioConfigType)
        {
            // A value with no registered pair comes back null and falls back to undefined. The
            // unboxing cast needs the stored partner to be exactly
            // wsTimelineAudioConfiguration_V01; otherwise it throws InvalidCastException.
            wsTimelineAudioConfiguration_V01 retVal = wsTimelineAudioConfiguration_V01.undefined;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_AudioConfigType);
            if (oRetVal != null)
            {
                retVal = (wsTimelineAudioConfiguration_V01)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        /// Retourne la configuratino audio LSM correspondant a la configuration Web Service
        /// </summary>
        /// <param name="_AudioConfigType"></param>
        /// <returns></returns>
        public static TimeLineConstants.AudioConfiguration GetCorrespondenceTimelineType(wsTimelineAudioConfiguration_V01 _AudioConfigType)
        {
            // This is the reverse direction, chosen by overloading on the parameter type. Any
            // value without a pair above yields 0 (undefined).
            TimeLineConstants.AudioConfiguration retVal = default(TimeLineConstants.AudioConfiguration);
            object oRetVal = EnumCorrespondence.GetCorrespondence(_AudioConfigType);
            if (oRetVal != null)
            {
                retVal = (TimeLineConstants.AudioConfiguration)oRetVal;
            }

            return retVal;
        }

    }
}
