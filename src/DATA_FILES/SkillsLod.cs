/*
 * Two classes describe a skill: SkillsLod holds the skill-wide settings plus an array of
 * SkillLevel entries. Unlike the Lod-tagged records, neither class carries any Lod attributes, and
 * SkillLevel does not derive from BaseLod. So nothing here declares string lengths or array sizes
 * beyond the C# property types. All members are auto-properties, so strings and SkillLevels stay
 * null and numbers stay zero until set.
 */
using System;

namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// Per-level values: needed HP, MP and GP, duration and dummy power, and two needed items.
    /// Learn requirements cover level, SP, up to three skills and three items, four stats, and GP.
    /// Three applied and three further magic index/level pairs follow, then attack and defence
    /// sub-types with power.
    /// </summary>
    public class SkillLevel
    {
        public int NeedHP { get; set; }
        public int NeedMP { get; set; }
        public int NeedGP { get; set; }
        public int DurationTime { get; set; }
        public int DummyPower { get; set; }
        public int NeedItemIndex1 { get; set; }
        public int NeedItemCount1 { get; set; }
        public int NeedItemIndex2 { get; set; }
        public int NeedItemCount2 { get; set; }
        public int LearnLevel { get; set; }
        public int LearnSP { get; set; }
        public int LearnSkillIndex1 { get; set; }
        /// <summary>
        /// Every skill and magic level here is a byte, while its index is an int.
        /// </summary>
        public byte LearnSkillLevel1 { get; set; }
        public int LearnSkillIndex2 { get; set; }
        public byte LearnSkillLevel2 { get; set; }
        public int LearnSkillIndex3 { get; set; }
        public byte LearnSkillLevel3 { get; set; }
        public int LearnItemIndex1 { get; set; }
        public int LearnItemCount1 { get; set; }
        public int LearnItemIndex2 { get; set; }
        public int LearnItemCount2 { get; set; }
        public int LearnItemIndex3 { get; set; }
        public int LearnItemCount3 { get; set; }
        public int LearnSTR { get; set; }
        public int LearnDEX { get; set; }
        public int LearnINT { get; set; }
        public int LearnCON { get; set; }
        public int AppMagicIndex1 { get; set; }
        public byte AppMagicLevel1 { get; set; }
        public int AppMagicIndex2 { get; set; }
        public byte AppMagicLevel2 { get; set; }
        public int AppMagicIndex3 { get; set; }
        public byte AppMagicLevel3 { get; set; }
        public int MagicIndex1 { get; set; }
        public byte MagicLevel1 { get; set; }
        public int MagicIndex2 { get; set; }
        public byte MagicLevel2 { get; set; }
        public int MagicIndex3 { get; set; }
        public byte MagicLevel3 { get; set; }
        public int LearnGP { get; set; }
        /// <summary>
        /// The attack and defence sub-type and power fields are bytes; TargetNum is an int.
        /// </summary>
        public byte AttackSubType { get; set; }
        public byte AttackPower { get; set; }
        public byte DefenceSubType { get; set; }
        public byte DefencePower { get; set; }
        public int TargetNum { get; set; }
    }

    /// <summary>
    /// Skill-wide header: indexes, jobs, pet, type, flags, ranges and use requirements. Timing, two
    /// groups prefixed A_ and B_, an extra effect, an icon triple and the per-level array follow.
    /// </summary>
    public class SkillsLod : BaseLod
    {
        public int Index { get; set; }
        public int Job { get; set; }
        public int Job2 { get; set; }
        public int PetIndex { get; set; }
        public byte Type { get; set; }
        public int Flag { get; set; }
        public int SorcererFlag { get; set; }
        /// <summary>
        /// MaxLevel is a byte; nothing here ties it to the length of SkillLevels.
        /// </summary>
        public byte MaxLevel { get; set; }
        public float AppRange { get; set; }
        public float FireRange { get; set; }
        public float FireRange2 { get; set; }
        public byte TargetType { get; set; }
        public int UseState { get; set; }
        public int UseWeaponType0 { get; set; }
        public int UseWeaponType1 { get; set; }
        /// <summary>
        /// Three UseMagic index/level pairs, each an int index with a byte level.
        /// </summary>
        public int UseMagicIndex1 { get; set; }
        public byte UseMagicLevel1 { get; set; }
        public int UseMagicIndex2 { get; set; }
        public byte UseMagicLevel2 { get; set; }
        public int UseMagicIndex3 { get; set; }
        public byte UseMagicLevel3 { get; set; }
        public int SoulConsum { get; set; }
        public int AppState { get; set; }
        public int ReadyTime { get; set; }
        public int StillTime { get; set; }
        public int FireTime { get; set; }
        public int ReuseTime { get; set; }
        /// <summary>
        /// The A_ block and the B_ block declare the same fields in the same order. Each has seven
        /// animation and effect strings, then fire-object type, speed, X, Z and H, coord, delay
        /// count, four delays and FireDestAnimation.
        /// </summary>
        public string A_ReadyAnimation { get; set; }
        public string A_ReadyEffect { get; set; }
        public string A_StillAnimation { get; set; }
        public string A_FireAnimation { get; set; }
        public string A_FireEffect1 { get; set; }
        public string A_FireEffect2 { get; set; }
        public string A_FireEffect3 { get; set; }
        public byte A_FireObjectType { get; set; }
        public float A_FireObjectSpeed { get; set; }
        public float A_FireObjectX { get; set; }
        public float A_FireObjectZ { get; set; }
        public float A_FireObjectH { get; set; }
        public byte A_FireObjectCoord { get; set; }
        /// <summary>
        /// The delay count is its own byte, and the four delay floats exist as separate properties
        /// whatever it holds.
        /// </summary>
        public byte A_FireObjectDelayCount { get; set; }
        public float A_FireObjectDelay0 { get; set; }
        public float A_FireObjectDelay1 { get; set; }
        public float A_FireObjectDelay2 { get; set; }
        public float A_FireObjectDelay3 { get; set; }
        public float A_FireDestAnimation { get; set; }
        public string B_ReadyAnimation { get; set; }
        public string B_ReadyEffect { get; set; }
        public string B_StillAnimation { get; set; }
        public string B_FireAnimation { get; set; }
        public string B_FireEffect1 { get; set; }
        public string B_FireEffect2 { get; set; }
        public string B_FireEffect3 { get; set; }
        public byte B_FireObjectType { get; set; }
        public float B_FireObjectSpeed { get; set; }
        public float B_FireObjectX { get; set; }
        public float B_FireObjectZ { get; set; }
        public float B_FireObjectH { get; set; }
        public byte B_FireObjectCoord { get; set; }
        public byte B_FireObjectDelayCount { get; set; }
        public float B_FireObjectDelay0 { get; set; }
        public float B_FireObjectDelay1 { get; set; }
        public float B_FireObjectDelay2 { get; set; }
        public float B_FireObjectDelay3 { get; set; }
        public float B_FireDestAnimation { get; set; }
        public string ExtraEffect { get; set; }
        public int IconId { get; set; }
        public int IconRow { get; set; }
        public int IconCol { get; set; }

        /// <summary>
        /// SkillLevels declares no size; its length is whatever array is assigned.
        /// </summary>
        public SkillLevel[] SkillLevels { get; set; }
    }
}
