using System.Drawing;

namespace GARRIMEX.NET.Graphics
{
}
