/*
 * Describes one field for IpdpEncoder: its encoder type plus a length and a version, where -1
 * means not given. The type is fixed at construction, while length and version can be changed
 * afterwards.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic
{
    namespace LogicIpdp
    {
        [Serializable]
        class IpdpType
        {
            IpdpEncoder.IpdpEncoderType m_TypeData;
            Int32 m_Length;
            Int32 m_Version;

            /// <summary>
            /// Read-only, unlike Length and Version.
            /// </summary>
            public IpdpEncoder.IpdpEncoderType TypeData
            {
                get
                {
                    return m_TypeData;
                }
            }

            public Int32 Length
            {
                get
                {
                    return m_Length;
                }
                set
                {
                    m_Length = value;
                }
            }

            public Int32 Version
            {
                get
                {
                    return m_Version;
                }
                set
                {
                    m_Version = value;
                }
            }

            /// <summary>
            /// Full form; the shorter constructors set whichever of length and version they omit to
            /// -1.
            /// </summary>
            public IpdpType(IpdpEncoder.IpdpEncoderType TypeData, Int32 Length, Int32 Version)
            {
                m_TypeData = TypeData;
                m_Length = Length;
                m_Version = Version;
            }

            /// <summary>
            /// Version stays -1.
            /// </summary>
            public IpdpType(IpdpEncoder.IpdpEncoderType TypeData, Int32 Length)
            {
                m_TypeData = TypeData;
                m_Length = Length;
                m_Version = -1;
            }

            /// <summary>
            /// For fields that need neither a length nor a version; both stay -1.
            /// </summary>
            public IpdpType(IpdpEncoder.IpdpEncoderType TypeData)
            {
                m_TypeData = TypeData;
                m_Length = -1;
                m_Version = -1;
            }
        }
    }
}
