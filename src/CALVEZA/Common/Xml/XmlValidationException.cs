namespace CALVEZA.Common.Xml
{
    using System;
    using CALVEZA.Common.Exceptions;

    /// <summary>
    /// The exception that is thrown when the XML has failed the validation.
    /// </summary>
    [Serializable]
    public class XmlValidationException : VerboseException
    {
        /// <inheritdoc />
        public XmlValidationException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public XmlValidationException(string message, params object[] args)
            : base(message, args)
        {
        }

        /// <inheritdoc />
        public XmlValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <inheritdoc />
        public XmlValidationException(string message, Exception inner, params object[] args)
            : base(message, inner, args)
        {
        }
    }
}
