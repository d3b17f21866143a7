// Stand-in for XNA 3.1's Storage namespace, which 002_Draw2D imports and calls nothing in.
namespace Microsoft.Xna.Framework.Storage
{
}
