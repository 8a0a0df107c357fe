/*
 * Reads and writes the str*_us.lod string tables as windows-1251 text records. Each file starts
 * with an int32 record count and a second int32 (written as the largest m_index, skipped on read),
 * then per record an int32 index, a length-prefixed name and zero to three length-prefixed
 * descriptions whose number depends on the StrFileType. LoadStrings and WriteStrings run the
 * single-file methods over a directory, and GetFileName produces names that LoadStrings maps back
 * to the same type, so a written set can be read again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// Clase encargada de manejar los archivos de String.
    /// </summary>
    public static  class StrLoader
    {

        /// <summary>
        /// Método para leer un archivo de String.
        /// </summary>
        public static List<StrModel> LoadStringFile(StrFileType type, string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("String file is't founded!", path);
            Encoding win1251     = Encoding.GetEncoding("windows-1251");
            List<StrModel> _list = new List<StrModel>();
            using (BinaryReader binary = new BinaryReader(File.OpenRead(path)))
            {
                 int count = binary.ReadInt32();
                 // The second header int is read and discarded; WriteStringFile stores the largest
                 // index there.
                 binary.ReadInt32();
                  for (int i = 0; i < count; i++)
                  {
                    StrModel _model = new StrModel();
                    _model.m_index = binary.ReadInt32();
                    // Each string is an int32 byte count followed by that many bytes; windows-1251
                    // is a single-byte code page, so a count of 5 decodes to 5 characters.
                    _model.m_name  = win1251.GetString(binary.ReadBytes(binary.ReadInt32()));
                    // Types named in no branch, such as AFFINITY or OPTION, store only index and
                    // name, and m_descs is not assigned for them.
                    if (type == StrFileType.ITEM || type == StrFileType.HELP || type == StrFileType.SSKILL
                        || type == StrFileType.NPCNAME || type == StrFileType.ITEMCOLLECTION || type == StrFileType.ACTION ||
                        type == StrFileType.NPCHELP)
                    {
                        _model.m_descs = new[] { win1251.GetString(binary.ReadBytes(binary.ReadInt32())) };
                    }
                    else if (type == StrFileType.SKILL)
                    {
                         _model.m_descs = new[] {win1251.GetString(binary.ReadBytes(binary.ReadInt32())),
                                                 win1251.GetString(binary.ReadBytes(binary.ReadInt32()))
                                                };
                    }
                    else if (type == StrFileType.QUEST)
                    {
                    _model.m_descs = new[] {win1251.GetString(binary.ReadBytes(binary.ReadInt32())),
                                      win1251.GetString(binary.ReadBytes(binary.ReadInt32())),
                                      win1251.GetString(binary.ReadBytes(binary.ReadInt32()))
                                     }
                    ;
                    }
                      _list.Add(_model);
                  }
                return _list; 
            }
        }

        /// <summary>
        /// Método para cargar todos los archivos de Strings.
        /// </summary>
        public static Dictionary<StrFileType, List<StrModel>> LoadStrings(string path)
        {
            Dictionary<StrFileType,List<StrModel>> _dictionary = new 
               Dictionary<StrFileType,List<StrModel>>();
            DirectoryInfo info = new DirectoryInfo(path);
           foreach (FileInfo file in info.GetFiles("str*_us.lod"))
           {
                // strNPCHelp_us.lod becomes NPCHelp and then NPCHELP; Replace strips every "str"
                // in the name, not only the prefix, and a result matching no StrFileType member
                // makes Enum.Parse throw ArgumentException.
                String _ftype = file.Name.Replace("str","")
                                         .Replace("_us.lod", "").ToLower();
                StrFileType type = 
                   (StrFileType)Enum.Parse(typeof(StrFileType), _ftype.ToUpper());
                List<StrModel>list =  LoadStringFile(type, file.FullName);
                // Dictionary.Add throws if two files map to the same type.
                _dictionary.Add(type,list);
            }
           GC.Collect();
            return _dictionary;
        }


        /// <summary>
        /// Método para guardar un archivo de String.
        /// </summary>
        public static void WriteStringFile(StrFileType type, string path,List<StrModel>values)
        {
            Encoding win1251 = Encoding.GetEncoding("windows-1251");
            // FileMode.Create replaces any existing file at the path.
            using (BinaryWriter write = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                write.Write(values.Count);
                // DefaultIfEmpty makes an empty list write 0 here instead of Max throwing; for
                // indices 3, 7 and 5 the value written is 7.
                write.Write(values.Select(p => p.m_index).DefaultIfEmpty().Max());
                foreach (StrModel model in values)
                {
                    write.Write(model.m_index);
                    // The prefix is the character count, which matches the bytes GetBytes emits
                    // because windows-1251 encodes each of its characters as one byte, keeping the
                    // record readable by LoadStringFile.
                    write.Write(model.m_name.Length);
                    write.Write(win1251.GetBytes(model.m_name));
                    // These branches mirror LoadStringFile: m_descs needs at least one, two or
                    // three entries for these, SKILL and QUEST types, and other types write no
                    // descriptions.
                    if (type == StrFileType.ITEM || type == StrFileType.HELP || type == StrFileType.SSKILL
                        || type == StrFileType.NPCNAME || type == StrFileType.ITEMCOLLECTION || type == StrFileType.ACTION ||
                        type == StrFileType.NPCHELP)
                    {
                        write.Write(model.m_descs[0].Length);
                        write.Write(win1251.GetBytes(model.m_descs[0]));
                    }
                    else if (type == StrFileType.SKILL)
                    {
                        write.Write(model.m_descs[0].Length);
                        write.Write(win1251.GetBytes(model.m_descs[0]));
                        write.Write(model.m_descs[1].Length);
                        write.Write(win1251.GetBytes(model.m_descs[1]));
                        
                    }
                    else if (type == StrFileType.QUEST)
                    {
                        write.Write( model.m_descs[0].Length);
                        write.Write(win1251.GetBytes(model.m_descs[0]));
                        write.Write(model.m_descs[1].Length);
                        write.Write(win1251.GetBytes(model.m_descs[1]));
                        write.Write(model.m_descs[2].Length);
                        write.Write(win1251.GetBytes(model.m_descs[2]));
                    }
                }
            }
            GC.Collect();
        }


        /// <summary>
        /// Método para guardar todos los archivos de texto.
        /// </summary>
        public static void WriteStrings(string path, Dictionary<StrFileType, List<StrModel>> values)
        {
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(path);
            foreach (KeyValuePair<StrFileType, List<StrModel>> model in values)
                WriteStringFile(model.Key, Path.Combine(path, GetFileName(model.Key)), model.Value);
        }

        /// <summary>
        /// Get file name from string type.
        /// </summary>
        private static string GetFileName(StrFileType type)
        {
            // Each name inverts the parsing in LoadStrings, e.g. SSKILL gives strSSkill_us.lod,
            // which parses back to SSKILL.
            switch (type)
            {
                case StrFileType.AFFINITY:     return "strAffinity_us.lod";
                case StrFileType.ITEM:         return "strItem_us.lod";
                case StrFileType.OPTION:       return "strOption_us.lod";
                case StrFileType.RAREOPTION:   return "strRareOption_us.lod";
                case StrFileType.SKILL:        return "strSkill_us.lod";
                case StrFileType.SSKILL:       return "strSSkill_us.lod";
                case StrFileType.NPCNAME:      return  "strNpcName_us.lod";
                case StrFileType.SETITEM:      return "strSetItem_us.lod";
                case StrFileType.CLIENT:       return "strClient_us.lod";
                case StrFileType.ITEMCOLLECTION: return "strItemCollection_us.lod";
                case StrFileType.ACTION:       return   "strAction_us.lod";
                case StrFileType.QUEST:        return "strQuest_us.lod";
                case StrFileType.COMBO:        return "strCombo_us.lod";
                case StrFileType.HELP:         return "strHelp_us.lod";
                case StrFileType.NPCHELP:      return "strNPCHelp_us.lod";
                case StrFileType.LACARETTE:    return "strLacarette_us.lod";
            }
            // A type with no case yields an empty string.
            return "";
        }


    }
}
