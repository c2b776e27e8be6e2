using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom; 
using TORBETOR.IPDirector.Logic.LogicIpdp;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encodes and queues outgoing keyword grid, dictionary and keyword notices, and decodes the
    /// incoming ones for the static listeners. The parent object owns the outgoing queue; this
    /// class only hands frames to it.
    /// </summary>
    [Serializable]
    class IpClientKeywordNotify : IpdpEncoder, ILogicIpClientKeywordNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        // CMD_DATABASE_UPDATED is the family byte the frames start with (LogicIpdpFamily.IpClientKeywordNotify).
        internal static class IpClientKeywordNotyfyConstants
        {
            internal const byte CMD_KEYWORDGRID_UPDATED_V1 = 1, CMD_KEYWORDGRID_CREATED_V1 = 9,
                CMD_KEYWORDGRID_DELETED_V1 = 2, CMD_KEYWORDGRID_RENAMED_V1 = 5, CMD_DICTIONARY_CREATED_V1 = 10,
                CMD_DICTIONARY_RENAMED_V1 = 11, CMD_DICTIONARY_UPDATED_V1 = 3, CMD_DICTIONARY_DELETED_V1 = 4,
                CMD_KEYWORD_INSERTED_V1 = 6, CMD_KEYWORD_UPDATED_V1 = 7, CMD_KEYWORD_DELETED_V1 = 8,
                CMD_DATABASE_UPDATED = 0x96;
        }

        //Le parent privé
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        // Constructeur
        public IpClientKeywordNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // Kept separately from the base class so that EnqueueData, which belongs to the
            // private parent interface, can be called.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region Methodes membres Privee

        /// <summary>
        /// Decodes an incoming keyword notice and raises either the data event or the error event.
        /// Returns true only when nobody listens for data, or when the data event was raised; a
        /// decode failure returns false even after the error event is raised.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> rReturnCodeValue = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] AParam = null;


            // With no DataReceived listener the frame is not decoded at all and counts as handled,
            // so no error event is raised either, even for an unknown command.
            if (!LogicStaticInternal.Instance.IpClientKeywordNotifyStatic.IsSomeoneListeningDataReceived())
            {   
                return true;
            }


            // Only the low seven bits select the command; masking with 0x7F clears the top bit of
            // the command byte, so a value and the same value with the top bit set decode the same
            // way.
            int iCommande = (int)(_CDataBufferIn.Commande & 0x7F);        //Type DATABUFFERIN
            switch (iCommande)
            {   
                case IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_UPDATED_V1:
                    // A keyword grid update carries two Int32 values, the grid ID and then the tab
                    // index, in the order BroadCastKeywordGridUpdated writes them; changing one
                    // side without the other breaks decoding.
                    rReturnCodeValue = Decode(0, 0, 0,
                        true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32);
                    AParam = rReturnCodeValue.ReturnValue;
                    break;

                case IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_CREATED_V1:
                case IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_DELETED_V1:
                case IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_RENAMED_V1:
                case IpClientKeywordNotyfyConstants.CMD_DICTIONARY_CREATED_V1:
                case IpClientKeywordNotyfyConstants.CMD_DICTIONARY_RENAMED_V1:
                case IpClientKeywordNotyfyConstants.CMD_DICTIONARY_UPDATED_V1:
                case IpClientKeywordNotyfyConstants.CMD_DICTIONARY_DELETED_V1:

                    // Create, rename, update and delete notices for grids and dictionaries all
                    // carry a single Int32 ID, so they share one decoding path.
                    rReturnCodeValue = Decode(0, 0, 0,
                        true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32);
                    AParam = rReturnCodeValue.ReturnValue;
                    break;
                
                case IpClientKeywordNotyfyConstants.CMD_KEYWORD_INSERTED_V1:
                case IpClientKeywordNotyfyConstants.CMD_KEYWORD_UPDATED_V1:
                case IpClientKeywordNotyfyConstants.CMD_KEYWORD_DELETED_V1:
                    // Keyword notices carry a whole keyword object rather than an ID, so the
                    // Ipdp_Keyword type must match what the matching MakeFrame method puts in the
                    // frame.
                    rReturnCodeValue = Decode(0, 0, 0,
                        true, _CDataBufferIn, IpdpEncoder.Ipdp_Keyword);
                    AParam = rReturnCodeValue.ReturnValue;
                    break;

                default:
                    // An unknown command leaves AParam null and sets a non-OK code, which sends
                    // the frame down the error path below.
                    rReturnCodeValue.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;

            }

            // TRIGGER EVENT : DONNEE DECODEE
            if (LogicStaticInternal.Instance.IpClientKeywordNotifyStatic.IsSomeoneListeningDataReceived()
                && (ReturnCode)rReturnCodeValue == ReturnCode.OK)
            {
                // Declanchement de l'evenement.  
                LogicStaticInternal.Instance.IpClientKeywordNotifyStatic.RaiseEventDataReceived(this,
                  FactoryPrivate.Instance.CreateILogicEventData((byte)_CDataBufferIn.Commande,
                  LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                  IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp,
                  FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),_CDataBufferIn.Ticket), AParam));
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientKeywordNotifyStatic.IsSomeoneListeningDataReceivedError()) 
            {
                    // The error listener receives the whole return code as the single parameter,
                    // so it can tell an unknown command apart from a decoding failure.
                    AParam = new object[1];
                    AParam[0] = rReturnCodeValue;

                    LogicStaticInternal.Instance.IpClientKeywordNotifyStatic.RaiseEventDataReceivedError(this,
                      FactoryPrivate.Instance.CreateILogicEventData((byte)_CDataBufferIn.Commande,
                      LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                      IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp,
                      FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),_CDataBufferIn.Ticket), AParam));                
            }

            // Also reached when decoding failed and nobody listens for errors; the failure is then
            // silent apart from this return value.
            return false;
        }
        #endregion

        #region Methodes membres Publique

        /// <summary>
        /// Every BroadCast method follows the same steps: build the parameter array, encode it,
        /// then queue it on the parent. Nothing is queued when encoding fails, and any exception,
        /// including one thrown while queueing, becomes NOT_OK.
        /// </summary>
        public ReturnCode BroadCastKeywordGridCreated(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORDGRID_CREATED_V1(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam );
                // The generic return code converts to a plain ReturnCode, so only the status is
                // checked here; the bytes are read only after OK.
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;
                    
                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    // OK means the frame is in the parent's outgoing queue, not that any client
                    // has received it.
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORDGRID_CREATED_V1
        private void MakeFrame_CMD_KEYWORDGRID_CREATED_V1(out object[] _rParam, int _ID)
        {
            // Every frame starts with the CMD_DATABASE_UPDATED byte and then the sub-command byte,
            // so element 0 is the same for all notices and element 1 tells them apart; the payload
            // follows from element 2.
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            // The sub-command is cast to a byte, so its value must fit in one byte, and it must
            // stay below 0x80 for the receiver's 0x7F mask to give it back unchanged.
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_CREATED_V1;
            _rParam[2] = _ID;
        }

        /// <summary>
        /// The tab index travels with the grid ID, so the frame has one more element than the other
        /// grid notices.
        /// </summary>
        public ReturnCode BroadCastKeywordGridUpdated(int _ID, int _tabIndex)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORDGRID_UPDATED_V1(out AParam, _ID, _tabIndex);

                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORDGRID_UPDATED_V1
        private void MakeFrame_CMD_KEYWORDGRID_UPDATED_V1(out object[] _rParam, int _ID, int _tabIndex)
        {
            // Four elements: header byte, sub-command byte, ID and tab index, for example {header,
            // sub-command, 12, 3} for grid 12 at tab 3. The receiver decodes exactly two Int32
            // values after the header.
            _rParam = new object[4];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_UPDATED_V1;
            _rParam[2] = _ID;
            _rParam[3] = _tabIndex;
        }


        public ReturnCode BroadCastKeywordGridDeleted(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORDGRID_DELETED(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }



        // Contruction de la trame de la commande CMD_KEYWORDGRID_DELETED_V1
        private void MakeFrame_CMD_KEYWORDGRID_DELETED(out object[] _rParam, int _ID)
        {
            // Shares the single-ID layout with the other delete, create and rename notices, which
            // the receiver decodes as one Int32.
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_DELETED_V1;
            _rParam[2] = _ID;
        }

        public ReturnCode BroadCastDictionaryCreated(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_DICTIONARY_CREATED_V1(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_DICTIONARY_CREATED_V1
        private void MakeFrame_CMD_DICTIONARY_CREATED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_DICTIONARY_CREATED_V1;
            _rParam[2] = _ID;
        }

        public ReturnCode BroadCastDictionaryRenamed(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_DICTIONARY_RENAMED_V1(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_DICTIONARY_RENAMED_V1
        private void MakeFrame_CMD_DICTIONARY_RENAMED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_DICTIONARY_RENAMED_V1;
            _rParam[2] = _ID;
        }

        public ReturnCode BroadCastDictionaryUpdated(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_Dictionary_UPDATED_V1(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_DICTIONARY_UPDATED_V1
        private void MakeFrame_CMD_Dictionary_UPDATED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_DICTIONARY_UPDATED_V1;
            _rParam[2] = _ID;
        }

        public ReturnCode BroadCastDictionaryDeleted(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_Dictionary_DELETED(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_DICTIONARY_DELETED_V1
        private void MakeFrame_CMD_Dictionary_DELETED(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_DICTIONARY_DELETED_V1;
            _rParam[2] = _ID;
        }

        public ReturnCode BroadCastKeywordGridRenamed(int _ID)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORDGRID_RENAMED_V1(out AParam, _ID);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORDGRID_RENAMED_V1
        private void MakeFrame_CMD_KEYWORDGRID_RENAMED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORDGRID_RENAMED_V1;
            _rParam[2] = _ID;
        }

        /// <summary>
        /// The keyword object is passed to the encoder as it is; whether a null keyword can be
        /// encoded depends on Encode, and any exception it throws is returned as NOT_OK.
        /// </summary>
        public ReturnCode BroadCastKeywordInserted(TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORD_INSERTED_V1(out AParam, _Keyword);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORD_INSERTED_V1
        private void MakeFrame_CMD_KEYWORD_INSERTED_V1(out object[] _rParam, TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORD_INSERTED_V1;
            // The third element is the keyword object itself, not its ID, to match the
            // Ipdp_Keyword decoding used for this command.
            _rParam[2] = _Keyword;
        }

        public ReturnCode BroadCastKeywordUpdated(TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORD_UPDATED_V1(out AParam, _Keyword);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORD_UPDATED_V1
        private void MakeFrame_CMD_KEYWORD_UPDATED_V1(out object[] _rParam, TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORD_UPDATED_V1;
            _rParam[2] = _Keyword;
        }

        public ReturnCode BroadCastKeywordDeleted(TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            ReturnCode rReturnCodeValue = ReturnCode.OK;
            object[] AParam = null;
            byte[] AData = null;

            try
            {
                // Appel a la fonction de construction de la trame en fonction de la version
                MakeFrame_CMD_KEYWORD_DELETED_V1(out AParam, _Keyword);


                // on procede a l'encodage des donnees (calcul du nombre de fragments...)
                ReturnCodeGeneric<byte[]> rEncodeRetCode = this.Encode(true, AParam);
                rReturnCodeValue = rEncodeRetCode;

                if (rReturnCodeValue == ReturnCode.OK)
                {
                    AData = rEncodeRetCode.ReturnValue;

                    // creation de la donnee et lancement du buffer out :
                    // l'ipdplogic est le parent de l'encoder et c'est elle qui possede la liste des buffers out
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", AData));
                    return ReturnCode.OK;
                }
                else
                {
                    return rReturnCodeValue;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }


        // Contruction de la trame de la commande CMD_KEYWORD_DELETED_V1
        private void MakeFrame_CMD_KEYWORD_DELETED_V1(out object[] _rParam, TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)IpClientKeywordNotyfyConstants.CMD_DATABASE_UPDATED;
            _rParam[1] = (byte)IpClientKeywordNotyfyConstants.CMD_KEYWORD_DELETED_V1;
            _rParam[2] = _Keyword;
        }
        #endregion


    }
}
