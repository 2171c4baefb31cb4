using System;
using System.Runtime.Serialization;

namespace CALVEZA.Common.Exceptions
{
    /// <summary>
    /// A basic Exception
    /// </summary>
    public abstract class VerboseException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class.
        /// </summary>
        protected VerboseException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        protected VerboseException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The inner.</param>
        protected VerboseException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class with a formatted message.
        /// </summary>
        /// <param name="message">The message format.</param>
        /// <param name="args">The format arguments.</param>
        protected VerboseException(string message, params object[] args) : base(GetSafeString(message, args)) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class with a formatted message.
        /// </summary>
        /// <param name="message">The message format.</param>
        /// <param name="inner">The inner.</param>
        /// <param name="args">The format arguments.</param>
        protected VerboseException(string message, Exception inner, params object[] args) : base(GetSafeString(message, args), inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerboseException"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        protected VerboseException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// A null or empty message gives an empty string. With no args the message is returned as
        /// is, so literal braces survive. With args, string.Format throws on a malformed
        /// placeholder.
        /// </summary>
        private static string GetSafeString(string message, params object[] args)
        {
            if (string.IsNullOrEmpty(message)) { return string.Empty; }
            return args == null || args.Length == 0 ? message : string.Format(message, args);
        }

        /// <summary>
        /// Gets the stack of exception messages.
        /// </summary>
        /// <returns></returns>
        public string GetMessageStack()
        {
            return GetMessageStack(this);
        }

        /// <summary>
        /// The outer message comes first, with one line per nested exception: "A" wrapping "B"
        /// gives "A" and "B" on separate lines. For an AggregateException only InnerException, its
        /// first inner exception, is followed.
        /// </summary>
        private static string GetMessageStack(Exception exception)
        {
            return exception.Message + (exception.InnerException == null ? string.Empty : Environment.NewLine + GetMessageStack(exception.InnerException));
        }
    }
}
