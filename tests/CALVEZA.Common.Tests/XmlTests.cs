/*
 * Tests serialization against schemas embedded in the test assembly, the wrapping of validation
 * and lookup errors, XmlValidator's accept and reject results, and XmlNormalizer's canonical
 * output. Each test builds its own objects; the only shared state is the static reference to the
 * test assembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using CALVEZA.Common.Xml;
using Xunit;

namespace CALVEZA.Common.Tests
{
    /// <summary>
    /// The document literals in these tests use this same namespace, so they match the serialized
    /// form of Order.
    /// </summary>
    [XmlRoot(Namespace = "urn:test:order")]
    public class Order
    {
        public int Id { get; set; }
        public string Item { get; set; }
    }

    public class XmlSerializationTests
    {
        private static readonly Assembly Tests = typeof(XmlSerializationTests).Assembly;

        [Fact]
        public void RoundTripsAnObjectAgainstItsSchema()
        {
            var xml = XmlSerialization.Serialize(new Order { Id = 7, Item = "pen" });
            var order = XmlSerialization.Deserialize<Order>(xml, XmlSerialization.GetManifestSchemasSet(Tests, "order.xsd"));
            Assert.Equal(7, order.Id);
            Assert.Equal("pen", order.Item);
        }

        [Fact]
        public void ASchemaViolationFails()
        {
            var xml = "<Order xmlns=\"urn:test:order\"><Id>x</Id><Item>pen</Item></Order>";
            // The value "x" is not an int, and the test asserts that the schema failure reaches
            // the caller as the inner exception of a deserialization exception.
            var ex = Assert.Throws<XmlDeserializationException>(() => XmlSerialization.Deserialize<Order>(xml, XmlSerialization.GetManifestSchemasSet(Tests, "order.xsd")));
            Assert.IsType<XmlValidationException>(ex.InnerException);
        }

        [Fact]
        public void AMissingSchemaResourceNamesItInTheMessageStack()
        {
            var ex = Assert.Throws<XmlSchemaException>(() => XmlSerialization.GetManifestSchemasSet(Tests, "missing.xsd"));
            Assert.Contains("'missing.xsd'", ex.Message);
            var wrapped = new XmlDeserializationException("outer {0}", ex, 1);
            // The format "outer {0}" with argument 1 gives "outer 1", and the inner exception's
            // message follows on a new line.
            Assert.Equal("outer 1" + Environment.NewLine + ex.Message, wrapped.GetMessageStack());
        }
    }

    public class XmlValidatorTests
    {
        [Fact]
        public void ValidatesAgainstTheSchemas()
        {
            var validator = new XmlValidator(XmlSerialization.GetManifestSchemasSet(typeof(XmlValidatorTests).Assembly, "order.xsd"));
            Assert.True(validator.ValidateXml("<Order xmlns=\"urn:test:order\"><Id>1</Id><Item>a</Item></Order>", new XmlReaderSettings(), true));
            // This document has no Id element, so validation returns false rather than throwing.
            Assert.False(validator.ValidateXml("<Order xmlns=\"urn:test:order\"><Item>a</Item></Order>", new XmlReaderSettings(), true));
            var warnings = new XmlReaderSettings { ValidationFlags = System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings };
            // With warnings reported, an element from a namespace no loaded schema covers is still
            // accepted.
            Assert.True(validator.ValidateXml("<Other xmlns=\"urn:test:other\"/>", warnings, true));
            Assert.NotEmpty(validator.ToString());
            // An Order without the namespace, and an unclosed element, both throw rather than
            // return false.
            Assert.Throws<MalFormedXmlException>(() => validator.ValidateXml("<Order/>", new XmlReaderSettings(), true));
            Assert.Throws<MalFormedXmlException>(() => validator.ValidateXml("<Order>", new XmlReaderSettings(), false));
        }
    }

    public class XmlNormalizerTests
    {
        [Fact]
        public void DropsCommentsSchemaLocationsAndOrdersAttributes()
        {
            var source = XDocument.Parse("<!--c--><r xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"r.xsd\" b=\"2\" a=\"1\"><?pi x?><c>t</c></r>");
            // The comment, the processing instruction, the xsi declaration and the schema-location
            // attribute all disappear, and the attributes come out sorted as a then b.
            Assert.Equal("<r a=\"1\" b=\"2\"><c>t</c></r>", XmlNormalizer.Normalize(source).ToString(SaveOptions.DisableFormatting));
        }
    }
}
