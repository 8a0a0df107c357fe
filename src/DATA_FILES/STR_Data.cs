/*
 * Declares StrFileType and texFormat, two enumerations whose members are numbered from zero in
 * listed order.
 */
namespace Torvorio.DATA_FILES
{
    public enum StrFileType
    {
        AFFINITY,
        ITEM,
        OPTION,
        RAREOPTION,
        SKILL,
        SSKILL,
        NPCNAME,
        SETITEM,
        CLIENT,
        ITEMCOLLECTION,
        ACTION,
        QUEST,
        COMBO,
        HELP,
        NPCHELP,
        LACARETTE
    }

    public enum texFormat
    {
        RGB,
        ARGB,
        DXT1,
        DXT3,
        /// <summary>
        /// UNKNOWN comes last, so its implicit value is four.
        /// </summary>
        UNKNOWN
    }
}
