/*
 * Contract for a grid item that carries an id, an untyped payload and a GridElementType and yields
 * a string hash key; implementations must be disposable and cloneable.
 */
using System;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
    public interface IManagedData: IDisposable, ICloneable
    {
        int Id
        {
            get;
            set;
        }
        object Data 
        {
            get;
            set;
        }
        GridElementType Type  
        {
            get;
            set;
        }
        string GetHashKey();

        string GetHashKey(GridElementType _Type, int _Id);
    }
}
