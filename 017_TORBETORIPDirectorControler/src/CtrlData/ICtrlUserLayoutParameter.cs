namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlUserLayoutParameter
    /// </summary>
    internal interface ICtrlUserLayoutParameter
    {
        /// <summary>
        /// Attribut du UserLayoutParameter Layout
        /// </summary>
        ICtrlLayout Layout
        {
            // This links one layout to one user.
            get;
            set;
        }

        /// <summary>
        /// Attribut du UserLayoutParameter User
        /// </summary>
        ICtrlUser User
        {
            get;
            set;
        }
    }
}
