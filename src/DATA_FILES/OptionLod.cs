/*
 * One option: an ID, a type and a fixed block of 36 level values.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class OptionLod : BaseLod
    {
        [LodInt]
        public int OptionID { get; set; }
        [LodInt]
        public int Type { get; set; }
        [LodIntArray(36)]
        public int[] Levels { get; set; }
    }
}
