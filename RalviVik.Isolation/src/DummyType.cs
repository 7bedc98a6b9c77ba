/*
 * Declares an empty internal class with no members.
 */
namespace RalviVik.Isolation
{
    class DummyType
    {
    }
}
