/*
 * One help entry: an index and a zone number, the same shape as NpcHelpLod.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class MobHelpLod: BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int ZoneNum { get; set; }
    }
}
