using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

// Power, boot order and text redirection, each read back through the SDK calls that Module1 declares.
public unsafe class ComputerTests
{
    private static ushort PowerState(string host)
    {
        return Native.ThroughSdk(host, client =>
        {
            dsdk.CComputerSystem.iterator it;
            dsdk.CComputerSystem system;
            Module1.EnumerateComputerSystems(&it, (dsdk.IClient*)client, false);
            Module1.DereferenceComputerSystem(&it, &system);
            ushort state = Module1.GetPowerState(&system);
            Module1.DestroyComputerSystem(&system);
            Module1.DestroyComputerSystemIterator(&it);
            return state;
        });
    }

    private static List<string> BootOrder(string host)
    {
        return Native.ThroughSdk(host, client =>
        {
            dsdk.CBootConfig.iterator it;
            dsdk.CBootConfig config;
            std.bx order;
            Module1.EnumerateBootConfigs(&it, (dsdk.IClient*)client, false);
            Module1.DereferenceBootConfig(&it, &config);
            Module1.GetBootOrder(&config, &order);
            List<string> names = new List<string>();
            for (uint i = 0; i < Module1.GetBootDeviceCount(&order); i++)
            {
                std.NativeBlock name;
                names.Add(Native.Read(Module1.GetBootDeviceName(Module1.GetBootDeviceAt(&order, i), &name)));
            }
            Module1.ClearBootDeviceVector(&order);
            Module1.DestroyBootConfig(&config);
            Module1.DestroyBootConfigIterator(&it);
            return names;
        });
    }

    // What the computer's console echoes of "ping": nothing once its text redirection is stopped.
    private static string ConsoleEcho(string host)
    {
        return Native.ThroughSdk(host, client =>
        {
            dsdk.CTextRedirection.iterator it;
            dsdk.CTextRedirection redirection;
            std.NativeBlock ping;
            std.NativeBlock echo;
            Module1.EnumerateTextRedirections(&it, (dsdk.IClient*)client, false);
            Module1.DereferenceTextRedirection(&it, &redirection);
            fixed (byte* text = Native.Text("ping"))
            {
                Module1.ConstructBlock(&ping, (sbyte*)text);
            }
            Module1.SendTextRedirection(&redirection, &ping);
            Module1.DestroyBlock(&ping);
            string received = Native.Read(Module1.ReceiveTextRedirection(&redirection, &echo));
            Module1.DestroyTextRedirection(&redirection);
            Module1.DestroyTextRedirectionIterator(&it);
            return received;
        });
    }

    [Fact]
    public void PoweronTurnsTheComputerOn()
    {
        int session = Native.Open("power-on");
        Assert.Equal(8, PowerState("power-on"));

        Assert.Equal(0, Module1.Java_com_garlavo_dash_DashJni_dashPoweron(null, null, session));

        Assert.Equal(2, PowerState("power-on"));
        Module1.dash_close(session);
    }

    // A command that comes while dash_close holds the console's mutex waits for it and finds the session closed.
    [Fact]
    public void ACommandThatComesDuringACloseFindsTheSessionClosed()
    {
        Func<int, int>[] commands =
        {
            session => Module1.Java_com_garlavo_dash_DashJni_dashPoweron(null, null, session),
            session => Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, 3, 0, 0, 0, 0),
            session => Module1.Java_com_garlavo_dash_DashJni_dashTextredirectclose(null, null, session),
        };
        foreach (Func<int, int> command in commands)
        {
            int session = Native.Open("during-close");
            int result = 0;
            Module1.WaitForSingleObject(Module1.ConsoleMutex, uint.MaxValue);
            Thread running = new Thread(() => result = command(session));
            running.Start();
            running.Join(300);
            Module1.dash_close(session);
            Module1.ReleaseMutex(Module1.ConsoleMutex);
            running.Join();
            Assert.True(result < 0);
        }

        Assert.Equal(8, PowerState("during-close"));
        Assert.Equal(new[] { "Hard Disk", "CD/DVD", "Network" }, BootOrder("during-close"));
        Assert.Equal("ping", ConsoleEcho("during-close"));
    }

    [Fact]
    public void PoweronOnAClosedSessionIsRefused()
    {
        int session = Native.Open("power-closed");
        Module1.dash_close(session);

        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashPoweron(null, null, session) < 0);

        Assert.Equal(8, PowerState("power-closed"));
    }

    [Fact]
    public void SetbootorderTakesPositionsInTheCurrentOrder()
    {
        int session = Native.Open("boot-order");
        Assert.Equal(new[] { "Hard Disk", "CD/DVD", "Network" }, BootOrder("boot-order"));

        Assert.Equal(0, Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, 3, 1, 0, 0, 0));

        Assert.Equal(new[] { "Network", "Hard Disk" }, BootOrder("boot-order"));
        Module1.dash_close(session);
    }

    [Fact]
    public void SetbootorderRefusesAPositionPastTheListOrAClosedSession()
    {
        int session = Native.Open("boot-refused");

        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, 1, 4, 0, 0, 0) < 0);
        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, -1, 0, 0, 0, 0) < 0);
        Module1.dash_close(session);
        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashSetbootorder(null, null, session, 2, 0, 0, 0, 0) < 0);

        Assert.Equal(new[] { "Hard Disk", "CD/DVD", "Network" }, BootOrder("boot-refused"));
    }

    [Fact]
    public void TextredirectcloseStopsTheComputersTextRedirection()
    {
        int session = Native.Open("text-close");
        Assert.Equal("ping", ConsoleEcho("text-close"));

        Assert.Equal(0, Module1.Java_com_garlavo_dash_DashJni_dashTextredirectclose(null, null, session));

        Assert.Equal("", ConsoleEcho("text-close"));
        Module1.dash_close(session);
    }

    [Fact]
    public void TextredirectcloseOnAClosedSessionLeavesItRunning()
    {
        int session = Native.Open("text-closed");
        Module1.dash_close(session);

        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashTextredirectclose(null, null, session) < 0);

        Assert.Equal("ping", ConsoleEcho("text-closed"));
    }
}
