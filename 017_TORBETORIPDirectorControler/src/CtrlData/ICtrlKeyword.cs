/*
 * Public keyword contract: a value and type, read-only flags and ID, equality through IEquatable,
 * cloning, and the members of ICtrlExchangeKeyword.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Hashed collections also use GetHashCode, which IEquatable does not supply, so equal keywords
    /// match there only if implementers override it to agree with Equals.
    /// </summary>
    public interface ICtrlKeyword : IEquatable<ICtrlKeyword>, ICtrlExchangeKeyword, ICloneable
    {
        String Value { get; set; }
        CIPRemoteConstants.KeywordType Type { get; set; }
        Boolean IsParticipant { get; }
        Boolean IsKeyword { get; }
        Boolean IsSaved { get; }
        int ID { get; }
    }
}
