/*
 * Helpers for context-menu code: one closes the whole menu a clicked item belongs to, the other
 * checks a time code against a train asset's stored in-limit. The menu helper climbs from an item
 * through its owner items to the top-level item, then decides how to close it. The train check
 * loads the asset from the database and returns false for non-trains or on any error.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;

namespace IpdContextMenu
{
    static class Tools
    {
        public static void HideWholeMenu(this System.Windows.Forms.ToolStripItem _menuItem)
        {
            System.Windows.Forms.ToolStripItem menu = _menuItem;
            int nCounter = 25;
            // Bounded to 25 steps: three levels deep leaves nCounter at 22, while a chain deeper
            // than 25 leaves -1.
            for (; menu.OwnerItem != null && --nCounter >= 0; menu = menu.OwnerItem);

            if (nCounter >= 0 && menu.Owner != null) // nCounter == -1 means the owner chain is too deep or loops
            {
                // A context menu's whole strip is hidden, but a MenuStrip stays visible and only
                // its open dropdown closes.
                if (!(menu.Owner is System.Windows.Forms.MenuStrip))
                {
                    menu.Owner.Hide();
                }

                else
                {
                    // Close all the drop down menu entries... 
                    if (menu is System.Windows.Forms.ToolStripMenuItem)
                        (menu as System.Windows.Forms.ToolStripMenuItem).HideDropDown();
                }
            }
        }

        public static bool StillExistMaterialOnTrain(int assetItemID, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCIN, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCOUT, int logType)
        {
            bool trainTrimmed = false;

            try
            {
                IpdDataObject.AssetItem assetItem = new IpdDataObject.AssetItem();
                assetItem.ID.Value = assetItemID;

                // Get the train to check if it is still valid
                if (assetItem.LoadFromDB(false) && (bool)assetItem.IsTrain)
                {
                    // The primary time-code source picks which in-limit TCIN must reach for a true
                    // result.
                    if (assetItem.PrimaryTypeTCSource.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD)
                    {
                        trainTrimmed= TCIN >= assetItem.AssetItemTodLimitIn.Value;
                    }
                    else
                    {
                        trainTrimmed = TCIN >= assetItem.AssetItemUserLimitIn.Value;
                    }
                }
            }

            catch (Exception ex)
            {
                // A failed load or comparison is logged under logType and leaves the result false.
                Log.CLog.Log.AddException(logType, ex);
            }

            return trainTrimmed;
        }
    }
}
