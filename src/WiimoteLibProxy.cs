/*
 * Defines two serializable value types: a set of four on/off LED flags and a set of six byte-sized
 * calibration values. Each type is marked as a DSS data contract and given an XML root element in
 * the same namespace, so it can travel in service messages or as XML. Every public property is a
 * plain get/set over its own private field, with no validation or side effects. Both structs offer
 * two ways to copy: CopyTo overwrites a caller-supplied variable, and Clone returns a new boxed
 * copy.
 */
using System;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBases;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;

namespace WiimoteLib.Proxy
{
    /// <summary>
    /// A new LEDs, including default(LEDs), has all four flags false.
    /// </summary>
    [XmlRoot("LEDs", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    [DataContract]
    public struct LEDs : ICloneable
    {
         #region LED1
         private bool _lED1;

         /// <summary>
         /// Only the public properties carry DataMember, so they define the serialized shape; the
         /// private fields behind them are not listed in the contract.
         /// </summary>
         [DataMember]
         public bool LED1
         {
            get 
            {
                return _lED1;
            }
            
            set
            {
               _lED1 = value;
            }
         }
         #endregion

         #region LED2
         private bool _lED2;

         [DataMember]
         public bool LED2
         {
            get 
            {
                return _lED2;
            }
            
            set
            {
               _lED2 = value;
            }
         }
         #endregion


         #region LED3
         private bool _lED3;

         [DataMember]
         public bool LED3
         {
            get 
            {
                return _lED3;
            }
            
            set
            {
               _lED3 = value;
            }
         }
         #endregion

         #region LED4

         private bool _lED4;

         [DataMember]
         public bool LED4
         {
            get 
            {
                return _lED4;
            }
            
            set
            {
               _lED4 = value;
            }
         }
         #endregion


        /// <summary>
        /// The target must be passed by ref because LEDs is a struct; without ref the assignments
        /// would change only a local copy and the caller's variable would stay unchanged.
        /// </summary>
        public void CopyTo(ref LEDs target)
        {
            target.LED1 = this.LED1;
            target.LED2 = this.LED2;
            target.LED3 = this.LED3;
            target.LED4 = this.LED4;
        }

        /// <summary>
        /// The copy is returned as object, so it is boxed, and callers must cast it back with
        /// (LEDs) to use it. The result matches a plain struct assignment, since all four fields
        /// are bools.
        /// </summary>
        public object Clone()
        {
            LEDs thisCopy = new LEDs();
            thisCopy.LED1 = this.LED1;
            thisCopy.LED2 = this.LED2;
            thisCopy.LED3 = this.LED3;
            thisCopy.LED4 = this.LED4;
            return thisCopy;


        }
        

    }

    /// <summary>
    /// Each of the six values is a byte, so any value from 0 to 255 is accepted. A new instance
    /// starts with every value at 0.
    /// </summary>
    [DataContract]
    [XmlRoot("CalibrationInfo", Namespace = "http://schemas.tempuri.org/2007/06/wiimote.html")]
    public struct CalibrationInfo : ICloneable
    {
         #region X0
         private byte _x0;

         [DataMember]
         public byte X0
         {
            get 
            {
                return _x0;
            }
            
            set
            {
               _x0 = value;
            }
         }
         #endregion

         #region Y0
         private byte _y0;

         [DataMember]
         public byte Y0
         {
            get 
            {
                return _y0;
            }
            
            set
            {
               _y0 = value;
            }
         }
         #endregion


         #region Z0
         private byte _z0;

         [DataMember]
         public byte Z0
         {
            get 
            {
                return _z0;
            }
            
            set
            {
               _z0 = value;
            }
         }
         #endregion

         #region XG

         private byte _xG;

         [DataMember]
         public byte XG
         {
            get 
            {
                return _xG;
            }
            
            set
            {
               _xG = value;
            }
         }
         #endregion


         #region YG

         private byte _yG;

         [DataMember]
         public byte YG
         {
            get 
            {
                return _yG;
            }
            
            set
            {
               _yG = value;
            }
         }
         #endregion

         #region ZG

         private byte _zG;

         [DataMember]
         public byte ZG
         {
            get 
            {
                return _zG;
            }
            
            set
            {
               _zG = value;
            }
         }
         #endregion


        /// <summary>
        /// As with LEDs.CopyTo, ref is what lets the six assignments reach the caller's own
        /// variable rather than a copy.
        /// </summary>
        public void CopyTo(ref CalibrationInfo target)
        {
            target.X0 = this.X0;
            target.Y0 = this.Y0;
            target.Z0 = this.Z0;
            target.XG = this.XG;
            target.YG = this.YG;
            target.ZG = this.ZG;
            
        }

        /// <summary>
        /// Returns a boxed copy that needs an (CalibrationInfo) cast; changing it later does not
        /// affect this instance, since every field is a byte held by value.
        /// </summary>
        public object Clone()
        {
            CalibrationInfo thisCopy = new CalibrationInfo();
            thisCopy.X0 = this.X0;
            thisCopy.Y0 = this.Y0;
            thisCopy.Z0 = this.Z0;
            thisCopy.XG = this.XG;
            thisCopy.YG = this.YG;
            thisCopy.ZG = this.ZG;
            return thisCopy;


        }
        

    }

}
