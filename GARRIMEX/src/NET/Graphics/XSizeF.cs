using System.Windows;
using GARRIMEX.NET;

namespace GARRIMEX.NET.Graphics
{
}
