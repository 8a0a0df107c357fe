/*
 * One affinity record. It starts with nine int header fields, running from the index and icon
 * triple through the item, level and affinity-point requirements. Five lists of nested records
 * follow. Every property is a Lod-tagged value, so the class holds data only and has no logic of
 * its own.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class AffinityLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int IconId { get; set; }
        [LodInt]
        public int IconRow { get; set; }
        [LodInt]
        public int IconCol { get; set; }
        [LodInt]
        public int NeedItemIdx { get; set; }
        [LodInt]
        public int NeedItemCount { get; set; }
        [LodInt]
        public int NeedLevel { get; set; }
        [LodInt]
        public int NeedAffinityIdx { get; set; }
        [LodInt]
        public int NeedAffinityPoints { get; set; }
        /// <summary>
        /// Each of the five lists has a count of 0 in its LodStruct attribute rather than a fixed
        /// size.
        /// </summary>
        [LodStruct(0, typeof(AffinityNpc))]
        public AffinityNpc[] Npcs { get; set; }
        [LodStruct(0, typeof(AffinityContributeItem))]
        public AffinityContributeItem[] ContributeItems { get; set; }
        [LodStruct(0, typeof(AffinityContributeMonster))]
        public AffinityContributeMonster[] ContributeMonsters { get; set; }
        [LodStruct(0, typeof(AffinityContributeQuest))]
        public AffinityContributeQuest[] ContributeQuests { get; set; }
        [LodStruct(0, typeof(AffinityRewardItem))]
        public AffinityRewardItem[] RewardItems { get; set; }
    }
}
