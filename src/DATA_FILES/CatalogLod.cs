/*
 * One catalog pack. It has pack and category IDs, a price, two data ints, an enable flag, and name
 * and description strings with no declared length. A CatalogItem list tagged with count 0 follows.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class CatalogLod : BaseLod
    {
        [LodInt]
        public int PackID { get; set; }
        [LodInt]
        public int CatID { get; set; }
        [LodInt]
        public int Price { get; set; }
        [LodInt]
        public int Data1 { get; set; }
        [LodInt]
        public int Data2 { get; set; }
        [LodBool]
        public Boolean IsEnable { get; set; }
        [LodString]
        public string Name { get; set; }
        [LodString]
        public string Descr { get; set; }
        [LodStruct(0, typeof(CatalogItem))]
        public CatalogItem[] Items { get; set; }
    }
}
