/*
 * Groups media players under a storage name with a check flag; the player list starts empty and
 * can be replaced.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
   using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

   internal class PlayerNode : ICtrlPlayerNode
   {
      public ObservableCollection<ICtrlMedia> Players { get; set; }
      public string StorageName { get; set; }
      public bool IsChecked { get; set; }

      public PlayerNode()
      {
         Players = new ObservableCollection<ICtrlMedia>();
      }
   }
}
