using System;
using System.IO;
using System.Text;
using System.Threading;

// Does the Java host's part: calls CybeFen's entry points as com.garlavo.dash.DashJni would, and
// prints what each returns. Usage: DashHost.exe HOST, where HOST is the managed computer's address
// (the SDK stand-in's computer is on this machine: give a loopback address).
internal static class Program
{
    private static unsafe int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: DashHost.exe HOST");
            return 2;
        }
        int version;
        Console.WriteLine("dash_initialize: " + Module1.dash_initialize(&version, 0) + ", version " + version);
        int session = Open(args[0], "admin");
        Console.WriteLine("dash_open " + args[0] + ": " + session);
        Console.WriteLine("dashPoweron: " + Module1.Java_com_garlavo_dash_DashJni_dashPoweron(null, null, session));
        Console.WriteLine("dashSetbootorder 3,1: " + Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, 3, 1, 0, 0, 0));
        Console.WriteLine("dashTextredirectclose: " + Module1.Java_com_garlavo_dash_DashJni_dashTextredirectclose(null, null, session));
        string image = Path.GetTempFileName();
        byte[] disk = new byte[4 * 512];
        new Random(7).NextBytes(disk);
        File.WriteAllBytes(image, disk);
        fixed (byte* path = Text(image))
        {
            Console.WriteLine("dash_usbredirect_open " + disk.Length + " bytes: " + Module1.dash_usbredirect_open(session, (sbyte*)path));
        }
        for (int wait = 0; wait < 100 && new FileInfo(image).Length < 2 * disk.Length; wait++)
        {
            Thread.Sleep(50);
        }
        Console.WriteLine("dashUsbredirectclose: " + Module1.Java_com_garlavo_dash_DashJni_dashUsbredirectclose(null, null, session));
        byte[] served = File.ReadAllBytes(image);
        Console.WriteLine("the computer wrote back what it read: " + (served.Length == 2 * disk.Length && Same(served, disk)));
        File.Delete(image);
        Console.WriteLine("dash_open with no user name: " + Open(args[0], ""));
        Console.WriteLine("dashClose: " + Module1.Java_com_garlavo_dash_DashJni_dashClose(null, null, session));
        Console.WriteLine("dashPoweron after close: " + Module1.Java_com_garlavo_dash_DashJni_dashPoweron(null, null, session));
        Module1.Java_com_garlavo_dash_DashJni_dashFinalize(null, null);
        Console.WriteLine("dashFinalize: done");
        Module1.OnAppDomainUnload(null, EventArgs.Empty);
        Console.WriteLine("unload: exit lists run: " + (Module1.ee == 0u && Module1.__exit_list_size_app_domain == 0u));
        return 0;
    }

    private static unsafe int Open(string host, string user)
    {
        fixed (byte* hostText = Text(host), userText = Text(user), password = Text("password"))
        {
            return Module1.dash_open((sbyte*)hostText, 623, (sbyte*)userText, (sbyte*)password);
        }
    }

    private static byte[] Text(string text)
    {
        return Encoding.UTF8.GetBytes(text + "\0");
    }

    private static bool Same(byte[] served, byte[] disk)
    {
        for (int i = 0; i < disk.Length; i++)
        {
            if (served[i] != disk[i] || served[disk.Length + i] != disk[i])
            {
                return false;
            }
        }
        return true;
    }
}
