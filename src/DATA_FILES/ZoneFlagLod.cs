/*
 * Fixed 20-byte record: an int32 NpcId followed by two int64 flag values.
 */
namespace Torvorio.DATA_FILES {
    public class ZoneFlagLod : BaseLod {
        [LodInt]
        public int NpcId { get; set; }
        [LodLong]
        public long Flag { get; set; }
        [LodLong]
        public long ExtraFlag { get; set; }
    }
}
