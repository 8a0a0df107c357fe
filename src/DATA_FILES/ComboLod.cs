/*
 * One combo record: the combo ID, a Nas value, an icon triple and a point value as ints, followed
 * by a single-byte Skill field.
 */
namespace Torvorio.DATA_FILES
{
    public class ComboLod : BaseLod
    {
        [LodInt]
        public int ComboID { get; set; }
        [LodInt]
        public int Nas { get; set; }
        [LodInt]
        public int IconId { get; set; }
        [LodInt]
        public int IconRow { get; set; }
        [LodInt]
        public int IconCol { get; set; }
        [LodInt]
        public int Point { get; set; }
        [LodByte]
        public byte Skill { get; set; }
    }
}
