using System;
using System.Collections.Generic;
using SlimDX;
using SlimDX.Direct3D9;


namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// Estructura de micromesh.
    /// </summary>
    public struct tMesh
    {
        /// <summary>
        /// tMesh is a struct holding references, so every copy shares the same Mesh and Texture
        /// objects. Disposing them through one copy affects all copies.
        /// </summary>
        public Mesh MeshData;
        public Texture TexData;      
        /// <summary>
        /// Constructor de micromesh.
        /// </summary>
        public tMesh(Mesh mesh,Texture texture)
        {
            MeshData = mesh;
            TexData = texture;
        }
    }
    /// <summary>
    /// Clase de smc.
    /// </summary>
    public class tSmcRecords
    {
        public bool haveData { get; set; }

        public int ID { get; set; }

        public List<tModels> Models { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow. The clone shares the same Models list, so changes to that
        /// list or its tModels show in both records.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// Clase que contiene modelos.
    /// </summary>
    public class tModels
    {
        public string ModelFile { get; set; }

        public int ModelID { get; set; }

        public List<tTextures> Textures { get; set; }
    }

    /// <summary>
    /// CLase que contiene texturas.
    /// </summary>
    public class tTextures
    {
        public int TexID { get; set; }

        public string TextureFile { get; set; }

        public string TextureName { get; set; }
    }

    /// <summary>
    /// Clase que contiene las coordenadas UV de un mesh.
    /// </summary>
    public class tMeshUVMap
    {
        public tTextCoord[] Coords { get; set; }

        public byte[] Name { get; set; }
    }

    public class tTextCoord
    {
    }

    /// <summary>
    /// Clase que contiene su header e imagen(data).
    /// </summary>
    public class tTexture
    {
        public tHeader Header { get; set; }

        public byte[][] imageData { get; set; }
    }

    public class tHeader
    {
    }

}
