namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;

    using TORBETOR.IPDirector.Logic.LogicData;

    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Comparateur pour comparer des noeuds d'arbre en fonction de leur position Left
    /// </summary>
    internal class TreeNodeLeftComparer : ICtrlTreeNodeLeftComparer
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TreeNodeLeftComparer()
        {
        }

        /// <summary>
        /// Compare 2 noeuds, en fonction de leurs positions en Left respectives
        /// </summary>
        /// <param name="x">Noeud a comparer 1</param>
        /// <param name="y">Noeud a comparer 2</param>
        /// <returns>positif si x > y, négatif si x < y, 0 si égaux</returns>
        public Int32 Compare(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> x, ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> y)
        {
            // Plain subtraction of the two Left values; the result is positive, negative or zero
            // as Left ordering says. Example: Left 12 against 5 gives 7. Both nodes must be
            // non-null.
            return x.Left - y.Left;
        }
    }
}
