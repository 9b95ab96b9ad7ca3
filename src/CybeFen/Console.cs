using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The console's sessions and the calls that act on a session's computer through the DASH SDK.
internal partial class Module1
{
    [FixedAddressValueType]
    internal static unsafe CybeFen.GlobalCon* gb;

    // guards the session table
    [FixedAddressValueType]
    internal static unsafe void* ConsoleMutex;

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RequestPowerStateChange(dsdk.CComputerSystem* __this, ushort PowerState);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetBootOrder(dsdk.CBootConfig* __this, std.bx* __that);

    internal static unsafe int dash_open(sbyte* host, int port, sbyte* user, sbyte* password)
    {
        sbyte* portText = stackalloc sbyte[16];
        sbyte* none = stackalloc sbyte[1];
        *none = 0;
        _itoa_s(port, portText, 16u, 10);
        std.NativeBlock hostBlock;
        std.NativeBlock portBlock;
        std.NativeBlock userBlock;
        std.NativeBlock empty;
        ConstructBlock(&hostBlock, host);
        ConstructBlock(&portBlock, portText);
        ConstructBlock(&userBlock, user);
        ConstructBlock(&empty, none);
        dsdk.CSubject* subject = (dsdk.CSubject*)@new((uint)sizeof(dsdk.CSubject));
        ConstructSubject(subject, &userBlock, password, &empty, &empty, 0u);
        dsdk.CCIMMAP* map = (dsdk.CCIMMAP*)@new((uint)sizeof(dsdk.CCIMMAP));
        ConstructCimMap(map, &hostBlock, &portBlock);
        dsdk.IClient* client = GetCimClient(map, subject);
        DestroyBlock(&portBlock);
        DestroyBlock(&userBlock);
        DestroyBlock(&empty);
        if (client == null)
        {
            DestroyBlock(&hostBlock);
            DestroyCimMap(map);
            delete(map);
            DestroySubject(subject);
            delete(subject);
            return -1;
        }
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)gb;
        int count = *(int*)((byte*)console + 4);
        CybeFen.CManagedClient* table = (CybeFen.CManagedClient*)@new((uint)((count + 1) * sizeof(CybeFen.CManagedClient)));
        if (count != 0)
        {
            Buffer.MemoryCopy(GetManagedClient(console), table, count * sizeof(CybeFen.CManagedClient), count * sizeof(CybeFen.CManagedClient));
            delete(GetManagedClient(console));
        }
        byte* added = (byte*)(table + count);
        for (int i = 0; i < sizeof(CybeFen.CManagedClient); i++)
        {
            added[i] = 0;
        }
        *(int*)added = (int)subject;
        *(int*)(added + 4) = (int)map;
        *(int*)(added + 8) = (int)client;
        *(std.NativeBlock*)(added + 32) = hostBlock;
        *(int*)console = (int)table;
        *(int*)((byte*)console + 4) = count + 1;
        ReleaseMutex(ConsoleMutex);
        return count;
    }

    // The console's Close: ends the session idx.
    internal static unsafe void lp(CybeFen.CManagementConsole* _this, int idx)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        byte* client = (byte*)GetOpenClientAt(_this, idx);
        if (client != null)
        {
            StopUsbPump((CybeFen.CManagedClient*)client);
            DestroyCimMap((dsdk.CCIMMAP*)*(int*)(client + 4));
            delete((void*)*(int*)(client + 4));
            DestroySubject((dsdk.CSubject*)*(int*)client);
            delete((void*)*(int*)client);
            DestroyBlock((std.NativeBlock*)(client + 32));
            *(client + 22) = 1;
        }
        ReleaseMutex(ConsoleMutex);
    }

    // The session's SDK client, 0 when it has none.
    internal static unsafe int GetSdkClient(CybeFen.CManagedClient* _this)
    {
        return *(int*)((byte*)_this + 8);
    }

    // The console's open session sessionid, or null for an unknown or closed one; the caller
    // holds ConsoleMutex while it uses the session.
    internal static unsafe CybeFen.CManagedClient* GetOpenClient(int sessionid)
    {
        return gb == null ? null : GetOpenClientAt((CybeFen.CManagementConsole*)*(int*)gb, sessionid);
    }

    internal static unsafe CybeFen.CManagedClient* GetOpenClientAt(CybeFen.CManagementConsole* console, int idx)
    {
        if (idx < 0 || idx >= *(int*)((byte*)console + 4) || IsManagedClientClosed(GetManagedClient(console) + idx))
        {
            return null;
        }
        return GetManagedClient(console) + idx;
    }

    internal static unsafe int dash_poweron(int sessionid)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        CybeFen.CManagedClient* client = GetOpenClient(sessionid);
        if (client == null)
        {
            ReleaseMutex(ConsoleMutex);
            return -1;
        }
        int result = 0;
        dsdk.CComputerSystem.iterator it;
        dsdk.CComputerSystem.iterator end;
        EnumerateComputerSystems(&it, (dsdk.IClient*)GetSdkClient(client), false);
        EndComputerSystems(&end);
        while (ComputerSystemIteratorNotEqual(&it, &end))
        {
            dsdk.CComputerSystem system;
            DereferenceComputerSystem(&it, &system);
            if (RequestPowerStateChange(&system, 2) != 0)
            {
                result = -2;
            }
            DestroyComputerSystem(&system);
            NextComputerSystem(&it);
        }
        ReleaseComputerSystemIterator(&end, 0u);
        ReleaseComputerSystemIterator(&it, 0u);
        ReleaseMutex(ConsoleMutex);
        return result;
    }

    internal static unsafe int dash_textredirect_close(int sessionid)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        CybeFen.CManagedClient* client = GetOpenClient(sessionid);
        if (client == null)
        {
            ReleaseMutex(ConsoleMutex);
            return -1;
        }
        dsdk.CTextRedirection.iterator it;
        dsdk.CTextRedirection.iterator end;
        EnumerateTextRedirections(&it, (dsdk.IClient*)GetSdkClient(client), false);
        EndTextRedirections(&end);
        while (TextRedirectionIteratorNotEqual(&it, &end))
        {
            dsdk.CTextRedirection redirection;
            DereferenceTextRedirection(&it, &redirection);
            StopTextRedirection(&redirection);
            DestroyTextRedirection(&redirection);
            NextTextRedirection(&it);
        }
        ReleaseTextRedirectionIterator(&end, 0u);
        ReleaseTextRedirectionIterator(&it, 0u);
        ReleaseMutex(ConsoleMutex);
        return 0;
    }

    // boot1..boot5: 1-based positions in the current boot order, 0 for an empty slot.
    internal static unsafe int dash_setbootorder(int sessionid, int boot1, int boot2, int boot3, int boot4, int boot5)
    {
        WaitForSingleObject(ConsoleMutex, uint.MaxValue);
        CybeFen.CManagedClient* client = GetOpenClient(sessionid);
        if (client == null)
        {
            ReleaseMutex(ConsoleMutex);
            return -1;
        }
        int result = -3;
        dsdk.CBootConfig.iterator it;
        dsdk.CBootConfig.iterator end;
        EnumerateBootConfigs(&it, (dsdk.IClient*)GetSdkClient(client), false);
        EndBootConfigs(&end);
        while (result == -3 && BootConfigIteratorNotEqual(&it, &end))
        {
            dsdk.CBootConfig config;
            DereferenceBootConfig(&it, &config);
            if (IsBootConfigActive(&config))
            {
                result = ApplyBootOrder(&config, boot1, boot2, boot3, boot4, boot5);
            }
            DestroyBootConfig(&config);
            NextBootConfig(&it);
        }
        DestroyBootConfigIterator(&end);
        DestroyBootConfigIterator(&it);
        ReleaseMutex(ConsoleMutex);
        return result;
    }

    internal static unsafe int ApplyBootOrder(dsdk.CBootConfig* config, int boot1, int boot2, int boot3, int boot4, int boot5)
    {
        int* positions = stackalloc int[5] { boot1, boot2, boot3, boot4, boot5 };
        std.bx order;
        GetBootOrder(config, &order);
        uint count = GetBootDeviceCount(&order);
        for (int i = 0; i < 5; i++)
        {
            if (positions[i] < 0 || (uint)positions[i] > count)
            {
                ClearBootDeviceVector(&order);
                return -2;
            }
        }
        std.bx chosen = default;
        dsdk.CBootDevice* first = (dsdk.CBootDevice*)@new(5u * (uint)sizeof(dsdk.CBootDevice));
        dsdk.CBootDevice* last = first;
        for (int i = 0; i < 5; i++)
        {
            if (positions[i] != 0)
            {
                ConstructBootDeviceAt(null, last, GetBootDeviceAt(&order, (uint)(positions[i] - 1)));
                last++;
            }
        }
        *(int*)((byte*)&chosen + 12) = (int)first;
        *(int*)((byte*)&chosen + 16) = (int)last;
        *(int*)((byte*)&chosen + 20) = (int)(first + 5);
        int result = SetBootOrder(config, &chosen);
        ClearBootDeviceVector(&chosen);
        ClearBootDeviceVector(&order);
        return result;
    }
}
