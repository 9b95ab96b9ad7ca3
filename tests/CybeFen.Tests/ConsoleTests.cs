using Xunit;

public unsafe class ConsoleTests
{
    [Fact]
    public void InitializeCreatesTheConsoleAndFinalizeFreesItOnce()
    {
        Module1.dash_finalize();
        int version = 0;

        Assert.Equal(0, Module1.dash_initialize(&version, 0));

        Assert.Equal(1000, version);
        Assert.True(Module1.gb != null);
        Assert.True(Module1.ConsoleMutex != null);
        CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)Module1.gb;
        Assert.True(console != null);
        Assert.Equal(0, *(int*)((byte*)console + 4));
        Assert.Equal(0, Module1.dash_finalize());
        Assert.True(Module1.gb == null);
        Assert.Equal(0, Module1.dash_finalize());
        Module1.dash_initialize(&version, 0);
        Module1.Java_com_garlavo_dash_DashJni_dashFinalize(null, null);
        Assert.True(Module1.gb == null);
    }

    [Fact]
    public void SessionsGetTheirIndexAndCloseOneAtATime()
    {
        Module1.dash_finalize();
        int first = Native.Open("sessions-a");
        int second = Native.Open("sessions-b");
        Assert.Equal(0, first);
        Assert.Equal(1, second);
        CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)Module1.gb;

        Assert.Equal(0, Module1.dash_close(first));

        Assert.True(Module1.IsManagedClientClosed(Module1.GetManagedClient(console) + first));
        Assert.False(Module1.IsManagedClientClosed(Module1.GetManagedClient(console) + second));
        Assert.Equal(0, Module1.Java_com_garlavo_dash_DashJni_dashClose(null, null, second));
        Assert.True(Module1.IsManagedClientClosed(Module1.GetManagedClient(console) + second));
    }

    [Fact]
    public void ClosingAClosedOrUnknownSessionChangesNothing()
    {
        int closed = Native.Open("close-twice");
        int open = Native.Open("close-twice");
        Module1.dash_close(closed);
        CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)Module1.gb;
        int count = *(int*)((byte*)console + 4);

        Assert.Equal(0, Module1.dash_close(closed));
        Assert.Equal(0, Module1.dash_close(count));
        Assert.Equal(0, Module1.dash_close(-1));

        Assert.Equal(count, *(int*)((byte*)console + 4));
        Assert.False(Module1.IsManagedClientClosed(Module1.GetManagedClient(console) + open));
        Module1.dash_close(open);
    }

    [Fact]
    public void TheSdkRefusesAnEmptyUserName()
    {
        Native.Console();
        CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)Module1.gb;
        int count = *(int*)((byte*)console + 4);

        Assert.True(Native.Open("no-user", "") < 0);

        Assert.Equal(count, *(int*)((byte*)console + 4));
    }
}
