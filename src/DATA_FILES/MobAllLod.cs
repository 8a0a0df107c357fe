/*
 * One monster record that mixes field widths. It uses ints for IDs, stats, flags and skills, and
 * floats for speeds, scale, area, size and delays. SkillMaster is a short. Attack type, delay
 * count, fire object and skill levels are bytes, and the model and animation strings have fixed
 * lengths. Each skill pairs an int ID with a byte level.
 */
namespace Torvorio.DATA_FILES
{
    public class MobAllLod : BaseLod
    {
        [LodInt]
        public int NpcID { get; set; }
        [LodInt]
        public int Level { get; set; }
        [LodInt]
        public int HP { get; set; }
        [LodInt]
        public int MP { get; set; }
        [LodInt]
        public int Flag { get; set; }
        [LodInt]
        public int Flag1 { get; set; }
        [LodInt]
        public int AttackSpeed { get; set; }
        [LodFloat]
        public float WalkSpeed { get; set; }
        [LodFloat]
        public float RunSpeed { get; set; }
        [LodFloat]
        public float Scale { get; set; }
        [LodFloat]
        public float AttackArea { get; set; }
        [LodFloat]
        public float Size { get; set; }
        /// <summary>
        /// SkillMaster is the only short in the record.
        /// </summary>
        [LodShort]
        public short SkillMaster { get; set; }
        /// <summary>
        /// SkillEffects always has five int slots.
        /// </summary>
        [LodIntArray(5)]
        public int[] SkillEffects { get; set; }
        [LodByte]
        public byte AttackType { get; set; }
        /// <summary>
        /// DelayCount is a byte of its own. The four Delay floats below are separate properties, so
        /// all four exist whatever DelayCount holds.
        /// </summary>
        [LodByte]
        public byte DelayCount { get; set; }
        [LodFloat]
        public float Delay0 { get; set; }
        [LodFloat]
        public float Delay1 { get; set; }
        [LodFloat]
        public float Delay2 { get; set; }
        [LodFloat]
        public float Delay3 { get; set; }
        [LodByte]
        public byte FireObject { get; set; }
        [LodFloat]
        public float FireSpeed { get; set; }
        [LodInt]
        public int SkillId1 { get; set; }
        [LodByte]
        public byte SkillLevel1 { get; set; }
        [LodInt]
        public int SkillId2 { get; set; }
        [LodByte]
        public byte SkillLevel2 { get; set; }
        /// <summary>
        /// RvRValue, RvRGrade and Bound end the numeric part, just before the strings.
        /// </summary>
        [LodInt]
        public int RvRValue { get; set; }
        [LodInt]
        public int RvRGrade { get; set; }
        [LodInt]
        public int Bound { get; set; }

        /// <summary>
        /// SMC is declared with length 128; every other string below uses 64.
        /// </summary>
        [LodString(128)]
        public string SMC { get; set; }
        [LodString(64)]
        public string Idle { get; set; }
        [LodString(64)]
        public string Walk { get; set; }
        [LodString(64)]
        public string Damage { get; set; }
        [LodString(64)]
        public string Attack { get; set; }
        [LodString(64)]
        public string Die { get; set; }
        [LodString(64)]
        public string Run { get; set; }
        [LodString(64)]
        public string Idle2 { get; set; }
        [LodString(64)]
        public string Attack2 { get; set; }
        [LodString(64)]
        public string FireEffect0 { get; set; }
        [LodString(64)]
        public string FireEffect1 { get; set; }
        [LodString(64)]
        public string FireEffect2 { get; set; }
    }
}
