namespace CALVEZA.Common.Xml
{
    using System;
    using CALVEZA.Common.Exceptions;

    /// <summary>
    /// The exception that is thrown when the provided XML is to be invalid (<i>i.e.</i> it cannot be parsed into an <see cref="XDocument"/>.
    /// </summary>
    [Serializable]
    public class MalFormedXmlException : VerboseException
    {
        /// <inheritdoc />
        public MalFormedXmlException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public MalFormedXmlException(string message, params object[] args)
            : base(message, args)
        {
        }

        /// <inheritdoc />
        public MalFormedXmlException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <inheritdoc />
        public MalFormedXmlException(string message, Exception inner, params object[] args)
            : base(message, inner, args)
        {
        }
    }
}
