/*
 * Holds one vertex's position, normal and 2D texture coordinate as SlimDX vectors.
 */
using SlimDX;

namespace Torvorio.DATA_FILES {
    public class CustomVertex {
        public struct PositionNormalTextured {
            public Vector3 Position;
            public Vector3 Normal;
            public Vector2 Texture;
        }
    }
}
