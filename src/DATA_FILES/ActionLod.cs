/*
 * One action record: an ID, a one-byte Type, a job and an icon triple. Each property carries a Lod
 * attribute naming its kind.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class ActionLod : BaseLod
    {
        [LodInt]
        public int ActionID { get; set; }
        [LodByte]
        public byte Type { get; set; }
        [LodInt]
        public int Job { get; set; }
        [LodInt]
        public int IconId { get; set; }
        [LodInt]
        public int IconRow { get; set; }
        [LodInt]
        public int IconCol { get; set; }
    }
}
