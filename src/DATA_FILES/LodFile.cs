/*
 * Declares one enumeration that names a fixed set of data files.
 */
namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// Members take implicit values from zero in listed order, so inserting or reordering renumbers
    /// every later member.
    /// </summary>
    public enum LodFile
    {
        ACTIONS,
        AFFINITY,
        BIGPET,
        CATALOG,
        COMBO,
        ITEM_EXCHANGE,
        ITEMALL,
        ITEMCOLLECTION,
        ITEMFORTUNE,
        JEWELCOMPOS,
        MOBALL,
        MOBHELP,
        MOONSTONE,
        NOTICE,
        NPCHELP,
        OPTION,
        QUESTALL,
        RAIDOBJECTLIST,
        RAREOPTION,
        SETITEMALL,
        SHOPALL,
        SKILLS,
        SMC,
        SSKILL,
        TITLETOOL,
        ZONEFLAG
    }
}
