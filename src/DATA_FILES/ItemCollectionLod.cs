/*
 * One item-collection record: an int index, four single-byte fields, and seven
 * ItemCollectionNeedItem entries. That entry type is declared below with item type, index and
 * number ints.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class ItemCollectionLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        /// <summary>
        /// The icon fields here are bytes, unlike the int icon triples in other records.
        /// </summary>
        [LodByte]
        public byte IconID { get; set; }
        [LodByte]
        public byte IconRow { get; set; }
        [LodByte]
        public byte IconCol { get; set; }
        [LodByte]
        public byte Unk { get; set; }
        /// <summary>
        /// Seven entries, with no count before them.
        /// </summary>
        [LodStruct(7, typeof(ItemCollectionNeedItem))]
        public ItemCollectionNeedItem[] NeedItems { get; set; }
    }

    public class ItemCollectionNeedItem : BaseLod
    {
        [LodInt]
        public int ItemType { get; set; }
        [LodInt]
        public int ItemIndex { get; set; }
        [LodInt]
        public int ItemNum { get; set; }
    }
}
