using System;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
   /// <summary>
   /// Key linking a nested delete-asset query to its bin, clip and asset item; -1 means no clip or
   /// item, as for the main question.
   /// </summary>
   class DeleteOrRemoveBinElemQueryParams : ILogicDeleteOrRemoveBinElemQueryParams
   {
      /// <summary>
      /// L'id du bin contenant les BinElem.
      /// </summary>
      public int BinID
      {
         get;
         set;
      }

      /// <summary>
      /// L'id de l'asset pour le clip.
      /// </summary>
      public int AssetID
      {
         get;
         set;
      }

      /// <summary>
      /// L'id de l'AssetItem pour le clip.
      /// </summary>
      public int AssetItemID
      {
         get;
         set;
      }

      /// <summary>
      /// Constructeur
      /// </summary> 
      public DeleteOrRemoveBinElemQueryParams() { BinID = -1; AssetID = -1; AssetItemID = -1; }  

      /// <summary>
      /// Constructeur
      /// </summary> 
      /// <param name="_binID">L'id du bin contenant le binelem</param>
      /// <param name="_assetID">L'id de l'asset si binelem de type clip, sinon -1</param>
      /// <param name="assetItemID">L'id de l'assetItem si binelem de tpe clip, sinon -1</param>
      public DeleteOrRemoveBinElemQueryParams(int _binID, int _assetID, int assetItemID) { BinID = _binID; AssetID = _assetID; AssetItemID = assetItemID; }


      /// <summary>
      /// Permet de comparer deux ILogicDeleteOrRemoveBinElemQueryParams
      /// </summary>
      /// <param name="other">l'objet à comparer</param>
      /// <returns>true s'il sont égaux</returns>
      public bool Equals(ILogicDeleteOrRemoveBinElemQueryParams other)
      {
         // With null, base.Equals compares this to null and gives false.
         if (other != null)
            return (BinID == other.BinID &&
               AssetID == other.AssetID &&
               AssetItemID == other.AssetItemID);
         else
            return base.Equals(other);
      } // public bool Equals(ILogicDeleteOrRemoveBinElemQueryParams other)

      public override bool Equals(object obj)
      {
         ILogicDeleteOrRemoveBinElemQueryParams other = obj as ILogicDeleteOrRemoveBinElemQueryParams;
         if (other != null)
            return Equals(other);
         else
            return base.Equals(obj);
      } // public override bool Equals(object obj)

      /// <summary>
      /// XOR of the three ids; keys with the same ids in any order, e.g. (1,2,3) and (3,2,1), share
      /// a hash but stay unequal.
      /// </summary>
      public override int GetHashCode()
      {
         int result = BinID.GetHashCode();
         result = result ^ AssetID.GetHashCode();
         result = result ^ AssetItemID.GetHashCode();
         return result;
      } // public override int GetHashCode()
   } // class DeleteOrRemoveBinElemQueryParams:ILogicDeleteOrRemoveBinElemQueryParams
}
