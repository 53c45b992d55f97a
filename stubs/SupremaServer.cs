// Stand-in for the Suprema device server, which the library only stores and hands on to its drivers.
namespace SupremaServer
{
    public class SupremaServer
    {
    }
}
