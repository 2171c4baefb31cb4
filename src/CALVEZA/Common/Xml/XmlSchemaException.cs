namespace CALVEZA.Common.Xml
{
    using System;
    using CALVEZA.Common.Exceptions;

    /// <summary>
    /// The exception that is thrown when there is a fatal schema error in validating XML.
    /// </summary>
    [Serializable]
    public class XmlSchemaException : VerboseException
    {
        /// <inheritdoc />
        public XmlSchemaException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public XmlSchemaException(string message, params object[] args)
            : base(message, args)
        {
        }

        /// <inheritdoc />
        public XmlSchemaException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <inheritdoc />
        public XmlSchemaException(string message, Exception inner, params object[] args)
            : base(message, inner, args)
        {
        }
    }
}
