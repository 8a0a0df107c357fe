/*
 * Reads and writes a binary animation file with this layout: a 4-byte tag, an int32 version and an
 * int32 animation count. Each animation follows with length-prefixed ASCII path and name strings,
 * timing values and its joints. Each joint has a block of twelve floats, then position and
 * rotation key frames, then a trailing float. ReadFile walks this layout strictly in stream order
 * into cAnimFile, cAnimation, cJointAnim and key frame objects. WriteFile emits the same order
 * back, but takes most counts from array lengths and writes constants in place of the twelve
 * per-joint floats.
 */
using System.IO;
using System.Linq;

namespace Torvorio.DATA_FILES {
    public class AnimReader {
        public static cAnimFile data;

        /// <summary>
        /// Every count read from the stream sizes an array before its elements are read, so a
        /// truncated file throws EndOfStreamException and a negative count throws on array
        /// creation; FileShare.Read lets other readers keep the file open meanwhile.
        /// </summary>
        public static cAnimFile ReadFile(string FileName) {
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
            cAnimFile cAnim = new cAnimFile();
            using (BinaryReader br = new BinaryReader(File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))) {
                // The four leading bytes are skipped without being checked; WriteFile puts the
                // ASCII text ANIM there.
                br.ReadBytes(4);
                cAnim.Header = new cAnimHeader();
                cAnim.Header.Version = br.ReadInt32();
                cAnim.Header.AnimCount = br.ReadInt32();
                cAnim.Animation = new cAnimation[cAnim.Header.AnimCount];
                for (int i = 0; i < cAnim.Header.AnimCount; i++) {
                    cAnimation cCurrAnim = new cAnimation();
                    // Strings are an int32 byte count followed by that many ASCII bytes with no
                    // terminator; ASCIIEncoding turns any byte above 0x7F into '?'.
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
                        // The twelve floats are read only to move the stream past them; they are
                        // not stored on cJointAnim.
                        float[] fM = new float[12];
                        for (int m = 0; m < 12; m++)
                            fM[m] = br.ReadSingle();
                        cJointAni.PositionCount = br.ReadInt32();
                        cJointAni.Positions = new cPositionKeyFrame[cJointAni.PositionCount];
                        // Arguments are evaluated left to right, so the reads follow disk order:
                        // int16 frame, int16 flags, then x, y, z floats, 16 bytes per key.
                        for (int k = 0; k < cJointAni.PositionCount; k++)
                            cJointAni.Positions[k] = new cPositionKeyFrame(br.ReadInt16(), br.ReadInt16(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        cJointAni.RotationCount = br.ReadInt32();
                        cJointAni.Rotations = new cRotationKeyFrame[cJointAni.RotationCount];
                        // Rotation keys are 20 bytes each (int16 frame, int16 flags, then w, x, y,
                        // z); three keys take 4 bytes of count plus 60 bytes.
                        for (int l = 0; l < cJointAni.RotationCount; l++)
                            cJointAni.Rotations[l] = new cRotationKeyFrame(br.ReadInt16(), br.ReadInt16(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                        cJointAni.Unknown = br.ReadSingle();
                        cCurrAnim.BoneAnim[j] = cJointAni;
                    }
                    cAnim.Animation[i] = cCurrAnim;
                    // EndData is an int32 after the last joint of every animation, not one trailer
                    // at the end of the file.
                    cAnim.Animation[i].EndData = br.ReadInt32();
                }
            }
            return cAnim;
        }

        /// <summary>
        /// Returns true once everything is written and false on any exception, such as a null
        /// string, header or array; File.Create replaces an existing file, and bytes written before
        /// a failure stay in it.
        /// </summary>
        public static bool WriteFile(cAnimFile animData, string FileName) {
            try {
                // Written for every joint in place of the twelve floats ReadFile skips: three rows
                // of four floats with a 1 on the diagonal.
                float[] matrix = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                using (BinaryWriter bw = new BinaryWriter(File.Create(FileName))) {
                    bw.Write(enc.GetBytes("ANIM"));
                    bw.Write(animData.Header.Version);
                    // The count comes from Header.AnimCount while the loop runs over the Animation
                    // array, so the two must agree for ReadFile to parse the result.
                    bw.Write(animData.Header.AnimCount);
                    for (int i = 0; i < animData.Animation.Count(); i++) {
                        var anim = animData.Animation[i];
                        // Each prefix is the byte count of the ASCII encoding, which equals the
                        // character count.
                        bw.Write(enc.GetBytes(anim.SkaPath).Length);
                        bw.Write(enc.GetBytes(anim.SkaPath));
                        bw.Write(enc.GetBytes(anim.AnimeName).Length);
                        bw.Write(enc.GetBytes(anim.AnimeName));
                        bw.Write(anim.fps);
                        bw.Write(anim.last_frame);
                        bw.Write(anim.extra_val1);
                        bw.Write(anim.extra_val2);
                        bw.Write(anim.extra_val3);
                        // Joint, position and rotation counts come from array lengths, so
                        // JointCount, PositionCount and RotationCount are not consulted here.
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

    /// <summary>
    /// Constructor parameters follow file order, so ReadFile passes its reads straight through.
    /// </summary>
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
