using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Read-only profile row; Visible and Type drive filtering.
    /// </summary>
    internal interface IDAFilterUFProfile : IDADataObjectBase<IDAFilterUFProfile>
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        DataPrimitif<int> ID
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
        /// Gets the name of the meta profile.
        /// </summary>
        /// <value>The name of the meta profile.</value>
        DataPrimitif<string> MetaProfileName
        {
            get;
        }
        
        /// <summary>
        /// Gets the name of the profile.
        /// </summary>
        /// <value>The name of the profile.</value>
        DataPrimitif<string> ProfileName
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
        /// Gets a value indicating whether this <see cref="IDAFilterUFProfile"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        DataPrimitif<bool> Visible
        {
            get;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        DataEnum<CIPRemoteConstants.UFProfileType, byte> Type
        {
            // Stored as a byte.
            get;
        }
    }
}
