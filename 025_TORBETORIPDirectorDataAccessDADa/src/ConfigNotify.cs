/*
 * Decodes a configuration notification from a byte buffer. The byte at the given offset is read as
 * a tag address, and a factory-created IDAConfig parses the bytes after it. The tag list and user
 * number that parser produces are then kept on this object. On any exception it logs and returns
 * NOT_OK with offset 0.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class ConfigNotify : IDAConfigNotify
    {
        public List<IDAConfigTag> Tags { get; set; }
        public int? IPDP_UserNum { get; set; }

        protected string m_LogType = "DADataObject";
        public ConfigNotify()
        {
            Tags = new List<IDAConfigTag>();
        }

        public ReturnCodeGeneric<int> FromByte(int _intCounterSource, byte[] _ByteData)
        {
            ReturnCodeGeneric<int> ret;
            try
            {
                IDAConfig _config = DAFactory.Instance.CreateIDAConfig("ConfigNotify - FromByte");

                // config state
                byte AdrTag = _ByteData[_intCounterSource];
                _intCounterSource++;

                // parse tag
                var retTags = _config.FromByte(_intCounterSource, _ByteData, AdrTag, true);
                Tags = retTags.ReturnValue.Item1   ;

                // extract userID extra data
                IPDP_UserNum = _config.IPDP_UserNum;

                // Item2 of the parser's result is the offset handed back, so the caller can
                // continue reading after the parsed tags.
                ret =  new ReturnCodeGeneric<int>((ReturnCode)retTags, retTags.ReturnValue.Item2);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret =  new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            }
            return ret;
        }
    }
}
