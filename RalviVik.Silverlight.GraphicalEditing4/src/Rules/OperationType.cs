/*
 * Kind of change an operation makes: none, add or delete.
 */
namespace RalviVik.Silverlight.GraphicalEditing4.Rules
{
    public enum OperationType {None, Add, Delete };
}
