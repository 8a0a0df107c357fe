/*
 * One rare option: ID, color and type, plus four attack and defence ints. Exactly ten OptionStruct
 * entries follow, set by the LodStruct count of 10.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class RareOptionLod : BaseLod
    {
        [LodInt]
        public int RareOptionID { get; set; }
        [LodInt]
        public int Color { get; set; }
        [LodInt]
        public int Type { get; set; }
        [LodInt]
        public int Attack { get; set; }
        [LodInt]
        public int Defence { get; set; }
        [LodInt]
        public int MAttack { get; set; }
        [LodInt]
        public int MDefence { get; set; }
        [LodStruct(10, typeof(OptionStruct))]
        public OptionStruct[] Options { get; set; }
    }
}
