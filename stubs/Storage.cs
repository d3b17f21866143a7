// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage namespace, which MonoGame lacks.
// 002_Draw2D imports it and calls nothing in it, so it declares the namespace alone.
namespace Microsoft.Xna.Framework.Storage
{
}
