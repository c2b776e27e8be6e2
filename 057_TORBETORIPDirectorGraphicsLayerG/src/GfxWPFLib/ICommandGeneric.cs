using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib
{
    /// <summary>
    /// A command whose parameter is a T; controller contracts expose their typed commands through it.
    /// </summary>
    public interface ICommandGeneric<T> : ICommand
    {
    }
}
