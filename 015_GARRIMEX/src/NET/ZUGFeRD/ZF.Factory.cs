namespace GARRIMEX.NET.ZUGFeRD
{
}
