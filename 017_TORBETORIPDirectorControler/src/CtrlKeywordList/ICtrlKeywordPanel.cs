using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordList
{
    /// <summary>
    /// Keyword carried between windows. Clone lets each receiver get its own copy instead of a
    /// shared reference.
    /// </summary>
    public interface ICtrlExchangeKeyword : System.ICloneable
    {
        ICtrlKeyword Keyword { get; set; }

        // nécessaire d'étendre ICloneable à cause de ce problème de memory stream MS http://social.msdn.microsoft.com/Forums/en-US/wpf/thread/20a273f0-0a8b-4aa8-aad7-734fe48f653d
    }

    /// <summary>
    /// Panel that shows the keywords attached to an item and receives keywords from keyword lists.
    /// </summary>
    public interface ICtrlKeywordPanel:ICtrlLogicActionView, ICtrlExchangeKeywordListener, ICtrlExchangeActivable
    {
        // if editable can display context menu for more options
        bool IsEditable { get; set; }
        /// <summary>
        /// In multi-edit mode the keywords are applied to several items at once through
        /// eApplyKeywords.
        /// </summary>
        bool IsMultiEdited { get; set; }
        // max number of keyword that can be associated-> others are silently dismissed
        byte MaxKeywordsNumber { get; set; }

        /// <summary>
        /// Replaces the whole set of keywords; only the first MaxKeywordsNumber keywords are kept.
        /// </summary>
        void ReplaceKeywords(ICtrlObservableCollection<ICtrlExchangeKeyword> _Keywords);

        /// <summary>
        /// Ignored once MaxKeywordsNumber keywords are already present.
        /// </summary>
        void AddKeyword(ICtrlExchangeKeyword _Keyword);

        void RemoveAllKeywords();

        //  sent if currents keyword tuple changes
        event IPEvent<ICtrlKeywordPanel, object[]>.IPEventEventHandler eCurrentKeywordsChanged;

        // sent automatically when the apply command is executed (only in multiedit mode)
        // stays here to be catched by all creations dialog box which ask for the keyword list
        event IPEvent<ICtrlKeywordPanel, ICtrlObservableCollection<ICtrlExchangeKeyword>>.IPEventEventHandler eApplyKeywords;

    }
}
