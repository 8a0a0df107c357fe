using System;

namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// ObjectName carries a string marker but is declared as a single char.
    /// </summary>
    public class RaidObjectListLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int ZoneIdx { get; set; }
        [LodInt]
        public int Object { get; set; }
        [LodInt]
        public int ObjectIdx { get; set; }
        [LodString]
        public char ObjectName { get; set; }
    }
}
