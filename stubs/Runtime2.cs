// Stand-in for the runtime that runs the hidden method bodies of SerialPortForm and the hidden
// string table. Their code sits in a resource that the project does not carry, and it is neither
// decoded nor rewritten in plain here: bro runs nothing, azp gives null, and adq throws.
using System;
using System.IO;

internal static class Runtime2
{
    private static readonly Invoker invoker = new Invoker();

    public static Invoker ato()
    {
        return invoker;
    }

    public static Stream atp()
    {
        return Stream.Null;
    }
}

internal sealed class Invoker
{
    public void bro(Stream stream, string key, object[] args)
    {
    }

    public object azp(Stream stream, string key, object[] args)
    {
        return null;
    }
}

internal static class Strings
{
    public static string adq(int id)
    {
        throw new NotSupportedException();
    }
}
