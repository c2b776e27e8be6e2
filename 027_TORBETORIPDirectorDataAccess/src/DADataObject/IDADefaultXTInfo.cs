namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface regroupant les infos d'un XT trouver recemment et valide par recupeation du acces disk via le serveur LSM
    /// Et ayant etait enregistrer dans le DefaultXtInfo
    /// </summary>
    interface IDADefaultXTInfo
    {
        uint LsmSerialNum
        {
            get;
        }

        string Name
        {
            get;
        }

        string NetName
        {
            get;
        }
    }
}
