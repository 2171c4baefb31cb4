namespace CALVEZA.Common.Xml
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.Contracts;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Helper class that can validate XML data with or without XML schemas.
    /// </summary>
    public class XmlValidator
    {
        private readonly XmlSchemaSet schemas;

        /// <summary>
        /// Instantiates a new instance of the <see cref="XmlValidator"/> class.
        /// </summary>
        /// <param name="schemas">The <see cref="XmlSchemaSet"/> that should be used to validate the XML.</param>
        public XmlValidator(XmlSchemaSet schemas)
        {
            if (schemas == null)
                throw new ArgumentNullException(nameof(schemas));

            this.schemas = schemas;
        }

        /// <summary>
        /// Gets the <see cref="XmlSchemaSet"/> that should be used to validate the XML.
        /// </summary>
        public XmlSchemaSet Schemas
        {
            get { return schemas; }
        }

        /// <summary>
        /// Gets the list of <see cref="ValidationEventArgs"/> with an <see cref="XmlSeverityType.Error"/> severity.
        /// </summary>
        public List<ValidationEventArgs> Exceptions { get; private set; }

        /// <summary>
        /// Validates xml without using an xml schema.
        /// </summary>
        /// <param name="xml">Xml string to validate</param>
        /// <param name="settings">An <see cref="XmlReaderSettings"/> that provides higher conformance checking capabilities.</param>
        /// <param name="strict">If <see langword="true"/> the XML will be tested to verify if the root node name is <paramref name="xml"/> of the same namespace.</param>
        /// <returns><see langword="true"/> if the xml is valid, <see langword="false"/> otherwise.</returns>
        /// <exception cref="MalFormedXmlException">The provided document is not a valid XDocument. <see cref="MalFormedXmlException"/></exception>
        /// <exception cref="ArgumentNullException"><paramref name="settings"/> or <paramref name="xml"/> is <see langword="null"/>.</exception>
        public bool ValidateXml(string xml, XmlReaderSettings settings, bool strict)
        {
            if (string.IsNullOrEmpty(xml))
                throw new ArgumentNullException(nameof(xml));
            if (settings == null)
                throw new ArgumentNullException(nameof(settings));

            // The well-formedness check runs first so that unparsable input raises
            // MalFormedXmlException before any schema pass.
            validateXmlCore(xml, strict);

            // Add XML validation
            if (Schemas == null)
            {
                settings.ValidationType = ValidationType.None;
            }
            else
            {
                // With ValidationType.Schema and a handler attached, schema errors are collected
                // into Exceptions instead of being thrown by Read.
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += ValidationCallBack;
                // The caller's settings are modified in place. Repeated calls with one settings
                // object add the schemas to it again.
                settings.Schemas.Add(Schemas);
            }

            // The list is replaced on each call, so Exceptions and ToString reflect only the
            // latest validation.
            Exceptions = new List<ValidationEventArgs>();

            using (var reader = XmlReader.Create(new StringReader(xml), settings)) // More secure approach against xml attacks
            {
                // The body is empty because reading every node is what fires the validation
                // events.
                do
                {
                } while (reader.Read()); // clean read (check exceptions)
                reader.Close();
            }

            if (Schemas != null)
            {
                // Detaching the handler keeps the reused settings from holding this validator and
                // from adding to its list later.
                settings.ValidationEventHandler -= ValidationCallBack;
            }

            // Only events routed to the handler are counted, so true means no schema error was
            // reported.
            return Exceptions.Count == 0;
        }

        /// <summary>
        /// Returns a string that represents the current <see cref="XmlValidator"/>. Provides a list of all the exceptions encountered.
        /// </summary>
        /// <returns>
        /// A string that represents the current <see cref="XmlValidator"/>.
        /// </returns>
        [ContractVerification(false)]
        public override string ToString()
        {
            Contract.Ensures(Contract.Result<string>() != null);

            // Before any validation call, Exceptions is null and the result is an empty string,
            // which keeps the non-null contract.
            var output = Exceptions == null
                ? string.Empty
                : XmlSerialization.ListExceptions(Exceptions);

            return output;
        }

        /// <summary>
        /// Validates the basic requirement that the document is a valid xml document with the correct namespace specified.
        /// For producing meaningful exceptions.
        /// </summary>
        /// <param name="xml">Xml string to validate</param>
        /// <param name="strict">If <see langword="true"/> the XML will be tested to verify if the root node name is <paramref name="xml"/> of the same namespace.</param>
        /// <exception cref="MalFormedXmlException">The provided document is not a valid XDocument. <see cref="MalFormedXmlException"/></exception>
        private static void validateXmlCore(string xml, bool strict)
        {
            // A null XmlResolver stops the parse from fetching external DTDs or entities.
            var doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception)
            {
                // Any parse failure maps to the same message. The original exception is not
                // attached, so its line and position are lost.
                throw new MalFormedXmlException("Document does not match XML Schema");
            }

            // The document element is checked separately so that a document without a root is also
            // rejected as malformed.
            if (doc.DocumentElement == null)
                throw new MalFormedXmlException("Document does not match XML Schema");
            // In strict mode, an unqualified root such as <Order> fails, while <Order
            // xmlns="urn:x"> passes.
            if (strict && string.IsNullOrEmpty(doc.DocumentElement.NamespaceURI))
            {
                throw new MalFormedXmlException("XML document does not have a namespace defined. Either change the root element's name or add a xmlns");
            }
        }

        private void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            // Warnings are not errors; only errors make the document invalid.
            if (e.Severity == XmlSeverityType.Error)
                Exceptions.Add(e);
        }
    }
}
