// Stand-in for the GALNETO adapter library (a hardware device absent on this machine): only the
// member 052 ZenviTroPort calls. No GALNETO adapter is ever present here.
namespace GALNETO
{
    public static class GalnetoWrapper
    {
        public static bool ExpIsGalnetoPresent()
        {
            return false;
        }
    }
}
