using System;

namespace TORBETOR.IPDirector.DataAccess.DAExpression
{
    /// <summary>
    /// Base of the expression exceptions, so catching it also catches
    /// InvalidParametersExpressionException. Overload choice matters: a single string isn't
    /// formatted, and a message followed by an Exception binds to the inner-exception constructor,
    /// not the params one. The params form throws FormatException when the placeholders don't match
    /// the arguments.
    /// </summary>
    public class ExpressionException : Exception
    {
        /// <summary>
        /// Initialize a new instance of the ExpressionException class
        /// </summary>
        public ExpressionException()
            : base()
        {
        }
        /// <summary>
        /// Initialize a new instance of the ExpressionException class with a specified error message
        /// </summary>
        /// <param name="_msg">A message that describes the error</param>
        public ExpressionException(string _msg)
            : base(_msg)
        {
        }

        /// <summary>
        /// Initialize a new instance of the ExpressionException class with an error message built from a format string and its arguments
        /// </summary>
        /// <param name="_msg">A composite format string that describes the error</param>
        /// <param name="_p">The arguments to format</param>
        public ExpressionException(string _msg, params object[] _p)
            : base(string.Format(_msg, _p))
        {
        }

        /// <summary>
        /// Initialize a new instance of the ExpressionException class with a specified error message and a reference of the inner exception that
        /// is the cause of this exception
        /// </summary>
        /// <param name="_msg">A message that describes the error</param>
        /// <param name="_inner">The exception that is the cause of this exception</param>
        public ExpressionException(string _msg, Exception _inner)
            : base(_msg, _inner)
        {
        }

    }
}
