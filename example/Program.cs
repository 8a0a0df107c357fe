using System;
using System.IO;
using Torvorio.DATA_DB;
using Torvorio.DATA_FILES;

namespace Example
{
    /// <summary>
    /// Example.exe folder [item index]: lists the items of folder/itemAll.lod with their names
    /// from folder/strItem_us.lod; given an index, also loads that item from the database that
    /// config.cfg names.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Example.exe <folder> [item index]");
                return;
            }
            var items = LodReader.ReadLod<ItemAllLod>(Path.Combine(args[0], "itemAll.lod"));
            var names = StrLoader.LoadStringFile(StrFileType.ITEM, Path.Combine(args[0], "strItem_us.lod"));
            for (int i = 0; i < items.Count; i++)
                Console.WriteLine("{0}\t{1}", items[i].ItemID, i < names.Count ? names[i].m_name : "");

            if (args.Length > 1)
            {
                var item = new t_item();
                item.BuscarxID(int.Parse(args[1]));
                Console.WriteLine(item.Dt.Rows.Count > 0 ? "t_item: " + item.t_item_a_name : "t_item: not found");
            }
        }
    }
}
