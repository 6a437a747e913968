// Stand-in for the maker's serial-port protocol library, which can't be had. The form only
// declares a field of it, so it has no members.
namespace BFDX.IO.Ports.Protocol_v1
{
    internal sealed class ProSerialPort
    {
    }
}
