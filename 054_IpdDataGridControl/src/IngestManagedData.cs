/*
 * Wraps an ingest asset as a media element for the data grid. Id is read from the wrapped asset
 * item, the hash key joins the fixed media type with that Id, and Clone copies the asset data into
 * a new instance. The setters for Id, Data and Type discard their value, so these three always
 * reflect the wrapped data.
 */
using CAVSP;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;
using Log.CLog;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataGridControl
{
    public class IngestManagedData : Block, IManagedData
    {
        public int Id
        {
            get
            {
                // -1 means no id. It is returned when the asset item, its value or its ID is null.
                int _id = -1;

                if (m_AssetItem != null && !m_AssetItem.IsNull && !m_AssetItem.Value.ID.IsNull)
                    _id = m_AssetItem.Value.ID.Value;
                return _id;
            }
            set
            {
            }
        }

        public object Data
        {
            get { return this; }
            set
            {
            }
        }

        public GridElementType Type
        {
            get
            {
                return GridElementType.GRID_TYPE_MEDIA;
            }
            set
            {
            }
        }

        public string GetHashKey()
        {
            return GetHashKey(this.Type, this.Id);
        }  

        public string GetHashKey(GridElementType _Type, int _ID)
        {
            string Tmp = null;

            try
            {
                // The enum name and the id are joined by '#'. For example, GRID_TYPE_MEDIA and 42
                // give "GRID_TYPE_MEDIA#42"; ManagedDataHashTable builds its lookup keys through
                // this overload.
                Tmp = _Type.ToString() + "#" + _ID.ToString();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, e);
            }

            return (Tmp);
        }

        public void Dispose()
        {
        }

        public override object Clone()
        {
            IngestManagedData cIngestManagedData = null;

            try
            {
                // The asset and asset item go through their own Clone, and both byte arrays are
                // copied into new arrays. Any exception, such as a null field, is logged and null
                // is returned instead of a partial copy.
                cIngestManagedData = new IngestManagedData();

                cIngestManagedData.m_Asset = (DataObject<Asset>)this.m_Asset.Clone();
                cIngestManagedData.m_AssetItem = (DataObject<AssetItem>)this.m_AssetItem.Clone();

                cIngestManagedData.m_CodageStyle = this.m_CodageStyle;
                cIngestManagedData.m_FieldSelector = (byte[])this.m_FieldSelector.Clone();
                cIngestManagedData.m_UnicodeFlag = (byte[])this.m_UnicodeFlag.Clone();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, e);
                cIngestManagedData = null;
            }

            return (cIngestManagedData);
        }
    }
}
