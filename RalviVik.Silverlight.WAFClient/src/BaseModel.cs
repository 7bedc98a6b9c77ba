/*
 * Empty base type that BaseViewModel's TModel constraint and ServiceData build on.
 */
namespace RalviVik.Silverlight.WAFClient
{

    public class BaseModel
    {
    }
}
