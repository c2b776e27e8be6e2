using System;

namespace TORBETOR.IPDirector.DataAccess.DAExpression
{
    /// <summary>
    /// Formats its message itself, then passes one string to the base, which binds to the
    /// plain-string constructor, so no second formatting happens. For example, "Bad {0}" with "{x}"
    /// gives "Bad {x}" without error. A message followed by an Exception becomes the inner
    /// exception, not a format argument.
    /// </summary>
    public class InvalidParametersExpressionException : ExpressionException
    {
        #region constructor


        /// <summary>
        /// Initialize a new instance of the InvalidParametersExpressionException class
        /// </summary>
        public InvalidParametersExpressionException()
            : base()
        {}
        /// <summary>
        /// Initialize a new instance of the InvalidParametersExpressionException class with a specified error message
        /// </summary>
        /// <param name="_msg">A message that describes the error</param>
        public InvalidParametersExpressionException(string _msg)
            : base(_msg)
        {}

        /// <summary>
        /// Initialize a new instance of the InvalidParametersExpressionException class with an error message built from a format string and its arguments
        /// </summary>
        /// <param name="_msg">A composite format string that describes the error</param>
        /// <param name="_p">The arguments to format</param>
        public InvalidParametersExpressionException(string _msg, params object[] _p)
            : base(string.Format( _msg,_p))
        { }

        /// <summary>
        /// Initialize a new instance of the InvalidParametersExpressionException class with a specified error message and a reference of the inner exception that
        /// is the cause of this exception
        /// </summary>
        /// <param name="_msg">A message that describes the error</param>
        /// <param name="_inner">The exception that is the cause of this exception</param>
        public InvalidParametersExpressionException(string _msg, Exception _inner)
            : base(_msg, _inner)
        {}
        #endregion
    }
}
