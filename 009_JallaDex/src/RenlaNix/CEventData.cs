using System;

namespace RenlaNix
{
   #region CEventData

   /// <summary>
   /// Event arguments that carry a command number and its parameters.
   /// </summary>
   [Serializable]
   public class CEventData : EventArgs
   {
      #region public

      /// <summary>The command of an event that carries no action on an object (135's channel events).</summary>
      public enum ActionToObjectTypes { None = 0 }

      public int
         intCommande;

      public object[]
         objParameters;

      public CEventData(int intCommande, params object[] objParameters)
      {
         this.intCommande = intCommande;
         this.objParameters = objParameters;
      }

      #endregion
   }

   #endregion
}
