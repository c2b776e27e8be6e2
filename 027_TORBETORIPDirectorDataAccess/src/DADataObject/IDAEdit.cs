using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The Edit Interface
    /// </summary>
    internal interface IDAEdit : IDADataObjectBase<IDAEdit>
    {
        #region Members


        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
        { 
            // Integer key used by the rights, keyword and EDL contracts; Guid is the second
            // identity, and the two convert through GetID and GetGuid.
            get;
        }


        /// <summary>
        /// Gets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        DataPrimitif<Guid> Guid
        {
            get;
        }


        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        DataPrimitif<string> Name
        {
            get;
        }


        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        DataPrimitif<string> Description
        {
            get;
        }


        /// <summary>
        /// Gets the var ID.
        /// </summary>
        /// <value>The var ID.</value>
        DataPrimitif<string> VarID
        {
            get;
        }


        /// <summary>
        /// Gets the tape ID.
        /// </summary>
        /// <value>The tape ID.</value>
        DataPrimitif<string> TapeID
        {
            get;
        }


        /// <summary>
        /// Gets the interest level.
        /// </summary>
        /// <value>The interest level.</value>
        DataPrimitif<byte> InterestLevel
        {
            // Held as a byte, so 0 to 255 at most.
            get;
        }


        /// <summary>
        /// Gets the number of tracks.
        /// </summary>
        /// <value>The number of tracks.</value>
        DataPrimitif<int> NumberOfTracks
        {
            // A signed int, so the contract itself does not stop zero or negative values.
            get;
        }


        /// <summary>
        /// Gets the type of the audio output.
        /// </summary>
        /// <value>The type of the audio output.</value>
        DataEnum<CIPRemoteConstants.AudioOutputType, int> AudioOutputType
        {
            get;
        }


        /// <summary>
        /// Gets the timecode in
        /// </summary>
        /// <value>The timecode in.</value>
        DataObject<TimeCode> InitialTC
        {
            // Wrapped as a data object, not a primitive, unlike most other members here.
            get;
        }


        /// <summary>
        /// Gets the duration.
        /// </summary>
        /// <value>The duration.</value>
        DataPrimitif<int> Duration
        {
            // A plain int whose unit this contract does not state; keep it consistent with
            // InitialTC.
            get;
        }

        /// <summary>
        /// Gets the video standard.
        /// </summary>
        /// <value>The video standard.</value>
        DataEnum<CIPRemoteConstants.VideoStandard, int> VideoStandard
        {
            get;
        }

        /// <summary>
        /// Gets the aspect ratio.
        /// </summary>
        /// <value>The aspect ratio.</value>
        DataEnum<DAIpDirectorAspectRatio, byte> AspectRatio
        {
            // Stored as a byte, while the other enums here are stored as int.
            get;
        }

        /// <summary>
        /// Gets the type of the conversion.
        /// </summary>
        /// <value>The type of the conversion.</value>
        DataEnum<CIPRemoteConstants.ConversionType, int> ConversionType
        {
            get;
        }

        /// <summary>
        /// Gets the creation date.
        /// </summary>
        /// <value>The creation date.</value>
        DataPrimitif<DateTime> CreationDate
        {
            get;
        }

        /// <summary>
        /// Gets the profile ID.
        /// </summary>
        /// <value>The profile ID.</value>
        DataPrimitif<int> ProfileID
        {
            get;
        }

        /// <summary>
        /// Gets the CEDBID.
        /// </summary>
        /// <value>The CEDBID.</value>
        DataPrimitif<int> CEDBID
        {
            get;
        }

        /// <summary>
        /// Gets the name of the owner.
        /// </summary>
        /// <value>The name of the owner.</value>
        DataPrimitif<string> Owner
        {
            get;
        }

        /// <summary>
        /// Gets the keywords.
        /// </summary>
        /// <value>The keywords.</value>
        List<IDAKeyword> Keywords
        {
            // A live list with no setter. Callers edit it in place and raise IsKeywordChange,
            // since changes to the list are not tracked through a DataPrimitif.
            get;
        }

        /// <summary>
        /// Defines if the keyword was changed.
        /// </summary>
        /// <value><c>true</c> if [is keyword change]; otherwise, <c>false</c>.</value>
        bool IsKeywordChange
        {
            // The only settable member of the edit; it lets the save path decide whether the
            // keyword rows must be replaced.
            get;
            set;
        }

        /// <summary>
        /// Gets the third party_ ID.
        /// </summary>
        /// <value>The third party_ ID.</value>
        DataPrimitif<string> ThirdParty_ID
        {
            get;
        }
       
        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>The source.</value>
        DataEnum<CIPRemoteConstants.EditSource,byte> Source
        {
            // Stored as a byte code.
            get;
        }

        #endregion Members
    }

}
