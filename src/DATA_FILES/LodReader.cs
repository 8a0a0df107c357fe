using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Torvorio.DATA_FILES {
    /// <summary>
    /// As the attribute classes here write them, the tagged members take 4+1+3*64+4+4+5*4+5+4 = 234
    /// bytes per record, so both size and member order are fixed.
    /// </summary>
    public class TitleToolLod : BaseLod {
        [LodInt]
        public int Index {
            get;
            set;
        }
        /// <summary>
        /// True selects the one-byte bool form rather than the four-byte one.
        /// </summary>
        [LodBool(true)]
        public bool IsEnabled {
            get;
            set;
        }
        [LodString(64)]
        public string EffectName {
            get;
            set;
        }
        [LodString(64)]
        public string AttackName {
            get;
            set;
        }
        [LodString(64)]
        public string DamageName {
            get;
            set;
        }
        [LodInt]
        public int Color {
            get;
            set;
        }
        [LodInt]
        public int BgColor {
            get;
            set;
        }
        /// <summary>
        /// A fixed count of 5 means no length prefix: always 5 ints, 20 bytes.
        /// </summary>
        [LodIntArray(5)]
        public int[] OptionIndexes {
            get;
            set;
        }
        [LodByteArray(5)]
        public byte[] OptionLevels {
            get;
            set;
        }
        [LodInt]
        public int ItemIdx {
            get;
            set;
        }
    }

    /// <summary>
    /// Tagged as int, long, long: 4 + 8 + 8 = 20 bytes.
    /// </summary>
    public class ZoneFlagLod : BaseLod {
        [LodInt]
        public int NpcId { get; set; }
        [LodLong]
        public long Flag { get; set; }
        [LodLong]
        public long ExtraFlag { get; set; }
    }

    /// <summary>
    /// ReadValue and WriteValue must consume and produce the same bytes, or every field after this
    /// one shifts.
    /// </summary>
    public abstract class BaseAttribute : Attribute {
        public abstract object ReadValue(BinaryReader br);
        public abstract void WriteValue(BinaryWriter bw, object value);
        public abstract Type TargetType();
    }

    /// <summary>
    /// On read, only the value 1 gives true, so a stored 2 is written back as 0.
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
        /// <summary>
        /// A length of 0 switches to a prefixed form: an Int32 count, then the bytes.
        /// </summary>
        public LodByteArrayAttribute(int length = 0) {
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            // The count read here overwrites _len on this attribute instance.
            if (!useStaticLen)
                _len = br.ReadInt32();
            return br.ReadBytes(_len);
        }
        public override Type TargetType() {
            return typeof(byte[]);
        }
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
        /// <summary>
        /// A length of 0 means an Int32 count prefix, then that many ints.
        /// </summary>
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
        /// In fixed-length mode the array must hold at least _len items. Extra items are not
        /// written.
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
        /// <summary>
        /// A length of 0 means an Int32 count prefix, then that many longs.
        /// </summary>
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
        /// In fixed-length mode the array must hold at least _len items.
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

    /// <summary>
    /// _enc has no default and must be set before ReadValue or WriteValue.
    /// </summary>
    public class LodStringAttribute : BaseAttribute {
        private int _len = 0;
        public Encoding _enc;
        private bool useStaticLen = true;
        /// <summary>
        /// A length of 0 means an Int32 byte count prefix with no terminator.
        /// </summary>
        public LodStringAttribute(int length = 0) {
            useStaticLen = length == 0 ? false : true;
            _len = length;
        }
        public override object ReadValue(BinaryReader br) {
            if (!useStaticLen)
                _len = br.ReadInt32();
            // Every zero byte is removed, not only the trailing padding.
            return _enc.GetString(br.ReadBytes(_len).Where(p => p != 0).ToArray());
        }
        public override Type TargetType() {
            return typeof(string);
        }
        public override void WriteValue(BinaryWriter bw, object value) {
            // Fixed form: the bytes are cut to _len, then padded with zeros. "Sword" in a 64-byte
            // field is 5 bytes plus 59 zeros.
            if (useStaticLen) {
                byte[] tmp = _enc.GetBytes((string)value);
                // The cut is by encoded bytes, not by characters.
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

    public class LodStructAttribute : BaseAttribute {
        public Type _type;
        private int _len = 0;
        private bool useStaticLen = true;

        /// <summary>
        /// A len of 0 means an Int32 element count comes before the elements.
        /// </summary>
        public LodStructAttribute(int len = 0, Type type = null) {
            useStaticLen = len == 0 ? false : true;
            _len = len;
            _type = type;
        }

        /// <summary>
        /// Each element's properties are read one after another, in the order GetProperties returns
        /// them.
        /// </summary>
        public override object ReadValue(BinaryReader br) {
            var pinfos = _type.GetProperties();
            if (!useStaticLen)
                _len = br.ReadInt32();
            var tmp = Array.CreateInstance(_type, _len);
            for (int i = 0; i < _len; i++) {
                // _type needs a public parameterless constructor.
                var obj = Activator.CreateInstance(_type);
                foreach (PropertyInfo pinfo in pinfos) {
                    // Every property of _type must carry a BaseAttribute. Otherwise attr is null
                    // and the read throws.
                    BaseAttribute attr = (BaseAttribute)pinfo.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                    // Strings inside structs are always read as windows-1251.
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
            // The cast needs an array of a reference type.
            object[] arr = (object[])value;
            // In fixed-length mode there is no count and no padding. The array's own elements are
            // all written.
            if (!useStaticLen) bw.Write(arr.Length);
            foreach (object val in arr)
                foreach (PropertyInfo pinfo in pinfos) {
                    BaseAttribute attr = (BaseAttribute)pinfo.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                    if (attr is LodStringAttribute)
                        ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");
                    else if (attr is LodStructAttribute)
                        ((LodStructAttribute)attr)._type = pinfo.PropertyType.GetElementType();
                    attr.WriteValue(bw, pinfo.GetValue(val, null));
                }
        }
    }

    /// <summary>
    /// Every string in the anim format is an Int32 byte length followed by that many ASCII bytes.
    /// </summary>
    public class AnimReader {
        public static cAnimFile data;

        public static cAnimFile ReadFile(string FileName) {
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            cAnimFile cAnim = new cAnimFile();
            using (BinaryReader br = new BinaryReader(File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))) {
                // The 4-byte magic is skipped without a check. WriteFile writes "ANIM" here.
                br.ReadBytes(4);
                cAnim.Header = new cAnimHeader();
                cAnim.Header.Version = br.ReadInt32();
                cAnim.Header.AnimCount = br.ReadInt32();
                cAnim.Animation = new cAnimation[cAnim.Header.AnimCount];
                for (int i = 0; i < cAnim.Header.AnimCount; i++) {
                    cAnimation cCurrAnim = new cAnimation();
                    cCurrAnim.SkaPath = enc.GetString(br.ReadBytes(br.ReadInt32()));
                    cCurrAnim.AnimeName = enc.GetString(br.ReadBytes(br.ReadInt32()));
                    cCurrAnim.fps = br.ReadSingle();
                    cCurrAnim.last_frame = br.ReadInt32();
                    cCurrAnim.extra_val1 = br.ReadInt32();
                    cCurrAnim.extra_val2 = br.ReadInt32();
                    cCurrAnim.extra_val3 = br.ReadInt32();
                    cCurrAnim.JointCount = br.ReadInt32();
                    cCurrAnim.BoneAnim = new cJointAnim[cCurrAnim.JointCount];
                    for (int j = 0; j < cCurrAnim.JointCount; j++) {
                        cJointAnim cJointAni = new cJointAnim();
                        cJointAni.JointName = enc.GetString(br.ReadBytes(br.ReadInt32()));
                        // The 12-float per-joint matrix is read and then dropped. WriteFile writes
                        // an identity matrix in its place, so a load and save does not keep it.
                        float[] fM = new float[12];
                        for (int m = 0; m < 12; m++)
                            fM[m] = br.ReadSingle();
                        cJointAni.PositionCount = br.ReadInt32();
                        cJointAni.Positions = new cPositionKeyFrame[cJointAni.PositionCount];
                        // Each position key takes 16 bytes: two Int16 values and three floats.
                        for (int k = 0; k < cJointAni.PositionCount; k++)
                            cJointAni.Positions[k] = new cPositionKeyFrame(br.ReadInt16(), br.ReadInt16(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        cJointAni.RotationCount = br.ReadInt32();
                        cJointAni.Rotations = new cRotationKeyFrame[cJointAni.RotationCount];
                        // Each rotation key takes 20 bytes: two Int16 values and four floats.
                        // WriteFile writes w before x, y, z.
                        for (int l = 0; l < cJointAni.RotationCount; l++)
                            cJointAni.Rotations[l] = new cRotationKeyFrame(br.ReadInt16(), br.ReadInt16(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        // This trailing float ends each joint record.
                        cJointAni.Unknown = br.ReadSingle();
                        cCurrAnim.BoneAnim[j] = cJointAni;
                    }
                    cAnim.Animation[i] = cCurrAnim;
                    // EndData follows all joints of the animation it belongs to.
                    cAnim.Animation[i].EndData = br.ReadInt32();
                }
            }
            return cAnim;
        }

        /// <summary>
        /// Any exception returns false. By then File.Create may already have created or truncated
        /// the file.
        /// </summary>
        public static bool WriteFile(cAnimFile animData, string FileName) {
            try {
                // Rows of a 3x4 identity matrix.
                float[] matrix = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                using (BinaryWriter bw = new BinaryWriter(File.Create(FileName))) {
                    bw.Write(enc.GetBytes("ANIM"));
                    bw.Write(animData.Header.Version);
                    // This must equal Animation's length, because the loop below writes every
                    // element whatever the header says.
                    bw.Write(animData.Header.AnimCount);
                    for (int i = 0; i < animData.Animation.Count(); i++) {
                        var anim = animData.Animation[i];
                        // The prefix is the encoded byte count. ASCIIEncoding turns each non-ASCII
                        // character into one '?' byte, so the count still matches.
                        bw.Write(enc.GetBytes(anim.SkaPath).Length);
                        bw.Write(enc.GetBytes(anim.SkaPath));
                        bw.Write(enc.GetBytes(anim.AnimeName).Length);
                        bw.Write(enc.GetBytes(anim.AnimeName));
                        bw.Write(anim.fps);
                        bw.Write(anim.last_frame);
                        bw.Write(anim.extra_val1);
                        bw.Write(anim.extra_val2);
                        bw.Write(anim.extra_val3);
                        // The count comes from the array, not from JointCount. The same holds for
                        // the position and rotation counts.
                        bw.Write(anim.BoneAnim.Count());
                        for (int j = 0; j < anim.BoneAnim.Count(); j++) {
                            var boneAnim = anim.BoneAnim[j];
                            bw.Write(enc.GetBytes(boneAnim.JointName).Length);
                            bw.Write(enc.GetBytes(boneAnim.JointName));
                            for (int k = 0; k < 12; k++)
                                bw.Write(matrix[k]);
                            bw.Write(boneAnim.Positions.Count());
                            for (int l = 0; l < boneAnim.Positions.Count(); l++) {
                                var pos = boneAnim.Positions[l];
                                bw.Write(pos.Frame);
                                bw.Write(pos.Flags);
                                bw.Write(pos.x);
                                bw.Write(pos.y);
                                bw.Write(pos.z);
                            }
                            bw.Write(boneAnim.Rotations.Count());
                            for (int m = 0; m < boneAnim.Rotations.Count(); m++) {
                                var rot = boneAnim.Rotations[m];
                                bw.Write(rot.Frame);
                                bw.Write(rot.Flags);
                                bw.Write(rot.w);
                                bw.Write(rot.x);
                                bw.Write(rot.y);
                                bw.Write(rot.z);
                            }
                            bw.Write(boneAnim.Unknown);
                        }
                        bw.Write(anim.EndData);
                    }
                    bw.Close();
                }
                return true;
            }
            catch { return false; }
        }
    }

    public class cAnimation {
        public string SkaPath { get; set; }
        public string AnimeName { get; set; }
        public float fps { get; set; }
        public int last_frame { get; set; }
        public int extra_val1 { get; set; }
        public int extra_val2 { get; set; }
        public int extra_val3 { get; set; }
        /// <summary>
        /// Only ReadFile sets this, and WriteFile ignores it.
        /// </summary>
        public int JointCount { get; set; }
        public int EndData { get; set; }
        public cJointAnim[] BoneAnim { get; set; }
    }

    public class cAnimFile {
        public cAnimHeader Header { get; set; }
        public cAnimation[] Animation { get; set; }
    }

    public class cAnimHeader {
        public int Version { get; set; }
        public int AnimCount { get; set; }
    }

    public class cJointAnim {
        public string JointName { get; set; }
        public int PositionCount { get; set; }
        public int RotationCount { get; set; }
        public float Unknown { get; set; }
        public cPositionKeyFrame[] Positions { get; set; }
        public cRotationKeyFrame[] Rotations { get; set; }

    }

    public class cPositionKeyFrame {
        public short Frame { get; set; }
        public short Flags { get; set; }
        public float x { get; set; }
        public float y { get; set; }
        public float z { get; set; }

        public cPositionKeyFrame(short frame, short flags, float x, float y, float z) {
            Frame = frame;
            Flags = flags;
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class cRotationKeyFrame {
        public short Frame { get; set; }
        public short Flags { get; set; }
        public float w { get; set; }
        public float x { get; set; }
        public float y { get; set; }
        public float z { get; set; }

        public cRotationKeyFrame(short frame, short flags, float w, float x, float y, float z) {
            Frame = frame;
            Flags = flags;
            this.w = w;
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
