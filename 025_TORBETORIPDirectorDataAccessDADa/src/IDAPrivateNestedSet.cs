namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Node of a nested-set tree as the tree classes see it.
  /// </summary>
  internal interface IDAPrivateNestedSet<T> : IDANestedSet<T>, IDAPrivateDataObject<T>
      where T : IDANestedSet<T>
  {
  }
}
