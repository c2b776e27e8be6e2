/*
 * Adds saving, cloning and ordering to LogsheetRelevantMedia. Save asks the database for an
 * existing link between this logsheet and media by their two IDs and reuses its row ID when
 * exactly one match comes back. It then copies the flags, the association type and the separately
 * loaded media record onto a data access object and saves that. Clone copies the values and clones
 * Logsheet and Media through ICloneable. CompareTo orders items by ID, with unset IDs first.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal partial class  LogsheetRelevantMedia
    {
        public ReturnCodeGeneric<IDALogsheetRelevantMedia> Save(Boolean _resetAllWasChange)
        {
            // Starts as NOT_OK with no value, so an early exception or a failed save returns a
            // failure with no data object.
            ReturnCodeGeneric<IDALogsheetRelevantMedia> returnCodeValue = new ReturnCodeGeneric<IDALogsheetRelevantMedia>(ReturnCode.NOT_OK, null);
            try
            {
                IDALogsheetRelevantMedia requestDaObject = DAFactory.Instance.CreateIDALogsheetRelevantMedia("LogicLogsheetRelevantMedia.Save");
                requestDaObject.LogsheetID.Value = (int)((ILogicInternalLogsheet)this.Logsheet).ID;
                requestDaObject.MediaID.Value = (int)((ILogicInternalMedia)this.Media).ID;
                // The request carries only the logsheet ID and the media ID as criteria. The
                // returned list is checked below to decide between reusing a row and creating a
                // new one.
                ReturnCodeGeneric<List<IDALogsheetRelevantMedia>> junction = requestDaObject.SelectFromDB(false);

                IDALogsheetRelevantMedia dbObject = DAFactory.Instance.CreateIDALogsheetRelevantMedia("LogicLogsheetRelevantMedia.Save");
                // With exactly one match, only its row ID is copied onto the fresh object. No
                // match, several matches or a failed lookup go to the else branch, which sets the
                // logsheet and media IDs and leaves the row ID unset.
                if (junction == ReturnCode.OK && junction.ReturnValue != null && junction.ReturnValue.Count == 1)
                {
                    dbObject.ID.CopyFrom(junction.ReturnValue[0].ID);
                }
                else
                {
                    dbObject.LogsheetID.CopyFrom(((ILogicInternalLogsheet)this.Logsheet).ID);
                    dbObject.MediaID.CopyFrom(((ILogicInternalMedia)this.Media).ID);
                }
                dbObject.AssociationType.CopyFrom(this.AssociationType);
                dbObject.DisplayForPreview.CopyFrom(this.DisplayForPreview);
                dbObject.IsPreview.CopyFrom(this.IsPreview);
                // The media record is loaded on its own by ID. If that load fails, dbObject.Media
                // stays unset and the save still goes ahead.
                IDAMedia media = DAFactory.Instance.CreateIDAMedia("LoghseetRelevantMedia.Save");
                media.ID.Value = (int)((ILogicInternalMedia)this.Media).ID;
                if (media.LoadFromDB(_resetAllWasChange) == ReturnCode.OK)
                {
                    dbObject.Media.Value = media;
                }
                returnCodeValue.ReturnCode = dbObject.SaveIntoDB(_resetAllWasChange);
                // The saved data object is returned only on success. Otherwise ReturnValue stays
                // null.
                if (returnCodeValue == ReturnCode.OK)
                {
                    returnCodeValue.ReturnValue = dbObject;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                returnCodeValue.ReturnCode = ReturnCode.NOT_OK;
            }
            return returnCodeValue;
        }

        #region ICloneable Members

        /// <summary>
        /// Create a clone copy of this logic object.
        /// </summary>
        /// <returns>Return the clone copy of this logic object.</returns>
        public object Clone()
        {
            try
            {
                // The factory result is cast with as. If it is not a LogsheetRelevantMedia, the
                // next line throws, the catch logs it and the method returns null.
                LogsheetRelevantMedia clone = LogicFactory.Instance.CreateILogicLogsheetRelevantMedia("LogicData") as LogsheetRelevantMedia;
                clone.ID.CopyFrom(this.ID);
                clone.IsPreview.CopyFrom(this.IsPreview);
                clone.DisplayForPreview.CopyFrom(this.DisplayForPreview);
                clone.AssociationType.CopyFrom(this.AssociationType);
                // Logsheet and Media must implement ICloneable. The clone gets the results of
                // their Clone calls, not this object's references.
                clone.Logsheet = (ILogicLogsheet)((ICloneable)this.Logsheet).Clone();
                clone.Media = (ILogicMedia)((ICloneable)this.Media).Clone();
                clone.Coverage = this.Coverage;
                return clone;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return null;
        }

        #endregion

        #region IComparable<ILogicLogsheetRelevantMedia> Members

        /// <summary>
        /// Null or non-internal arguments rank below this object (returns 1), two unset IDs are
        /// equal, and an unset ID ranks below a set one. For example, this ID unset and other ID 5
        /// gives -1, and IDs 3 and 5 give a negative value.
        /// </summary>
        public int CompareTo(ILogicLogsheetRelevantMedia _other)
        {
            ILogicInternalLogsheetRelevantMedia other = _other as ILogicInternalLogsheetRelevantMedia;
            if (other == null) return 1;
            if (this.ID.IsNull && other.ID.IsNull)
            {
                return 0;
            }
            if (other.ID.IsNull) return 1;
            if (this.ID.IsNull) return -1;
            return Comparer<int>.Default.Compare(this.ID.Value, other.ID.Value);
        }

        #endregion
    }
}
