/*
 * Shows each proxy type's binary wire form, read-back, clone, copy and XML form on the console.
 * The first loop takes its values from one array: it writes each value, rewinds the same stream
 * and reads it into a new instance of that type. LEDs and CalibrationInfo are not in the array and
 * get their copy and clone shown separately. The last loop sends them and one array value through
 * XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Dss.Core;
using WiimoteLib.Proxy;

namespace WiimoteLib.Proxy.Example
{
    /// <summary>
    /// Runs each job of the proxy types once on set values and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            IDssSerializable[] values =
            {
                new PointF { X = 1.5f, Y = -2.25f },
                new Point { X = 3, Y = -4 },
                new Point3F { X = 1.5f, Y = -2.25f, Z = 7.75f },
                new Point3 { X = 3, Y = -4, Z = 5 },
                new IRSensor(),
                new GuitarState(),
                new GuitarButtonState(),
                new BalanceBoardState()
            };
            foreach (IDssSerializable value in values)
            {
                MemoryStream stream = new MemoryStream();
                value.Serialize(new BinaryWriter(stream));
                byte[] bytes = stream.ToArray();
                // Rewinding is needed because Serialize leaves the position at the end, so
                // Deserialize would otherwise find no bytes; ToArray above ignores the position.
                stream.Position = 0;
                // Activator needs a public parameterless constructor on the runtime type; what
                // Deserialize returns, not that new instance, is compared by Equals.
                object read = ((IDssSerializable)Activator.CreateInstance(value.GetType())).Deserialize(new BinaryReader(stream));
                Console.WriteLine("{0}: {1} bytes [{2}], read back equal: {3}, clone equal: {4}",
                    value.GetType().Name, bytes.Length, BitConverter.ToString(bytes), read.Equals(value), ((ICloneable)value).Clone().Equals(value));
                try
                {
                    // Any exception other than ArgumentException is not caught and ends the
                    // program.
                    value.CopyTo(value);
                }
                catch (ArgumentException e)
                {
                    Console.WriteLine("  CopyTo: {0}", e.Message);
                }
            }

            LEDs leds = new LEDs { LED1 = true, LED4 = true };
            LEDs ledCopy = new LEDs();
            // LEDs' CopyTo takes its target by ref, not through IDssSerializable.
            leds.CopyTo(ref ledCopy);
            Console.WriteLine("LEDs copy: {0} {1} {2} {3}", ledCopy.LED1, ledCopy.LED2, ledCopy.LED3, ledCopy.LED4);

            CalibrationInfo calibration = new CalibrationInfo { X0 = 128, Y0 = 129, Z0 = 130, XG = 154, YG = 155, ZG = 156 };
            CalibrationInfo calibrationCopy = (CalibrationInfo)calibration.Clone();
            Console.WriteLine("CalibrationInfo clone: {0} {1} {2} {3} {4} {5}",
                calibrationCopy.X0, calibrationCopy.Y0, calibrationCopy.Z0, calibrationCopy.XG, calibrationCopy.YG, calibrationCopy.ZG);

            // values[2] is the Point3F; each serializer is built from the runtime type.
            foreach (object value in new object[] { values[2], leds, calibration })
            {
                StringWriter writer = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(value.GetType());
                serializer.Serialize(writer, value);
                Console.WriteLine(writer);
                Console.WriteLine("read back equal: {0}", serializer.Deserialize(new StringReader(writer.ToString())).Equals(value));
            }
        }
    }
}
