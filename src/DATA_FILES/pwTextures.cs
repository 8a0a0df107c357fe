/*
 * Stores a texture file name as raw bytes, left undecoded here.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class pwTextures
    {

        public Byte[] TexFileName
        {
            get;
            set;
        }
    }
}
