namespace CALVEZA.Common.Xml
{
    using System;
    using CALVEZA.Common.Exceptions;

    /// <summary>
    /// The exception that is thrown when one or more errors occur while trying to deserialize an XML file.
    /// </summary>
    [Serializable]
    public class XmlDeserializationException : VerboseException
    {
        /// <inheritdoc />
        public XmlDeserializationException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public XmlDeserializationException(string message, params object[] args)
            : base(message, args)
        {
        }

        /// <inheritdoc />
        public XmlDeserializationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <inheritdoc />
        public XmlDeserializationException(string message, Exception inner, params object[] args)
            : base(message, inner, args)
        {
        }
    }
}
