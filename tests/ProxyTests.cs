/*
 * Checks the proxy types with xUnit theories fed by data methods that build on each other. Points
 * and Fieldless yield sample values, Serializables merges them, and AllTypes adds LEDs and
 * CalibrationInfo, which only the XML test takes as theory data. Every test builds its own streams
 * and serializers, so tests share no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using WiimoteLib.Proxy;
using Xunit;

namespace WiimoteLib.Proxy.Tests
{
    /// <summary>
    /// One test per job of the proxy types: wire form, copies and XML form.
    /// </summary>
    public class ProxyTests
    {
        public static IEnumerable<object[]> Points()
        {
            // The second column is the expected byte count of the wire form: two 4-byte fields
            // give 8 and three give 12, for float and int alike.
            yield return new object[] { new PointF { X = 1.5f, Y = -2.25f }, 8 };
            yield return new object[] { new Point { X = 3, Y = -4 }, 8 };
            yield return new object[] { new Point3F { X = 1.5f, Y = -2.25f, Z = 7.75f }, 12 };
            yield return new object[] { new Point3 { X = 3, Y = -4, Z = 5 }, 12 };
        }

        public static IEnumerable<object[]> Fieldless()
        {
            yield return new object[] { new IRSensor() };
            yield return new object[] { new GuitarState() };
            yield return new object[] { new GuitarButtonState() };
            yield return new object[] { new BalanceBoardState() };
        }

        public static IEnumerable<object[]> Serializables()
        {
            foreach (object[] row in Points())
            {
                // Only row[0] is kept so each row matches the single parameter of
                // StructCloneIsEqualAndCopyToThrows; the length column would not fit its
                // signature.
                yield return new object[] { row[0] };
            }
            foreach (object[] row in Fieldless())
            {
                yield return row;
            }
        }

        public static IEnumerable<object[]> AllTypes()
        {
            foreach (object[] row in Serializables())
            {
                yield return row;
            }
            yield return new object[] { new LEDs { LED1 = true, LED3 = true } };
            yield return new object[] { new CalibrationInfo { X0 = 1, Y0 = 2, Z0 = 3, XG = 4, YG = 5, ZG = 255 } };
        }

        [Theory]
        [MemberData(nameof(Points))]
        public void PointSerializeWritesFieldsThatDeserializeReadsBack(IDssSerializable point, int length)
        {
            MemoryStream stream = new MemoryStream();
            point.Serialize(new BinaryWriter(stream));
            Assert.Equal(length, stream.Length);

            // Rewinding lets Deserialize read the bytes just written; Assert.Equal compares
            // through Equals, so the test also relies on the point types' value equality.
            stream.Position = 0;
            IDssSerializable empty = (IDssSerializable)Activator.CreateInstance(point.GetType());
            Assert.Equal(point, empty.Deserialize(new BinaryReader(stream)));
        }

        [Theory]
        [MemberData(nameof(Fieldless))]
        public void FieldlessStateWritesAndReadsNoByte(IDssSerializable state)
        {
            MemoryStream stream = new MemoryStream();
            state.Serialize(new BinaryWriter(stream));
            Assert.Equal(0, stream.Length);

            // The one extra byte shows that Deserialize consumes nothing: the position must still
            // be 0 afterwards, and the result must have the same runtime type.
            MemoryStream next = new MemoryStream(new byte[] { 42 });
            Assert.IsType(state.GetType(), state.Deserialize(new BinaryReader(next)));
            Assert.Equal(0, next.Position);
        }

        [Theory]
        [MemberData(nameof(Serializables))]
        public void StructCloneIsEqualAndCopyToThrows(IDssSerializable value)
        {
            Assert.Equal(value, ((ICloneable)value).Clone());
            Assert.Throws<ArgumentException>(() => value.CopyTo(value));
        }

        [Fact]
        public void LedsAndCalibrationCopyToAndClone()
        {
            LEDs leds = new LEDs { LED1 = true, LED2 = true, LED3 = true, LED4 = true };
            LEDs ledTarget = new LEDs();
            // This CopyTo takes the target by ref, unlike the interface method; with all four LEDs
            // set, equality checks that each flag reaches the target.
            leds.CopyTo(ref ledTarget);
            Assert.Equal(leds, ledTarget);
            Assert.Equal(leds, (LEDs)leds.Clone());

            CalibrationInfo calibration = new CalibrationInfo { X0 = 1, Y0 = 2, Z0 = 3, XG = 4, YG = 5, ZG = 6 };
            CalibrationInfo calibrationTarget = new CalibrationInfo();
            calibration.CopyTo(ref calibrationTarget);
            Assert.Equal(calibration, calibrationTarget);
            Assert.Equal(calibration, (CalibrationInfo)calibration.Clone());
        }

        [Theory]
        [MemberData(nameof(AllTypes))]
        public void XmlFormRoundTripsUnderItsRootElement(object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);

            XmlDocument document = new XmlDocument();
            // Loading into XmlDocument makes the test fail unless the output parses as XML.
            document.LoadXml(writer.ToString());
            // Besides round-tripping, the root element must carry the type name and sit in the
            // expected namespace.
            Assert.Equal(value.GetType().Name, document.DocumentElement.LocalName);
            Assert.Equal("http://schemas.tempuri.org/2007/06/wiimote.html", document.DocumentElement.NamespaceURI);
            Assert.Equal(value, serializer.Deserialize(new StringReader(writer.ToString())));
        }
    }
}
