/*
 * Data holder implementing ILogicSetButtonParams with three independent bool properties,
 * PlayOrPause, EnabledOrChecked and Value, all starting false.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    class SetButtonParams : ILogicSetButtonParams
    {
        #region ILogicSetButtonParams Membri di

        public bool PlayOrPause
        {
            get;
            set;
        }

        public bool EnabledOrChecked
        {
            get;
            set;
        }

        public bool Value
        {
            get;
            set;
        }

        #endregion
    }
}
