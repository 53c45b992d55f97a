// Stand-in for the ZK push (ADMS) server, which the library only stores and hands on to its drivers.
namespace PushServer
{
    public class PushServer
    {
    }
}
