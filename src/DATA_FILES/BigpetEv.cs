/*
 * One of the four entries in BigpetLod.Evs, holding Level, Stemina, Faith and APetIdx ints.
 */
namespace Torvorio.DATA_FILES
{
    public class BigpetEv : BaseLod
    {
        [LodInt]
        public int Level { get; set; }
        [LodInt]
        public int Stemina { get; set; }
        [LodInt]
        public int Faith { get; set; }
        [LodInt]
        public int APetIdx { get; set; }
    }
}
