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
        In
    }

    public enum eLogicOperator
    {
        And,
        Or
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
