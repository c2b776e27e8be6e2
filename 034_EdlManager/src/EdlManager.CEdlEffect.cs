using System;
using RenlaNix;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Description résumée de CEdlEffects.
        /// </summary>
        public partial class CEdlEffect
        {
            private effectType m_type;
            /// <summary>
            /// Offset in time code units; unsigned, so it can never be negative.
            /// </summary>
            private uint m_tcOffset;
            private CIPRemoteConstants.MacroCommandeLinkType m_position;
            private CIPRemoteConstants.MacroCommandeDelayType m_delayType;
            /// <summary>
            /// Delay used only by the advanced cue delay type.
            /// </summary>
            private uint m_delayAdvance;
            /// <summary>
            /// Raw binary parameter. The array is stored and returned by reference with no copy, so
            /// callers share one buffer.
            /// </summary>
            private byte[] m_paramByte;
            /// <summary>
            /// Effect duration in IRQ units, unsigned. Transition durations, by contrast, are
            /// stored as short.
            /// </summary>
            private uint m_duration;

            /// <summary>
            /// Variable de paramètre.
            /// </summary>
            public string Param
            {
                get
                {
                    return m_param;
                }
                set
                {
                    m_param = value;
                }
            }

            /// <summary>
            /// get/set type
            /// </summary>
            public effectType Type
            {
                get { return m_type; }
                set { m_type = value; }
            }

            /// <summary>
            /// get/set position
            /// </summary>
            public CIPRemoteConstants.MacroCommandeLinkType Position
            {
                get { return m_position; }
                set { m_position = value; }
            }

            /// <summary>
            /// get/set Time code offset
            /// </summary>
            public uint TcOffset
            {
                get { return m_tcOffset; }
                set { m_tcOffset = value; }
            }

            /// <summary>
            /// get/set delay type
            /// </summary>
            public CIPRemoteConstants.MacroCommandeDelayType DelayType
            {
                get { return m_delayType; }
                set { m_delayType = value; }
            }

            /// <summary>
            /// Delay for advanced cue type.
            /// </summary>
            public uint DelayAdvance
            {
                get { return m_delayAdvance; }
                set { m_delayAdvance = value; }
            }

            /// <summary>
            /// Description de l'effet.
            /// </summary>
            public string Description
            {
                get { return m_description; }
                set { m_description = value; }
            }

            /// <summary>
            /// Format video pour les macro par fichier.
            /// </summary>
            public byte VideoFormat
            {
                get { return m_videoFormat; }
                set { m_videoFormat = value; }
            }

            /// <summary>
            /// Paramètre binaire.
            /// </summary>
            public byte[] ParamByte
            {
                get { return m_paramByte; }
                set { m_paramByte = value; }
            }

            /// <summary>
            /// Durée des effets en IRQ.
            /// </summary>
            public uint Duration
            {
                get { return m_duration; }
                set { m_duration = value; }
            }

            /// <summary>
            /// Type de Freeze Frame pendant les commandes de Fast.
            /// </summary>
            public CIPRemoteConstants.ElemFreezeMode FreezeType
            {
                get { return m_freezeType; }
                set { m_freezeType = value; }
            }
        }
    }
}
