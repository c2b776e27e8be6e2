#region "Using..."
using System;
using System.Collections;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Interface which must be implemented by gridManagedData.
    /// This method are used by ListIndexManager.
    /// </summary>
    interface IDAGridManagedData:ICloneable
    {
        #region "Method GetHashKey"
        /// <summary>
        /// Return the Clef corresponding to object
        /// if no clefhelper exist, then it must be created.
        /// </summary>
        /// <returns></returns>
        string GetHashKey();
        #endregion
        #region "Method GetSetStatus"
        /// <summary>
        /// Return the status of the elem
        /// </summary>
        /// <param name="_type"></param>
        /// <returns></returns>
        bool GetStatus(DARowType _type);
        /// <summary>
        /// Set the status of the elem
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="value"></param>
        void SetStatus(DARowType _type, bool value);
        #endregion
        /// <summary>
        /// Return the Clef corresponding to DAClefType and IDConcerne
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_id"></param>
        /// <returns></returns>
        string GetHashKey(DAElementType _type, int _id);

        #region "Property"
        /// <summary>
        /// Return the id of the elem such a DSID, DAID, DLID, DPID,DJID
        /// </summary>
        int Id { set; get; }
        /// <summary>
        /// Return the level of the elem
        /// </summary>
        int Level { set; get; }
        /// <summary>
        /// Return Datas of the object.
        /// DataTable, ArrayList, HashTable...
        /// </summary>
        Hashtable Datas { set; get; }
        /// <summary>
        /// Return the Position of the current Elem in the Current Level.
        /// </summary>
        int LevelPosition { set; get; }
        /// <summary>
        /// Return the Position of the father.
        /// </summary>
        int LevelID { set; get; }
        /// <summary>
        /// Return the number of Son of this elem.
        /// </summary>
        int SonNumber { set; get; }
        /// <summary>
        /// Return the father of this elem.
        /// </summary>
        IDAGridManagedData Father { set; get; }
        /// <summary>
        /// Return the elem type
        /// </summary>
        DAElementType Type { set; get; }
        /// <summary>
        /// Return the son's elem type
        /// </summary>
        DAElementType SonType { set; get; }
        /// <summary>
        /// Return the status of the elem
        /// </summary>
        DARowType RowStatus { set; get; }
        /// <summary>
        /// Return the wsobject corresponding to managed data
        /// </summary>
        object Data { set; get; }
        #endregion
    }
}
