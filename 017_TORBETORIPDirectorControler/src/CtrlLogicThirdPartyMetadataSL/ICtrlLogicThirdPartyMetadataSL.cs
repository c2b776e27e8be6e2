/*
 * Contract for generating XML metadata from lists of asset, asset item or media item IDs, and for
 * rescanning it for assets. Every method takes the owning window's Guid first and returns a
 * ReturnCode.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicThirdPartyMetadataSL
{
    internal interface ICtrlLogicThirdPartyMetadataSL : ICtrlLogicActionSL, IGfxViewModelSL
    {

        ReturnCode GenerateXMLMetadataForAsset(Guid _windowsOwner, List<int> _AssetIDs);

        ReturnCode GenerateXMLMetadataForAssetItem(Guid _windowsOwner, List<int> _AssetItemIDs);

        ReturnCode GenerateXMLMetadata(Guid _windowsOwner, List<int> _MediaItemIDs);

        ReturnCode RescanXMLMetadata(Guid _windowsOwner, List<int> _AssetIDs);
    }
}
