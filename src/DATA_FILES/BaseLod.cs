/*
 * Empty common base for the Lod record classes; it adds no members.
 */
using System.Reflection.Emit;



namespace Torvorio.DATA_FILES
{
    public class BaseLod
    {
    }
}
