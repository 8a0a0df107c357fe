// Stand-in for the SlimDX Direct3D library, which is not served by NuGet. It holds only the
// types the library names: plain vectors and empty Mesh and Texture classes; it renders nothing.
namespace SlimDX
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;
    }

    public struct Vector2
    {
        public float X;
        public float Y;
    }
}

namespace SlimDX.Direct3D9
{
    public class Mesh
    {
    }

    public class Texture
    {
    }
}
