/*
 * Contracts for exchanging input between components: a key handler reporting whether it used a
 * key, a remote receiving keys, function keys, wheel moves and browse steps, a make-clip target
 * with OK and Cancel, and three keyword roles. CtrlExchangeInterfaceType has one member per role.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;

namespace TORBETOR.IPDirector.Controler.CtrlInputDispatcher
{
	internal interface ICtrlExchangeKeyHandler
	{
		#region -
	    #region PUBLIC
		#region Method(s)
        /// <summary>
        /// Return true if the key is processed
        /// </summary>
		bool OnKeys(Key _Keys);
		#endregion
		#endregion
		#endregion
	}

	/// <summary>
	/// Values run 0 to 6 in declaration order; each name matches an ICtrlExchange interface,
	/// Activable matching ICtrlExchangeActivable.
	/// </summary>
	internal enum CtrlExchangeInterfaceType
	{
		KeywordControler,
		KeywordList,
		KeywordListener,
		Remote,
		Activable,
		MakeClip,
		KeyHandler,
	}

	/// <summary>
	/// Each member is its own bit in a byte, so they combine: OnFocus | OnChannelInfos is 0x06.
	/// Never is 0x08, not zero, so default(CatchType) matches no name.
	/// </summary>
	[Flags]
	public enum CatchType : byte
	{
		Always			= 0x01,
		OnFocus			= 0x02,
		OnChannelInfos  = 0x04,
		Never			= 0x08,
	}

	public interface ICtrlExchangeRemote
	{
		#region ICtrlExchangeRemote properties and methods
		Guid Guid { get;}
		/// <summary>
		/// Raised with the remote as sender and a bool value.
		/// </summary>
		event IPEvent<ICtrlExchangeRemote, bool>.IPEventEventHandler eChannelInfoChanged;
		CatchType CatchType																{ get;}
		List<ICtrlChannelInfos> ChannelInfo												{ get;}

		void ExecuteKey(ICtrlRemoteArgsKey _ictrlRemoteArgs);
		void ExecuteFKey(ICtrlRemoteArgsFKey _ictrlRemoteArgs);
		void ExecuteWheel(ICtrlRemoteArgsWheel _ictrlRemoteArgs);
        /// <summary>
        /// Unlike the three Execute* calls, this one returns a bool.
        /// </summary>
        bool ExecuteBrowseStep(int _step);

        /// <summary>
        /// Execute actions in the pre-filter region
        /// </summary>
        /// <returns>true if action done, else otherwise</returns> 
        bool PrefilterCommand();
		#endregion
	}

	internal interface ICtrlExchangeMakeClip
	{
		void ApplyOk();
		void ApplyCancel();
	}

    internal interface ICtrlExchangeKeywordControler
    {
        #region ICtrlExchangeKeywordControler properties and methods
        void ResetKeyword                               ();
        void SetKeywords                                (string[] _Keywords);
        /// <summary>
        /// One overload takes plain strings, the other ICtrlExchangeKeyword objects; SetEditable
        /// takes a flag while SetNotEditable takes none.
        /// </summary>
        void SetKeywords                                (List<ICtrlExchangeKeyword> _Keywords);
        void SetEditable                                (bool _AddPossible);
        void SetNotEditable                             ();
        #endregion
    }

   

    /// <summary>
    /// Extends ICtrlExchangeActivable, so every implementer must also provide Activate.
    /// </summary>
    public interface ICtrlExchangeKeywordListener : ICtrlExchangeActivable
    {

         #region ICtrlExchangeKeywordListener properties and methods
        void AddKeyword                                 (ICtrlExchangeKeyword _Keyword);
        void RemoveKeyword                              (ICtrlExchangeKeyword _Keyword);
        void ApplyKeywords();
        List<ICtrlKeyword> GiveMeKeywords();
        #endregion
    }

    internal interface ICtrlExchangeKeywordList
    {
        #region ICtrlExchangeKeywordList properties and methods
        void UpdateKeywordList(CIPRemoteConstants.KeywordListType _KeywordListType, int _ID);

        #endregion
    }
}
