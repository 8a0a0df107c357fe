/*
 * An index, a name and an array of description strings; not a BaseLod record.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class StrModel
    {
        public int m_index { get; set; }
        public String m_name { get; set; }
        public String[] m_descs { get; set; }
    }
}
