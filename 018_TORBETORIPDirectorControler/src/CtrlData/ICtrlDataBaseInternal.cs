namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Base conversion contract. From fills the controller object from a logic object of type T,
    /// and To builds the logic object back.
    /// </summary>
    internal interface ICtrlDataBaseInternal<T>
    {
        void From(T _obj);
        T To();
    }

    /// <summary>
    /// U is the logic type and T is the controller-side type that Set copies from.
    /// </summary>
    internal interface ICtrlDataBaseInternal<T,U> : ICtrlDataBaseInternal<U>
    {
        void Set(T _obj);
    }

    /// <summary>
    /// Internal face of ICtrlDataBase (the database server and machine name, class DataBase in
    /// 016): the public members plus the conversion to and from ILogicDataBase.
    /// </summary>
    internal interface ICtrlDataBaseInternal : ICtrlDataBase, ICtrlDataBaseInternal<ICtrlDataBaseInternal, Logic.LogicRemoteProtocol.ILogicDataBase>
    {
    }
}
