
/*
 * Exposes a read-only fraction as separate integer numerator and denominator properties.
 */
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicVarSpeed
    {
        int Denominator
        {
            get;
        }

        int Numerator
        {
            get;

        }
    }
}
