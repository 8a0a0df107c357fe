/*
 * One notice. It holds index, enable and title-length ints, then title and text strings. Start and
 * end dates are kept as strings rather than dates, and cycle and color ints follow.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class NoticeLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int Enable { get; set; }
        [LodInt]
        public int TitleLen { get; set; }
        [LodString]
        public string Title { get; set; }
        [LodString]
        public string Text { get; set; }
        [LodString]
        public string DateStart { get; set; }
        [LodString]
        public string DateEnd { get; set; }
        [LodInt]
        public int Cycle { get; set; }
        [LodInt]
        public int Color { get; set; }
    }
}
