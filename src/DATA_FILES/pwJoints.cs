/*
 * Holds one joint's name as a raw byte array, with no text decoding.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class pwJoints
    {
        public Byte[] Name
        {
            get;
            set;
        }

    }

}
