/*
 * One raid object: index, zone index, object and object index ints, then an object name string
 * with no declared length.
 */
using System;

namespace Torvorio.DATA_FILES
{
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
        public string ObjectName { get; set; }
    }
}
