/*
 * Checks the string, animation and decoder code by writing data and reading it back. String
 * records are saved to files in a new temporary folder, loaded again and compared field by field.
 * The folder-level loader is also checked, as is an animation file with one joint and its key
 * frames. Decoder holds static key state, so its test calls Reset before relying on the values it
 * returns. The last test checks that cloning an SMC record copies its fields but shares its model
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torvorio.DATA_FILES;
using Xunit;

namespace Torvorio.Tests
{
    public class FilesTests
    {
        /// <summary>
        /// Each call makes a new directory named by a fresh GUID, so tests never share files even
        /// when run in parallel; nothing deletes it afterwards.
        /// </summary>
        static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Two records with indexes 3 and 9, one with a Cyrillic name so non-ASCII text must
        /// survive the file encoding; each gets descs descriptions, so with descs 2 the second
        /// holds {"другой 0", "другой 1"}.
        /// </summary>
        static List<StrModel> Strings(int descs)
        {
            return new List<StrModel> {
                new StrModel { m_index = 3, m_name = "Меч", m_descs = Enumerable.Range(0, descs).Select(d => "desc " + d).ToArray() },
                new StrModel { m_index = 9, m_name = "Shield", m_descs = Enumerable.Range(0, descs).Select(d => "другой " + d).ToArray() } };
        }

        [Theory]
        [InlineData(StrFileType.ITEM, 1)]
        [InlineData(StrFileType.SKILL, 2)]
        [InlineData(StrFileType.QUEST, 3)]
        [InlineData(StrFileType.COMBO, 0)]
        public void StringFileReadsBackWhatWasWritten(StrFileType type, int descs)
        {
            string path = Path.Combine(TempFolder(), "str.lod");
            StrLoader.WriteStringFile(type, path, Strings(descs));

            var read = StrLoader.LoadStringFile(type, path);
            Assert.Equal(new[] { 3, 9 }, read.Select(s => s.m_index));
            Assert.Equal(new[] { "Меч", "Shield" }, read.Select(s => s.m_name));
            // With zero descriptions written, the test expects the loaded record to hold null
            // rather than an empty array.
            if (descs == 0)
                Assert.Null(read[1].m_descs);
            else
                Assert.Equal(Strings(descs)[1].m_descs, read[1].m_descs);
        }

        [Fact]
        public void EmptyStringFileReadsBackEmpty()
        {
            string path = Path.Combine(TempFolder(), "str.lod");
            // An empty list must load back as an empty collection, not fail.
            StrLoader.WriteStringFile(StrFileType.ITEM, path, new List<StrModel>());
            Assert.Empty(StrLoader.LoadStringFile(StrFileType.ITEM, path));
        }

        [Fact]
        public void StringFolderReadsBackEveryType()
        {
            string dir = TempFolder();
            StrLoader.WriteStrings(dir, new Dictionary<StrFileType, List<StrModel>> {
                { StrFileType.NPCNAME, Strings(1) }, { StrFileType.SKILL, Strings(2) }, { StrFileType.SETITEM, Strings(0) } });

            var read = StrLoader.LoadStrings(dir);
            // Keys are sorted by enum value before comparing, and only the three types that were
            // written may come back.
            Assert.Equal(new[] { StrFileType.SKILL, StrFileType.NPCNAME, StrFileType.SETITEM }, read.Keys.OrderBy(k => k).ToArray());
            // SKILL was written with Strings(2), so the second record's second description is
            // "другой 1".
            Assert.Equal("другой 1", read[StrFileType.SKILL][1].m_descs[1]);
            Assert.Equal("Меч", read[StrFileType.SETITEM][0].m_name);
        }

        [Fact]
        public void AnimationFileReadsBackWhatWasWritten()
        {
            var joint = new cJointAnim {
                JointName = "Bip01",
                Unknown = 0.5f,
                Positions = new[] { new cPositionKeyFrame(0, 1, 1.5f, 2.5f, 3.5f), new cPositionKeyFrame(4, 0, -1, 0, 1) },
                Rotations = new[] { new cRotationKeyFrame(2, 3, 0.25f, 0.5f, 0.75f, 1f) } };
            var file = new cAnimFile {
                Header = new cAnimHeader { Version = 7, AnimCount = 1 },
                Animation = new[] { new cAnimation { SkaPath = "Data/walk.ska", AnimeName = "walk", fps = 30f, last_frame = 12,
                    extra_val1 = 1, extra_val2 = 2, extra_val3 = 3, EndData = 99, BoneAnim = new[] { joint } } } };
            string path = Path.Combine(TempFolder(), "walk.ba");
            // WriteFile reports success as a bool, which the test requires to be true.
            Assert.True(AnimReader.WriteFile(file, path));

            var read = AnimReader.ReadFile(path);
            Assert.Equal(7, read.Header.Version);
            var anim = read.Animation.Single();
            // JointCount is never set on the written animation, yet it must read back as 1,
            // matching the single joint in BoneAnim; PositionCount is checked the same way below.
            Assert.Equal(new object[] { "Data/walk.ska", "walk", 30f, 12, 1, 2, 3, 99, 1 },
                new object[] { anim.SkaPath, anim.AnimeName, anim.fps, anim.last_frame, anim.extra_val1, anim.extra_val2, anim.extra_val3, anim.EndData, anim.JointCount });
            var bone = anim.BoneAnim.Single();
            Assert.Equal("Bip01", bone.JointName);
            Assert.Equal(0.5f, bone.Unknown);
            Assert.Equal(2, bone.PositionCount);
            // The cPositionKeyFrame arguments (4, 0, -1, 0, 1) land in Frame, Flags, x, y and z in
            // that order, with Frame and Flags as shorts; rotation arguments map to Frame, Flags,
            // w, x, y, z.
            Assert.Equal(new object[] { (short)4, (short)0, -1f, 0f, 1f },
                new object[] { bone.Positions[1].Frame, bone.Positions[1].Flags, bone.Positions[1].x, bone.Positions[1].y, bone.Positions[1].z });
            var rot = bone.Rotations.Single();
            Assert.Equal(new object[] { (short)2, (short)3, 0.25f, 0.5f, 0.75f, 1f }, new object[] { rot.Frame, rot.Flags, rot.w, rot.x, rot.y, rot.z });
        }

        [Fact]
        public void DecoderKeyMovesOnWithEachCallAndResetStartsAgain()
        {
            // Decoder keeps static state that moves on with every Decode call, so Reset must come
            // first or results depend on earlier tests.
            Decoder.Reset();
            uint first = Decoder.Decode(0);
            uint second = Decoder.Decode(0);
            Assert.Equal(BitConverter.ToUInt32(new byte[] { 101, 72, 53, 0x1e }, 0), first);
            Assert.Equal(BitConverter.ToUInt32(new byte[] { 190, 161, 142, 0x77 }, 0), second);

            Decoder.Reset();
            Assert.Equal(first, Decoder.Decode(0));
            // After a reset the second call returns its input XORed with the second key, so each
            // call XORs its argument with the current key, whatever that argument is.
            Assert.Equal(0x12345678u ^ second, Decoder.Decode(0x12345678u));
        }

        [Fact]
        public void SmcRecordCloneIsShallow()
        {
            var record = new tSmcRecords { ID = 5, Name = "tree", haveData = true, Models = new List<tModels> { new tModels { ModelID = 1 } } };

            // Clone returns a new object with the same field values, but Models is the same list
            // instance, so a change through either record shows in both.
            var copy = (tSmcRecords)record.Clone();
            Assert.NotSame(record, copy);
            Assert.Equal(new object[] { 5, "tree", true }, new object[] { copy.ID, copy.Name, copy.haveData });
            Assert.Same(record.Models, copy.Models);
        }
    }
}
