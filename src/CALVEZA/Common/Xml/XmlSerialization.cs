namespace CALVEZA.Common.Xml
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using CALVEZA.Common.IO;

    /// <summary>
    /// Helper class that deserializes or serializes an XML document.
    /// <para/>
    /// This class uses the <see cref="StreamManager"/>.
    /// </summary>
    public static class XmlSerialization
    {
        /// <summary>
        /// Serializes an object as an XML document to an output <paramref name="stream"/>.
        /// </summary>
        /// <param name="data">The object to serialize as an XML document.</param>
        /// <param name="stream">The output stream to serialize to.</param>
        /// <exception cref="InvalidOperationException">An error occurred while serializing the XML document.</exception>
        public static void Serialize(object data, Stream stream)
        {
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true
            };

            Serialize(data, stream, settings);
        }

        /// <summary>
        /// Serializes an object as an XML document to an output <paramref name="stream"/> using the specified <see cref="XmlWriterSettings">settings</see>.
        /// </summary>
        /// <param name="data">The object to serialize as an XML document.</param>
        /// <param name="stream">The output stream to serialize to.</param>
        /// <param name="settings">An object used to configure the XML writer.</param>
        /// <exception cref="ArgumentException">An error occurred during serialization. The original exception is available using the <see cref="Exception.InnerException"/> property.</exception>
        /// <exception cref="InvalidOperationException">An error occurred while serializing the XML document.</exception>
        public static void Serialize(object data, Stream stream, XmlWriterSettings settings)
        {
            // XmlSerializer is built from the runtime type of data, so a derived instance is
            // written with its own members and root name, not those of a declared base type. A
            // null data fails here before any writer is opened.
            var serializer = new XmlSerializer(data.GetType());

            // Disposing the writer flushes the buffered XML into stream. The caller's stream is
            // left positioned after the written document.
            using (var writer = XmlWriter.Create(stream, settings))
                serializer.Serialize(writer, data);
        }

        /// <summary>
        /// Serializes an object to an XML document string.
        /// </summary>
        /// <param name="data">The object to serialize as an XML document.</param>
        /// <returns>The XML document string representation of the object.</returns>
        /// <exception cref="InvalidOperationException">An error occurred while serializing the XML document.</exception>
        public static string Serialize(object data)
        {
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true
            };

            return Serialize(data, settings);
        }

        /// <summary>
        /// Serializes an object to an XML document string using the specified <see cref="XmlWriterSettings">settings</see>.
        /// </summary>
        /// <param name="data">The object to serialize as an XML document.</param>
        /// <param name="settings">An object used to configure the XML writer.</param>
        /// <returns>The XML document string representation of the object.</returns>
        /// <exception cref="ArgumentException">An error occurred during serialization. The original exception is available using the <see cref="Exception.InnerException"/> property.</exception>
        /// <exception cref="InvalidOperationException">An error occurred while serializing the XML document.</exception>
        public static string Serialize(object data, XmlWriterSettings settings)
        {
            var serializer = new XmlSerializer(data.GetType());

            // The pooled stream and the reader over it are both disposed on return, which hands
            // the buffer back to the pool. The tag string only labels the allocation.
            using (var stream = IO.MemoryStreamManager.Default.GetStream("CALVEZA.Common.Xml.Serialize"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                // The writer and the reader share one buffer: the XML is written into it, then
                // read back out as text.
                var writer = XmlWriter.Create(stream, settings);
                serializer.Serialize(writer, data);
                // The writer leaves the position at the end of what it wrote. Without rewinding,
                // ReadToEnd would return an empty string.
                stream.Position = 0; // seek to the beginning of the stream
                // The text is decoded as UTF-8, matching the encoding the default settings write.
                // Settings with another Encoding would produce text decoded with the wrong
                // charset.
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Deserializes a xml file and returns the deserialized object.
        /// </summary>
        /// <typeparam name="T">Type of object expected when deserializing the xml string.</typeparam>
        /// <param name="xml">The xml string that is to be deserialized.</param>
        /// <param name="schemas">An optional <see cref="XmlSchemaSet"/> that contains the XML schemas to validate the received data.</param>
        /// <returns>An object of whatever type the xml string describes.</returns>
        /// <exception cref="XmlDeserializationException">Any error that occurs during xml deserialization.</exception>
        /// <exception cref="XmlValidationException">Any validation exception that occurs while validating the XML.</exception>
        /// <exception cref="ArgumentException">Invalid <see cref="Type"/> given.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="xml"/> is <see langword="null"/> or empty.</exception>
        public static T Deserialize<T>(string xml, XmlSchemaSet schemas = null)
        {
            // A fresh XmlReaderSettings is created for each call because validation adds schemas
            // and a handler to the settings object it receives.
            return (T)deserializeCore(typeof(T), xml, new XmlReaderSettings(), schemas);
        }

        /// <summary>
        /// Deserializes a xml file and returns the deserialized object.
        /// </summary>
        /// <typeparam name="T">Type of object expected when deserializing the xml string.</typeparam>
        /// <param name="xml">The xml string <see cref="Stream"/> that is to be deserialized.</param>
        /// <param name="schemas">An optional <see cref="XmlSchemaSet"/> that contains the XML schemas to validate the received data.</param>
        /// <returns>An object of whatever type the xml string describes.</returns>
        /// <exception cref="XmlDeserializationException">Any error that occurs during xml deserialization.</exception>
        /// <exception cref="XmlValidationException">Any validation exception that occurs while validating the XML.</exception>
        /// <exception cref="ArgumentException">Invalid <see cref="Type"/> given.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="xml"/> is <see langword="null"/>.</exception>
        public static T Deserialize<T>(Stream xml, XmlSchemaSet schemas = null)
        {
            return (T)Deserialize(typeof(T), xml, new XmlReaderSettings(), schemas);
        }

        /// <summary>
        /// Deserializes a xml file and returns the deserialized object.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> of object expected when deserializing the xml.</param>
        /// <param name="xml">The xml data as a <see cref="Stream"/> that is to be deserialized.</param>
        /// <param name="schemas">An optional <see cref="XmlSchemaSet"/> that contains the XML schemas to validate the received data.</param>
        /// <returns>An object of whatever type the xml string describes.</returns>
        /// <exception cref="XmlDeserializationException">Any error that occurs during xml deserialization.</exception>
        /// <exception cref="XmlValidationException">Any validation exception that occurs while validating the XML.</exception>
        /// <exception cref="ArgumentException">Invalid <see cref="Type"/> given.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="xml"/> is <see langword="null"/>.</exception>
        public static object Deserialize(Type type, Stream xml, XmlSchemaSet schemas = null)
        {
            return Deserialize(type, xml, new XmlReaderSettings(), schemas);
        }

        /// <summary>
        /// Deserializes a xml file and returns the deserialized object.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> of object expected when deserializing the xml.</param>
        /// <param name="stream">The xml data as a <see cref="Stream"/> that is to be deserialized.</param>
        /// <param name="settings">An <see cref="XmlReaderSettings"/> that provides higher conformance checking capabilities.</param>
        /// <param name="schemas">An optional <see cref="XmlSchemaSet"/> that contains the XML schemas to validate the received data.</param>
        /// <returns>An object of whatever type the xml string describes.</returns>
        /// <exception cref="XmlDeserializationException">Any error that occurs during xml deserialization.</exception>
        /// <exception cref="XmlValidationException">Any validation exception that occurs while validating the XML.</exception>
        /// <exception cref="ArgumentException">Invalid <see cref="Type"/> given.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
        /// <remarks>The stream passed to this method is not closed. It is the responsibility of the method caller to close the stream.</remarks>
        public static object Deserialize(Type type, Stream stream, XmlReaderSettings settings, XmlSchemaSet schemas = null)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            // The reader is not disposed, so the caller's stream stays open, as the remarks
            // require. Reading starts at the stream's current position and runs to its end.
            var xml = new StreamReader(stream, Encoding.UTF8).ReadToEnd(); // Convert the stream to string
            return deserializeCore(type, xml, settings, schemas);
        }

        /// <summary>
        /// Deserializes a xml file and returns the deserialized object.
        /// </summary>
        /// <param name="type">The <see cref="Type"/> of object expected when deserializing the xml.</param>
        /// <param name="xml">The xml string that is to be deserialized.</param>
        /// <param name="settings">An <see cref="XmlReaderSettings"/> that provides higher conformance checking capabilities.</param>
        /// <param name="schemas">An optional <see cref="XmlSchemaSet"/> that contains the XML schemas to validate the received data.</param>
        /// <returns>An object of whatever type the xml string describes.</returns>
        /// <exception cref="XmlDeserializationException">Any error that occurs during xml deserialization.</exception>
        /// <exception cref="XmlValidationException">Any validation exception that occurs while validating the XML.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="type"/> or <paramref name="xml"/> is <see langword="null"/>.</exception>
        private static object deserializeCore(Type type, string xml, XmlReaderSettings settings, XmlSchemaSet schemas = null)
        {
            // The null checks sit outside the try, so they reach the caller as
            // ArgumentNullException rather than being wrapped.
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (xml == null)
                throw new ArgumentNullException(nameof(xml));

            // Without schemas, no validation pass is made, and the string goes straight to the
            // serializer.
            var validator = schemas == null ? null : new XmlValidator(schemas);

            try
            {
                // The strict pass is always used here, so a root element without a namespace is
                // rejected. ValidateXml also mutates settings: it sets ValidationType.Schema and
                // adds the schemas. The same settings object then drives the deserializing reader,
                // so that reader validates too, without the collecting handler.
                if (validator == null || validator.ValidateXml(xml, settings, true))
                {
                    using (var sr = XmlReader.Create(new StringReader(xml), settings))
                    {
                        var serializer = new XmlSerializer(type);
                        return serializer.Deserialize(sr);
                    }
                }

                // This throw is inside the try, so it reaches the caller as the InnerException of
                // an XmlDeserializationException. The same holds for MalFormedXmlException and for
                // an empty string.
                throw new XmlValidationException(validator.ToString());
            }
            catch (Exception ex)
            {
                // Every failure after the argument checks is wrapped in this type, and the message
                // carries the full input text. For example, a 1 MB document yields a message of
                // about 1 MB.
                throw new XmlDeserializationException("Error occurred serializing xml: " + xml, ex);
            }
        }

        /// <summary>
        /// Lists each exception as a separate line.
        /// </summary>
        /// <param name="exceptions">The exceptions to list</param>
        /// <returns>The list of exceptions as a string.</returns>
        public static string ListExceptions(List<ValidationEventArgs> exceptions)
        {
            // A null list yields an empty string rather than the header line.
            if (exceptions == null)
                return string.Empty;

            var sb = new StringBuilder();
            sb.AppendLine("Encountered exceptions during xml validation:");
            // The line and position come from the wrapped XmlSchemaException of each event, for
            // example "... (Line 3, Position 5)".
            foreach (var e in exceptions)
                sb.AppendLine($"{e.Message} (Line {e.Exception.LineNumber}, Position {e.Exception.LinePosition})");

            return sb.ToString();
        }

        /// <summary>
        /// Gets the <see cref="XmlSchemaSet"/> for the specified resource <paramref name="name"/> (embedded in the assembly).
        /// </summary>
        /// <param name="assembly">The assembly containing the resource.</param>
        /// <param name="name">The name of the resource (passed to <see cref="Assembly.GetManifestResourceStream(string)"/> verbatim).</param>
        /// <exception cref="ArgumentNullException"><paramref name="assembly" /> or <paramref name="name" /> is <see langword="null" />.</exception>
        /// <exception cref="CALVEZA.Common.Xml.XmlSchemaException">Embedded resource for embedded schema is not found.</exception>
        public static XmlSchemaSet GetManifestSchemasSet(Assembly assembly, string name)
        {
            if (assembly == null)
                throw new ArgumentNullException(nameof(assembly));
            // An empty name is rejected the same way as null, with ArgumentNullException.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            var schemaSet = new XmlSchemaSet();

            // Add embedded schema files to the schema set
            using (var stream = assembly.GetManifestResourceStream(name))
            {
                // GetManifestResourceStream returns null for an unknown name instead of throwing,
                // so the lookup failure becomes a specific schema error here.
                if (stream == null)
                    throw new XmlSchemaException("Embedded schema resource was not found: '{0}'.", name);

                // Passing no handler to XmlSchema.Read means a schema that does not parse throws
                // instead of being partly loaded.
                schemaSet.Add(XmlSchema.Read(stream, null));
            }

            return schemaSet;
        }

        /// <summary>
        /// Gets the <see cref="XmlSchemaSet"/> for the specified <paramref name="stream"/>.
        /// </summary>
        /// <param name="stream">The stream containing the schemas.</param>
        /// <exception cref="XmlSchemaException">Embedded resource for embedded schema is not found.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
        public static XmlSchemaSet GetSchemasSet(Stream stream)
        {
            // The stream is read but not disposed; the caller keeps ownership of it.
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            var schemaSet = new XmlSchemaSet();

            // Add embedded schema files to the document's schema set
            schemaSet.Add(XmlSchema.Read(stream, null));

            return schemaSet;
        }
    }
}
