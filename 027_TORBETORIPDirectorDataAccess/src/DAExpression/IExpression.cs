#region Using

using System;
using System.Collections.Generic;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DAExpression
{
    #region Declarations

    /// <summary>
    /// Numbered by position from 0 (GreaterThanOrEqual 0 up to In 11). Reordering changes any
    /// stored integer value.
    /// </summary>
    public enum eCompareOperator
    {
        GreaterThanOrEqual,
        GreaterThan,
        LessThanOrEqual,
        LessThan,
        Equal,
        NotEqual,
        Contains,
        StartsWith,
        EndsWith,
        ContainsFullText,
        /// <summary>
        /// Spelled StartWithFullText, unlike StartsWith above. Code refers to it by this exact
        /// name.
        /// </summary>
        StartWithFullText,
        In,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Different = NotEqual,
        EndWith = EndsWith,
        HigherOrEquaThan = GreaterThanOrEqual,
        HigherThan = GreaterThan,
        LowerOrEqualThan = LessThanOrEqual,
        LowerThan = LessThan,
        StartWith = StartsWith,
        cmpEqual = Equal,
        cmpGreater = GreaterThan,
    }

    public enum eLogicOperator
    {
        And,
        Or,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        logAND = And,
        logOR = Or,
    }

    /// <summary>
    /// Root of every search expression node (compare, logic, constant, column, free text, tree node).
    /// </summary>
    public interface IExpression
    {
    }

    /// <summary>
    /// Restricts a search to a place of the tree (bin, logsheet, nearline directory, XT server).
    /// </summary>
    public interface INodeExpression : IExpression
    {
    }

    /// <summary>
    /// Every bin: the search keeps the items that stand in some bin.
    /// </summary>
    public interface IAllBinNodeExpression : INodeExpression, IExpression
    {
    }

    public interface IBinNodeExpression : INodeWithGuidExpression, INodeExpression, IExpression
    {
    }

    public interface ILogsheetNodeExpression : INodeWithGuidExpression, INodeExpression, IExpression
    {
    }

    public interface INearlineNodeExpression : INodeWithGuidExpression, INodeExpression, IExpression
    {
    }

    public interface IColumnExpression : IExpression
    {
        string Name { get; set; }
    }

    public interface ICompareExpression : IExpression
    {
        IExpression Left { get; set; }
        eCompareOperator Operator { get; set; }
        IExpression Right { get; set; }
    }

    public interface IConstantCollectionExpression : IExpression
    {
        List<Object> Values { get; set; }
    }

    public interface IConstantExpression : IExpression
    {
        object Value { get; set; }
    }

    public interface IFreeTextSearchExpression : IExpression
    {
        List<string> ColumnsName { get; set; }
        String Value { get; set; }
    }

    public interface ILogicExpression : IExpression
    {
        IExpression Left { get; set; }
        eLogicOperator Operator { get; set; }
        IExpression Right { get; set; }
    }

    /// <summary>
    /// Inherits IExpression both directly and through INodeExpression. C# allows this and there is
    /// still one IExpression contract.
    /// </summary>
    public interface INodeWithGuidExpression : INodeExpression,IExpression
    {
        Guid NodeId { get; set; }
    }

    public interface IParameterExpression : IExpression
    {
        Type Type { get; set; }
        string Name { get; set; }
    }

    public interface IPropertyExpression : IExpression
    {
        IExpression Parent { get; set; }
        string Name { get; set; }
    }

    public interface IXTNodeExpression : INodeExpression, IExpression
    {
        String SerialNum { get; set; }
        /// <summary>
        /// Page and Bank are nullable, so "not given" (null) stays distinct from 0.
        /// </summary>
        Nullable<UInt32> Page { get; set; }
        Nullable<UInt32> Bank { get; set; }
    }
    #endregion
}
