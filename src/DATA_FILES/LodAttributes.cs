/*
 * Attributes that tag properties of Lod record classes with the binary layout of each value. Each
 * subclass reads one value from a BinaryReader, writes it back with a BinaryWriter, and names the
 * CLR type it yields through TargetType. Array and string attributes take a length: nonzero means
 * a fixed-size field with no prefix, zero means an int32 count precedes the data.
 * LodStructAttribute reads an array of nested records by creating each element and calling the
 * attribute on every public property in turn, so nested types are described with the same
 * attributes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Torvorio.DATA_FILES {
    /// <summary>
    /// A subclass must read exactly the bytes its WriteValue writes, since record fields follow
    /// each other with no separators.
    /// </summary>
    public abstract class BaseAttribute : Attribute {
        public abstract object ReadValue(BinaryReader br);
        public abstract void WriteValue(BinaryWriter bw, object value);
        public abstract Type TargetType();
    }

    /// <summary>
    /// Reads one byte, or an int32 when constructed with false. Only the value 1 gives true, so 2
    /// or 255 read as false, and writing stores 1 or 0.
    /// </summary>
    public class LodBoolAttribute : BaseAttribute {
        private bool _isByte = true;
        public LodBoolAttribute(bool isByte = true) {
            _isByte = isByte;
        }
        public override object ReadValue(BinaryReader br) {
            if (_isByte) return br.ReadByte() == 1 ? true : false;
            return br.ReadInt32() == 1 ? true : false;
        }
        public override Type TargetType() {
            return typeof(bool);
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            if (_isByte)
                bw.Write((bool)value ? (byte)1 : (byte)0);
            else
                bw.Write((bool)value ? 1 : 0);
        }
    }

    public class LodByteArrayAttribute : BaseAttribute {
        private int _len = 0;
        private bool useStaticLen = true;
        public LodByteArrayAttribute(int length = 0) {
            // A length of 0 selects prefixed mode, where ReadValue takes the count from the stream
            // and overwrites _len.
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            if (!useStaticLen)
                _len = br.ReadInt32();
            return br.ReadBytes(_len);
        }
        public override Type TargetType() {
            return typeof(byte[]);
        }
        /// <summary>
        /// Prefixed mode writes the length and all bytes. Fixed mode pads with zeros or truncates
        /// to exactly _len, so with length 5 the array {1, 2} is written as 1, 2, 0, 0, 0.
        /// </summary>
        public override void WriteValue(BinaryWriter bw, object value) {
            if (!useStaticLen) {
                bw.Write(((byte[])value).Length);
                bw.Write((byte[])value);
            }
            else
                bw.Write(((byte[])value).Concat(new byte[_len]).Take(_len).ToArray());
        }
    }

    public class LodByteAttribute : BaseAttribute {
        public override object ReadValue(BinaryReader br) {
            return br.ReadByte();
        }
        public override Type TargetType() {
            return typeof(byte);
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            bw.Write((byte)value);
        }
    }

    public class LodFloatAttribute : BaseAttribute {
        public override object ReadValue(BinaryReader br) {
            return br.ReadSingle();
        }
        public override Type TargetType() {
            return typeof(float);
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            bw.Write((float)value);
        }
    }

    public class LodIntArrayAttribute : BaseAttribute {
        private int _len = 0;
        private bool useStaticLen = true;
        public LodIntArrayAttribute(int length = 0) {
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            if (!useStaticLen)
                _len = br.ReadInt32();
            var tmp = new System.Collections.Generic.List<int>();
            for (int i = 0; i < _len; i++)
                tmp.Add(br.ReadInt32());
            return tmp.ToArray();
        }
        public override Type TargetType() {
            return typeof(int[]);
        }
        /// <summary>
        /// Fixed mode writes exactly _len values: extra entries are dropped, and an array shorter
        /// than _len throws IndexOutOfRangeException after part of it has been written.
        /// </summary>
        public override void WriteValue(BinaryWriter bw, object value) {
            var arr = (int[])value;
            if (!useStaticLen) {
                bw.Write(arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    bw.Write(arr[i]);
            }
            else
                for (int i = 0; i < _len; i++)
                    bw.Write(arr[i]);
        }
    }

    public class LodIntAttribute : BaseAttribute {
        public override object ReadValue(BinaryReader br) {
            return br.ReadInt32();
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            bw.Write((int)value);
        }
        public override Type TargetType() {
            return typeof(int);
        }
    }

    public class LodLongArrayAttribute : BaseAttribute {
        private int _len = 0;
        private bool useStaticLen = true;
        public LodLongArrayAttribute(int length = 0) {
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            if (!useStaticLen)
                _len = br.ReadInt32();
            var tmp = new System.Collections.Generic.List<long>();
            for (int i = 0; i < _len; i++)
                tmp.Add(br.ReadInt64());
            return tmp.ToArray();
        }
        public override Type TargetType() {
            return typeof(long[]);
        }
        /// <summary>
        /// Same rule as the int array: fixed mode writes exactly _len int64 values and needs at
        /// least that many.
        /// </summary>
        public override void WriteValue(BinaryWriter bw, object value) {
            var arr = (long[])value;
            if (!useStaticLen) {
                bw.Write(arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    bw.Write(arr[i]);
            }
            else
                for (int i = 0; i < _len; i++)
                    bw.Write(arr[i]);
        }
    }

    public class LodLongAttribute : BaseAttribute {
        public override object ReadValue(BinaryReader br) {
            return br.ReadInt64();
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            bw.Write((long)value);
        }
        public override Type TargetType() {
            return typeof(long);
        }
    }

    public class LodShortAttribute : BaseAttribute {
        public override object ReadValue(BinaryReader br) {
            return br.ReadInt16();
        }
        public override Type TargetType() {
            return typeof(short);
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            bw.Write((short)value);
        }
    }

    public class LodStringAttribute : BaseAttribute {
        private int _len = 0;
        /// <summary>
        /// Must be set before ReadValue or WriteValue; LodStructAttribute sets it to windows-1251
        /// for strings inside nested records.
        /// </summary>
        public Encoding _enc;
        private bool useStaticLen = true;
        public LodStringAttribute(int length = 0) {
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            if (!useStaticLen)
                _len = br.ReadInt32();
            // Every zero byte in the field is dropped, not only trailing padding, so a 64-byte
            // field holding 5 text bytes and 59 zeros gives a 5-character string.
            return _enc.GetString(br.ReadBytes(_len).Where(p => p != 0).ToArray());
        }
        public override Type TargetType() {
            return typeof(string);
        }
        /// <summary>
        /// Fixed mode encodes, cuts to _len bytes and pads with zeros, so a 64-byte field always
        /// takes 64 bytes; prefixed mode writes the byte count, not the character count.
        /// </summary>
        public override void WriteValue(BinaryWriter bw, object value) {
            if (useStaticLen) {
                byte[] tmp = _enc.GetBytes((string)value);
                if (tmp.Length > _len)
                    tmp = tmp.Take(_len).ToArray();
                bw.Write(tmp);
                bw.Write(new byte[_len - tmp.Length]);
            }
            else {
                byte[] tmp = _enc.GetBytes((string)value);
                bw.Write(tmp.Length);
                bw.Write(tmp);
            }
        }
    }

    /// <summary>
    /// Handles arrays of nested records of type _type. Every public property of that type must
    /// carry a BaseAttribute subclass, or the lookup yields null and the call on it throws.
    /// </summary>
    public class LodStructAttribute : BaseAttribute {
        public Type _type;
        private int _len = 0;
        private bool useStaticLen = true;

        public LodStructAttribute(int len = 0, Type type = null) {
            useStaticLen = len == 0 ? false : true;
            _len = len;
            _type = type;
        }

        public override object ReadValue(BinaryReader br) {
            // Properties are visited in the order GetProperties returns them, and that order is
            // the byte layout of each element.
            var pinfos = _type.GetProperties();
            if (!useStaticLen)
                _len = br.ReadInt32();
            // Array.CreateInstance builds a typed _type[] rather than object[], so the result fits
            // a property of that array type.
            var tmp = Array.CreateInstance(_type, _len);
            for (int i = 0; i < _len; i++) {
                var obj = Activator.CreateInstance(_type);
                foreach (PropertyInfo pinfo in pinfos) {
                    BaseAttribute attr = (BaseAttribute)pinfo.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                    if (attr is LodStringAttribute)
                        ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");
                    pinfo.SetValue(obj, attr.ReadValue(br), null);
                }
                tmp.SetValue(obj, i);
            }
            return tmp;
        }
        public override Type TargetType() {
            return _type.MakeArrayType();
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            PropertyInfo[] pinfos = _type.GetProperties();
            // The cast to object[] works for reference-type arrays through covariance. In fixed
            // mode no count is written and every element is written, so the array must hold
            // exactly _len elements to read back.
            object[] arr = (object[])value;
            if (!useStaticLen) bw.Write(arr.Length);
            foreach (object val in arr)
                foreach (PropertyInfo pinfo in pinfos) {
                    // On write a nested LodStructAttribute takes its element type from the
                    // property's array type; on read it uses the type given to its own
                    // constructor.
                    BaseAttribute attr = (BaseAttribute)pinfo.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                    if (attr is LodStringAttribute)
                        ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");
                    else if (attr is LodStructAttribute)
                        ((LodStructAttribute)attr)._type = pinfo.PropertyType.GetElementType();
                    attr.WriteValue(bw, pinfo.GetValue(val, null));
                }
        }
    }
}
