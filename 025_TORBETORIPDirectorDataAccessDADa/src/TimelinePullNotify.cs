using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Cette classe défini les informations sur l'échange de timelines.
    /// </summary>
	[TableDBNameAttribute("NO_TABLE")]
    internal class TimelinePullNotify : DataObjectBase<IDATimelinePullNotify, TimelinePullNotify>, IDATimelinePullNotify
    {

        #region Overides
        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesStaticBining; }
            set { m_PropertiesStaticBining = value; }
        }
        private static Dictionary<string, DataObjectBaseBinding> m_PropertiesStaticBining = null;

        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesStaticBining; }
            set { m_DBPropertiesStaticBining = value; }
        }
        private static Dictionary<string, DataObjectBaseBinding> m_DBPropertiesStaticBining = null;


        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        public override string TableName
        {
            get { return m_TableStaticBining; }
            set { m_TableStaticBining = value; }
        }
        private static string m_TableStaticBining = string.Empty;
        #endregion Overides



        #region Property DB

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "Instance", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> Instance
        {
            get { return m_Instance; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_Instance = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "NumUser", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_NumUser = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "TicketUser", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<UInt32> TicketUser
        {
            get { return m_TicketUser; }
        }
        /// <summary>
        ///  Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<UInt32> m_TicketUser = new Infrastructure.InfraLibrary.DataPrimitif<UInt32>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(true, "NetNumberSrc", false, false, false, true, true)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> NetNumberSrc
        {
            get { return m_NetNumberSrc; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_NetNumberSrc = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "NumTLSrc", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<UInt16> NumTLSrc
        {
            get { return m_NumTLSrc; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<UInt16> m_NumTLSrc = new Infrastructure.InfraLibrary.DataPrimitif<UInt16>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "NumTLDest", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<UInt16> NumTLDest
        {
            get { return m_NumTLDest; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        protected Infrastructure.InfraLibrary.DataPrimitif<UInt16> m_NumTLDest = new Infrastructure.InfraLibrary.DataPrimitif<UInt16>();

        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
        [FieldDBNameAttribute(false, "DuplicateRec", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> DuplicateRec
        {
            get { return m_DuplicateRec; }
        }
        /// <summary>
        /// Parfois les choses ne sont pas clairs... on met les valeurs pour le principe !
        /// </summary>
		protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_DuplicateRec = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// pourcentage de progression du copy 
        /// </summary>
        [FieldDBNameAttribute(false, "PercentCopyProgress", false, false, false, false, false)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> PercentCopyProgress
        {
            get { return m_PercentCopyProgress; }
        }
        /// <summary>
        /// pourcentage de progression du copy
        /// </summary>
        protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_PercentCopyProgress = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        #endregion



        #region Methodes

        /// <summary>
        /// Constructeur
        /// </summary>
        public TimelinePullNotify() : base("TimelinePullNotify", 0, 0)
        {

        }

        #endregion Methodes



        #region methode virtuelle

        /// <summary>
        /// Sérialisation binaire de la classe en tableau de byte
        /// </summary>
        /// <returns>le byte Array des datas</returns>
        public override byte[] ToByte()
        {
            // Fixed layout of 13 bytes: Instance(1), NumUser(1), TicketUser(4), NetNumberSrc(1),
            // NumTLSrc(2), NumTLDest(2), DuplicateRec(1), PercentCopyProgress(1); for example
            // 1+1+4+1+2+2+1+1 = 13.
            List<byte> _List = new List<byte>();
            try
            {
				//uint
                UInt32 _UInt32;
				//ushort
                UInt16 _UInt16;

                // The Unicode flag is reset to 0 on both write and read, so this object is always
                // treated as non-Unicode.
                m_UnicodeFlag = new byte[1] { 0 };
                _List.Add(m_Instance.Value);
                _List.Add(m_NumUser.Value);

                // A ticket never set is written as 0, so a reader cannot tell an unset ticket from
                // a ticket whose value is 0.
                if (m_TicketUser.WasChanged)
                    _UInt32 = m_TicketUser.Value;
                else
                    _UInt32 = 0;
                // The four bytes come from the shared UInt32 helper; FromByte rebuilds the value
                // with the matching helper, so the byte order stays the same on both sides.
                _List.AddRange(UInt32Extend.IPD_ToByteArray(_UInt32));

                _List.Add(m_NetNumberSrc.Value);

                // The same zero default applies to both timeline numbers, which take two bytes
                // each.
                if (m_NumTLSrc.WasChanged)
                    _UInt16 = m_NumTLSrc.Value;
                else
                    _UInt16 = 0;
                _List.AddRange(UInt16Extend.IPD_ToByteArray(_UInt16));

                if (m_NumTLDest.WasChanged)
                    _UInt16 = m_NumTLDest.Value;
                else
                    _UInt16 = 0;
                _List.AddRange(UInt16Extend.IPD_ToByteArray(_UInt16));

                _List.Add(m_DuplicateRec.Value);
                _List.Add(m_PercentCopyProgress.Value);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Any failure returns an empty array instead of a partial message, so a caller can
                // check for zero length.
                _List.Clear();
            }

            return _List.ToArray();
        }

        /// <summary>
        /// Dé-sérialisation binaire de la classe
        /// </summary>
        /// <param name="_byteData">le byte Array des datas</param>
        /// <returns>la nouvelle position de départ pour les données suivantes</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Dé-sérialisation binaire de la classe en prenant en compte la position de départ
        /// </summary>
        /// <param name="_startCounterSource">le départ dans le tableau Byte</param>
        /// <param name="_byteData">le byte Array des datas</param>
        /// <returns>la nouvelle position de départ pour les données suivantes</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int pointeurBuf = _startCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1] { 0 };
                // The offsets must match ToByte exactly; adding or moving a field means changing
                // both methods and every peer that reads this 13-byte layout.
                m_Instance.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                m_NumUser.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                // The four bytes starting at the pointer are passed in message order to the helper
                // that ToByte's counterpart undoes, then the pointer moves past all four.
                m_TicketUser.ForceValue = UInt32Extend.IPD_FromByteArray(m_TicketUser.ForceValue, _byteData[pointeurBuf], _byteData[pointeurBuf + 1], _byteData[pointeurBuf + 2], _byteData[pointeurBuf + 3]);
                pointeurBuf += 4;
                m_NetNumberSrc.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                // Two bytes per timeline number; a buffer ending partway through one throws and
                // goes to the catch block.
                m_NumTLSrc.ForceValue = UInt16Extend.IPD_FromByteArray(m_NumTLSrc.ForceValue, _byteData[pointeurBuf], _byteData[pointeurBuf + 1]);
                pointeurBuf += 2;
                m_NumTLDest.ForceValue = UInt16Extend.IPD_FromByteArray(m_NumTLDest.ForceValue, _byteData[pointeurBuf], _byteData[pointeurBuf + 1]);
                pointeurBuf += 2;
                m_DuplicateRec.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                m_PercentCopyProgress.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On a short or bad buffer the pointer jumps to the end, so a list decoder built
                // on this result stops instead of looping; fields read before the error keep their
                // new values.
                pointeurBuf = _byteData.Length;
            }
            return pointeurBuf;
        }

        #endregion
    }
}
