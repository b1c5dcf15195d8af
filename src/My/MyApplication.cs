/*
 * An empty internal class in the My namespace; it declares no members.
 */
namespace TELBEVAN.My
{
    internal class MyApplication
    {
    }
}
