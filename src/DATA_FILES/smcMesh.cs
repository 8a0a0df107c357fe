/*
 * Pairs a file name with a list of smcObject entries.
 */
using System;
using System.Collections.Generic;

namespace Torvorio.DATA_FILES
{
    public struct smcMesh
    {

        public String FileName;
        public List<smcObject> Object;

        /// <summary>
        /// Gives Object a fresh empty list, since a default-constructed smcMesh leaves Object null.
        /// </summary>
        public smcMesh(String FileName)
        {
            this.FileName = FileName;
            Object = new List<smcObject>();

        }
    }

    public class smcObject
    {
    }
}
