namespace TORBETOR.IPDirector.Infrastructure
{
    /// <summary>
    /// The frameworks (layers) of TORBETOR.IPDirector. A name is the third segment of a namespace
    /// (TORBETOR.IPDirector.&lt;Framework&gt;...), parsed by TypeManagement; the others name factories and statics.
    /// </summary>
    public enum FrameworkList
    {
        Infrastructure,
        Controler,
        DataAccess,
        View,
        Logic,
        GraphicsLayer,
        Application,
        Service,
        AVSP,
        FactoryControler,
        ViewFactory,
        CommonInternal,
        LogicFramework,
        IPDirector,
        eInfraToBDD,
        INFRASTRUCTURE_LOGIC,
        INFRA_LICENCE_MANAGEMENT
    }

    /// <summary>
    /// Prefix of the interface and module names of each framework (ICtrlCheckDB: prefix Ctrl).
    /// </summary>
    public enum FrameworkPrefix
    {
        App,
        Ctrl,
        DA,
        Gfx,
        Infra,
        Logic,
        Srv,
        View
    }
}
