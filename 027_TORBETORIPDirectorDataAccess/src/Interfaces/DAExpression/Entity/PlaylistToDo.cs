/*
 * PlaylistToDo is a flat Entity Framework entity with an integer key, two required integer
 * columns, AssetItemID and PlaylistIDToUpdate, and no navigation properties. Its setters report
 * each change to the change tracker through ReportPropertyChanging and ReportPropertyChanged, as
 * the other entities in this namespace do.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity 
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="PlaylistToDo")]
    public class PlaylistToDo : EntityObject
    {
        /// <summary>
        /// Supplies all three columns, none of which is nullable, so the new object has every value
        /// the model requires. It stays detached until it is added to a context.
        /// </summary>
        public static PlaylistToDo CreatePlaylistToDo(int id, int assetItemID, int playlistIDToUpdate)
        {
            return new PlaylistToDo { ID = id, AssetItemID = assetItemID, PlaylistIDToUpdate = playlistIDToUpdate };
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Same-value assignments to the key are skipped, while AssetItemID and
                // PlaylistIDToUpdate report every assignment, even an unchanged one.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int AssetItemID
        {
            get
            {
                return this._AssetItemID;
            }
            set
            {
                this.ReportPropertyChanging("AssetItemID");
                this._AssetItemID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AssetItemID");
            }
        }
        private int _AssetItemID;

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int PlaylistIDToUpdate
        {
            get
            {
                return this._PlaylistIDToUpdate;
            }
            set
            {
                this.ReportPropertyChanging("PlaylistIDToUpdate");
                this._PlaylistIDToUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlaylistIDToUpdate");
            }
        }
        private int _PlaylistIDToUpdate;
    }
}
