/*
 * One shop: an index, a name string with no length, sell and buy rates, then SellItems, an int
 * array tagged with length 0.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class ShopAllLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodString]
        public string Name { get; set; }
        [LodInt]
        public int SellRate { get; set; }
        [LodInt]
        public int BuyRate { get; set; }
        [LodIntArray(0)]
        public int[] SellItems { get; set; }
    }
}
