using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

// USB redirection: serves a disk image to the session's computer over its redirection stream.
internal partial class Module1
{
    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int closesocket(uint s);

    internal static unsafe int dash_usbredirect_open(int sessionid, sbyte* image)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        int result = OpenUsbRedirection(GetOpenClient(sessionid), image);
        ReleaseMutex(ConsoleMutex);
        return result;
    }

    internal static unsafe int OpenUsbRedirection(CybeFen.CManagedClient* client, sbyte* image)
    {
        if (client == null)
        {
            return -1;
        }
        byte* fields = (byte*)client;
        dsdk.CUSBRedirection* redirection = null;
        dsdk.CUSBRedirection.iterator it;
        dsdk.CUSBRedirection.iterator end;
        EnumerateUsbRedirections(&it, (dsdk.IClient*)GetSdkClient(client), false);
        EndUsbRedirections(&end);
        if (UsbRedirectionIteratorNotEqual(&it, &end))
        {
            redirection = (dsdk.CUSBRedirection*)@new((uint)sizeof(dsdk.CUSBRedirection));
            DereferenceUsbRedirection(&it, redirection);
        }
        ReleaseUsbRedirectionIterator(&end, 0u);
        ReleaseUsbRedirectionIterator(&it, 0u);
        if (redirection == null)
        {
            return -2;
        }
        std.NativeBlock imageBlock;
        ConstructBlock(&imageBlock, image);
        int port = StartUsbRedirection(redirection, &imageBlock, (std.NativeBlock*)(fields + 32));
        DestroyBlock(&imageBlock);
        WSAData data;
        sockaddr address;
        uint socket = 0u;
        if (port > 0)
        {
            WSAStartup(0x202, &data);
            socket = WSASocketW(2, 1, 6, null, 0u, 0u);
            SetReceiveTimeout(socket);
            *(short*)&address = 2;
            *(ushort*)((byte*)&address + 2) = htons((ushort)port);
            *(uint*)((byte*)&address + 4) = inet_addr(GetBlockText((std.NativeBlock*)(fields + 32)));
        }
        if (port <= 0 || connect(socket, &address, 16) != 0)
        {
            if (port > 0)
            {
                StopUsbRedirection(redirection);
            }
            DestroyUsbRedirection(redirection);
            delete(redirection);
            return -3;
        }
        byte* info = (byte*)@new((uint)sizeof(_USBInfo));
        for (int i = 0; i < sizeof(_USBInfo); i++)
        {
            info[i] = 0;
        }
        *(int*)(info + 32) = 65536;
        *(int*)(info + 36) = (int)@new(65536u);
        *(int*)(info + 128) = 1;
        *(int*)(info + 164) = 16;
        strncpy((sbyte*)(info + 168), image, 259u);
        Thread pump = new Thread(() => PumpUsbRedirection(socket, (_USBInfo*)info, redirection));
        pump.Start();
        *(int*)(fields + 12) = (int)redirection;
        *(int*)(fields + 16) = (int)info;
        *(uint*)(fields + 24) = socket;
        *(int*)(fields + 28) = GCHandle.ToIntPtr(GCHandle.Alloc(pump)).ToInt32();
        return 0;
    }

    // ReadData waits for the rest of a packet a few times: a receive gives up after 10 ms.
    internal static unsafe void SetReceiveTimeout(uint socket)
    {
        int milliseconds = 10;
        setsockopt(socket, 0xffff, 0x1006, (sbyte*)&milliseconds, 4);
    }

    // Reads from the redirection stream when it has data and answers pending requests, until the
    // redirection is stopped.
    internal static unsafe void PumpUsbRedirection(uint socket, _USBInfo* info, dsdk.CUSBRedirection* redirection)
    {
        fd_set readable;
        timeval wait;
        while (GetUsbRedirectionState(redirection) == 2u)
        {
            *(uint*)&readable = 1u;
            *(uint*)((byte*)&readable + 4) = socket;
            *(int*)&wait = 0;
            *(int*)((byte*)&wait + 4) = 50000;
            if (select(0, &readable, null, null, &wait) > 0 && __WSAFDIsSet(socket, &readable) != 0)
            {
                ReadData(socket, info);
            }
            WriteData(socket, info);
        }
    }

    internal static unsafe int dash_usbredirect_close(int sessionid)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        CybeFen.CManagedClient* client = GetOpenClient(sessionid);
        if (client != null)
        {
            StopUsbPump(client);
        }
        ReleaseMutex(ConsoleMutex);
        return client == null ? -1 : 0;
    }

    // Stops the session's USB redirection and its pump, if it has one.
    internal static unsafe void StopUsbPump(CybeFen.CManagedClient* _this)
    {
        byte* fields = (byte*)_this;
        dsdk.CUSBRedirection* redirection = (dsdk.CUSBRedirection*)*(int*)(fields + 12);
        if (redirection == null)
        {
            return;
        }
        StopUsbRedirection(redirection);
        GCHandle pump = GCHandle.FromIntPtr(new IntPtr(*(int*)(fields + 28)));
        ((Thread)pump.Target).Join();
        pump.Free();
        closesocket(*(uint*)(fields + 24));
        DestroyUsbRedirection(redirection);
        delete(redirection);
        byte* info = (byte*)*(int*)(fields + 16);
        delete((void*)*(int*)(info + 36));
        delete(info);
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 28) = 0;
    }
}
