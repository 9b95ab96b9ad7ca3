using System;
using System.Text;
using Xunit;

// The tests share Module1's one console: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class Native
{
    internal static byte[] Text(string text)
    {
        return Encoding.UTF8.GetBytes(text + "\0");
    }

    internal static string Read(std.NativeBlock* block)
    {
        string text = new string(Module1.GetBlockText(block));
        Module1.DestroyBlock(block);
        return text;
    }

    // A console as the host starts it, if none is running.
    internal static void Console()
    {
        if (Module1.gb == null)
        {
            int version;
            Module1.dash_initialize(&version, 0);
        }
    }

    internal static int Open(string host, string user = "admin")
    {
        Console();
        fixed (byte* hostText = Text(host), userText = Text(user), password = Text("secret"))
        {
            return Module1.dash_open((sbyte*)hostText, 623, (sbyte*)userText, (sbyte*)password);
        }
    }

    // The SDK client of a new session on host, for reading the computer back; closed after use.
    internal static T ThroughSdk<T>(string host, Func<IntPtr, T> read)
    {
        int session = Open(host);
        try
        {
            return read((IntPtr)Module1.GetSdkClient(Module1.GetOpenClient(session)));
        }
        finally
        {
            Module1.dash_close(session);
        }
    }
}
