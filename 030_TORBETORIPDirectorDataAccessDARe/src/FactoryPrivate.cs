/*
 * Exposes one shared factory whose base is given the name "DARessourceStringManagement".
 */
namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
  class FactoryPrivate: TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase
  {
    public static FactoryPrivate Instance
    {
      get
      {
        return s_Instance;
      }
    }

    /// <summary>
    /// Created once during static initialization, although the public constructor still allows
    /// other instances.
    /// </summary>
    private static FactoryPrivate s_Instance = new FactoryPrivate();

    public FactoryPrivate()
      :base("DARessourceStringManagement")
    {
    }
  }
}
