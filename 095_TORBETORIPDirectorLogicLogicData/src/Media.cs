/*
 * Represents a media record in the logic layer: an id, name and description, plus a SourceItemID
 * that is not exchanged with the data layer. It is built from an IDAMedia, written back through a
 * fresh IDAMedia in Save, and checked for online status through a short-lived IDAMedia that
 * carries only the id. Identity rests on ID.Value alone, which both Equals overloads and
 * GetHashCode share.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Media : ILogicInternalMedia
    {
        #region constructors

        /// <summary>
        /// SourceItemID starts at -1 here and in the copy constructor, and is not taken from the
        /// IDAMedia.
        /// </summary>
        public Media()
        {
            ID = new DataPrimitif<int>();
            Name = new DataPrimitif<string>();
            Description = new DataPrimitif<string>();
            SourceItemID = -1;
        }

        /// <summary>
        /// A null _media makes the first CopyFrom throw. The exception is logged, and the object
        /// keeps the empty wrappers and -1 set by the default constructor.
        /// </summary>
        public Media(IDAMedia _media)
            : this()
        {
            try
            {
                ID.CopyFrom(_media.ID);
                Name.CopyFrom(_media.Name);
                Description.CopyFrom(_media.Description);
                SourceItemID = -1;
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region ILogicMedia Attributes

        public DataPrimitif<int> ID { get; set; }

        public DataPrimitif<string> Name { get; set; }

        public DataPrimitif<string> Description { get; set; }

        public int SourceItemID { get; set; }

        #endregion

        protected string m_LogType = "Media";

        #region ILogicMedia Methods

        /// <summary>
        /// Save the media to the database
        /// </summary>
        /// <param name="_resetAllWasChange"></param>
        /// <returns>ReturnCodeGeneric if success return ReturnCodeGeneric.ReturnValue = destination server as IDAMedia</returns>
        public ReturnCodeGeneric<IDAMedia> Save(bool _resetAllWasChange)
        {
            // Starts as NOT_OK with a null value, so an exception or a save that does not return
            // OK hands back NOT_OK and no media.
            ReturnCodeGeneric<IDAMedia> retVal = new ReturnCodeGeneric<IDAMedia>(ReturnCode.NOT_OK, null);
            try
            {
                IDAMedia media = DAFactory.Instance.CreateIDAMedia("LogicMedia.Save");

                // set the attributes
                media.Description.CopyFrom(Description);
                media.ID.CopyFrom(ID);
                media.Name.CopyFrom(Name);

                // save the media to the database
                retVal.ReturnCode = media.SaveIntoDB(_resetAllWasChange);

                if (retVal.ReturnCode == ReturnCode.OK)
                {
                    // On success the caller receives the data-access object that was saved, not
                    // this logic object.
                    retVal.ReturnValue = media;
                }
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        public bool IsOnline()
        {
            bool ret = false;
            // Created outside the try so the finally can pass it to Destroy whether the online
            // check returns or throws.
            IDAMedia da_media = DAFactory.Instance.CreateIDAMedia("IsOnline");
            try
            {
                da_media.ID.Value = ID.Value;
                ret = da_media.IsOnline();
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                DAFactory.Instance.Destroy(da_media);
            }
            return ret;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone the object
        /// </summary>
        public object Clone()
        {
            try
            {
                // Unlike Save, the clone also copies SourceItemID. Any failure is logged and null
                // is returned.
                ILogicInternalMedia media = LogicFactory.Instance.CreateILogicMedia("LogicData") as ILogicInternalMedia;
                media.ID.CopyFrom(ID);
                media.Name.CopyFrom(Name);
                media.Description.CopyFrom(Description);
                media.SourceItemID = SourceItemID;
                return media;
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        #endregion

        #region IEquatable Members

        public bool Equals(ILogicMedia _other)
        {
            ILogicInternalMedia other = _other as ILogicInternalMedia;
            // Equal only when the other is an ILogicInternalMedia with the same ID.Value. A null
            // or any other implementation gives false.
            return (other != null && other.ID.Value == ID.Value);
        }

        public override bool Equals(object _other)
        {
            ILogicMedia media = _other as ILogicMedia;
            if (media != null)
            {
                return Equals(media);
            }
            else
            {
                // Objects that are not media fall back to reference equality inherited from
                // object.
                return base.Equals(_other);
            }
        }

        public override int GetHashCode()
        {
            // Hashes ID.Value only, matching Equals, so equal media produce equal hash codes.
            return ID.Value.GetHashCode();
        }

        #endregion
    }
}
