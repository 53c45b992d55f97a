// Stand-in for the Virdi device server, which the library only stores and hands on to its drivers.
namespace VirdiServer
{
    public class VirdiServer
    {
    }
}
