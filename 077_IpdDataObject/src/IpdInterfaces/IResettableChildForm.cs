namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by all child forms that can be Reset to the default state
    /// </summary>
    public interface IResettableChildForm : IChildForm
    {
        /// <summary>
        /// Puts the child form back in its default state.
        /// </summary>
        void Reset();
    }
}
