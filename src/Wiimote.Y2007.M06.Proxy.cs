/*
 * Defines value types that the DSS runtime can carry both as XML data contracts and in binary
 * form: two-dimensional and three-dimensional points with float or int coordinates, plus four
 * structs that declare no fields. Each point type keeps its coordinates in private fields behind
 * DataMember properties. Serialize writes those coordinates in declaration order with a
 * BinaryWriter, and Deserialize reads them back in the same order, so the two methods must change
 * together. Clone builds a new value with equal coordinates, and CopyTo always throws. The
 * fieldless structs have an empty binary form, and their Clone and Deserialize return the boxed
 * value itself.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;

namespace WiimoteLib.Proxy
{
    /// <summary>
    /// XmlRoot fixes the element name and namespace used when this type is written as an XML root.
    /// DataContract and DataMember mark what the contract carries: here the X and Y properties,
    /// which reach the backing fields.
    /// </summary>
    [DataContract, XmlRoot("PointF", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct PointF : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        /// <summary>
        /// Defaults to 0, so new PointF() is the origin.
        /// </summary>
        private float _x;

        [DataMember]
        public float X
        {
            get { return _x; }
            set { _x = value; }
        }

        private float _y;

        [DataMember]
        public float Y
        {
            get { return _y; }
            set { _y = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// A struct is copied by value, so there is no reference target to fill in place; this
        /// always throws ArgumentException, and Clone is the way to copy.
        /// </summary>
        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        /// <summary>
        /// Returns a boxed PointF with the same coordinates; since it is a value type, later
        /// changes to one value do not affect the other.
        /// </summary>
        public Object Clone()
        {
            return new PointF
            {
                X = this.X,
                Y = this.Y
            };
        }

        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// Writes X and then Y as 4-byte singles, 8 bytes in all; for example, X=1.5 and Y=-2 give
        /// the four bytes of 1.5 followed by the four bytes of -2.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.X);
            writer.Write(this.Y);
        }

        /// <summary>
        /// Reads two singles in the X, Y order that Serialize wrote, so reading them in another
        /// order would swap the axes. It sets the fields of the instance it is called on and
        /// returns that value boxed. A stream shorter than 8 bytes makes ReadSingle throw
        /// EndOfStreamException.
        /// </summary>
        public object Deserialize(System.IO.BinaryReader reader)
        {
            this.X = reader.ReadSingle();
            this.Y = reader.ReadSingle();
            return this;
        }

        #endregion
    }

    /// <summary>
    /// Integer counterpart of PointF in the same contract namespace; only the XML root name and the
    /// 4-byte Int32 coordinate encoding differ.
    /// </summary>
    [DataContract, XmlRoot("Point", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct Point : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        private int _x;

        [DataMember]
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y;

        [DataMember]
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }

        #region ICloneable Members

        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return new Point
            {
                X = this.X,
                Y = this.Y
            };
        }

        #endregion

        #region IDssSerializable Members

        public void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.X);
            writer.Write(this.Y);
        }

        /// <summary>
        /// Reads raw Int32 values, so bytes written by PointF.Serialize would be reinterpreted as
        /// integers rather than converted; the type used must match on both ends.
        /// </summary>
        public object Deserialize(System.IO.BinaryReader reader)
        {
            this.X = reader.ReadInt32();
            this.Y = reader.ReadInt32();
            return this;
        }

        #endregion
    }

    /// <summary>
    /// Three-axis float point that follows the PointF pattern, with Z placed after Y in both binary
    /// directions, for 12 bytes per value.
    /// </summary>
    [DataContract, XmlRoot("Point3F", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct Point3F : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        private float _x;

        [DataMember]
        public float X
        {
            get { return _x; }
            set { _x = value; }
        }

        private float _y;

        [DataMember]
        public float Y
        {
            get { return _y; }
            set { _y = value; }
        }


        private float _z;

        [DataMember]
        public float Z
        {
            get { return _z; }
            set { _z = value; }
        }

        #region ICloneable Members

        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return new Point3F
            {
                X = this.X,
                Y = this.Y,
                Z = this.Z
            };
        }

        #endregion

        #region IDssSerializable Members

        /// <summary>
        /// The X, Y, Z order must match the reads in Deserialize below.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.X);
            writer.Write(this.Y);
            writer.Write(this.Z);
        }

        public object Deserialize(System.IO.BinaryReader reader)
        {
            this.X = reader.ReadSingle();
            this.Y = reader.ReadSingle();
            this.Z = reader.ReadSingle();
            return this;
        }

        #endregion
    }

    /// <summary>
    /// Three-axis integer point, encoded as three Int32 values in X, Y, Z order, 12 bytes in all.
    /// </summary>
    [DataContract, XmlRoot("Point3", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct Point3 : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        private int _x;

        [DataMember]
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y;

        [DataMember]
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }


        private int _z;

        [DataMember]
        public int Z
        {
            get { return _z; }
            set { _z = value; }
        }

        #region ICloneable Members

        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return new Point3
            {
                X = this.X,
                Y = this.Y,
                Z = this.Z
            };
        }

        #endregion

        #region IDssSerializable Members

        public void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.X);
            writer.Write(this.Y);
            writer.Write(this.Z);
        }

        /// <summary>
        /// Fields are assigned one at a time, so if the stream ends after X, ReadInt32 throws with
        /// X already changed on this instance.
        /// </summary>
        public object Deserialize(System.IO.BinaryReader reader)
        {
            this.X = reader.ReadInt32();
            this.Y = reader.ReadInt32();
            this.Z = reader.ReadInt32();
            return this;
        }

        #endregion
    }
    /// <summary>
    /// Defines an infrared sensor
    /// </summary>
    [DataContract, XmlRoot("IRSensor", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct IRSensor : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {

        /// <summary>
        /// IRSensor declares no fields, so its data contract carries no members.
        /// </summary>
        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        /// <summary>
        /// Returning this from a struct method boxes a copy, which serves as the clone because
        /// there is no state to duplicate.
        /// </summary>
        public Object Clone()
        {
            return this;
        }

        /// <summary>
        /// Writes nothing, so the binary form is zero bytes and Deserialize consumes nothing from
        /// the stream.
        /// </summary>
        public void Serialize(System.IO.BinaryWriter writer)
        {
        }

        public object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Representation of the Guitar Hero/Rock Band guitar
    /// </summary>
    [DataContract, XmlRoot("GuitarState", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct GuitarState : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        /// <summary>
        /// GuitarState has the same shape: no fields, a CopyTo that throws, and Clone and
        /// Deserialize that return a boxed copy of itself.
        /// </summary>
        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return this;
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
        }

        public object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Button-state struct with the same fieldless shape; its XML contract and its binary form are
    /// both empty.
    /// </summary>
    [DataContract, XmlRoot("GuitarButtonState", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct GuitarButtonState : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return this;
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
        }

        public object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }

    /// <summary>
    /// Representation of the Balance Board
    /// </summary>
    [DataContract, XmlRoot("BalanceBoardState", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct BalanceBoardState : ICloneable, Microsoft.Dss.Core.IDssSerializable
    {
        /// <summary>
        /// BalanceBoardState follows the same fieldless pattern, so writing it between other values
        /// in a binary stream leaves their offsets unchanged.
        /// </summary>
        public void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            throw new ArgumentException("CopyTo() is not valid for structs!");
        }

        public Object Clone()
        {
            return this;
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
        }

        public object Deserialize(System.IO.BinaryReader reader)
        {
            return this;
        }
    }
}
