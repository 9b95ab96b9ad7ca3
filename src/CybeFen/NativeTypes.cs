using System.Runtime.InteropServices;

// The native classes that Module1 reaches through pointers, as fixed-size blocks read and written at
// byte offsets. Sizes follow the 32-bit layout that CybeFen.cs reads.

namespace b
{
    internal class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished
        }
    }

    // Holds the handle of the module's load-failure message (d).
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport
    {
    }

    internal class ThisModule
    {
    }
}

namespace std
{
    // std::string
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeBlock
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct exception
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct logic_error
    {
    }

    // std::vector<std::string>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct be
    {
    }

    // std::vector<dsdk::CCIMMAP>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bw
    {
    }

    // std::vector<dsdk::CBootDevice>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct cb
    {
    }

    // std::allocator
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct NativeSlot
    {
    }
}

namespace dsdk
{
    [StructLayout(LayoutKind.Sequential, Size = 192)]
    internal struct CCIMMAP
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CSubject
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct IClient
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComputerSystem
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct iterator
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CBootConfig
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct iterator
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CBootDevice
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CTextRedirection
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct iterator
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CUSBRedirection
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct iterator
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CRegisteredProfile
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct iterator
        {
        }
    }
}

namespace CybeFen
{
    // +0: CManagementConsole*
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GlobalCon
    {
    }

    // +0: the session table (CManagedClient[], from @new), +4: how many sessions
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CManagementConsole
    {
    }

    // +0 CSubject*, +4 CCIMMAP*, +8 IClient*, +12 CUSBRedirection*, +16 _USBInfo*, +22 closed,
    // +24 redirection socket, +28 handle of the pump thread, +32 host (std::string)
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct CManagedClient
    {
    }
}

// gcroot<String^>: the handle of a message
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct d
{
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _EXCEPTION_POINTERS
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _SECURITY_ATTRIBUTES
{
}

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct _STARTUPINFOA
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _PROCESS_INFORMATION
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 556)]
internal struct tagPROCESSENTRY32W
{
}

// +5 failed, +28 cursor, +32 buffer size, +36 buffer, +120 length, +124 mode, +128 state, +136 chunk,
// +152 sent, +156 remaining, +160 received, +164 expected, +168 image path (MAX_PATH)
[StructLayout(LayoutKind.Sequential, Size = 428)]
internal struct _USBInfo
{
}

// Winsock: a count and an array of sockets
[StructLayout(LayoutKind.Sequential, Size = 260)]
internal struct fd_set
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct timeval
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct sockaddr
{
}

[StructLayout(LayoutKind.Sequential, Size = 628)]
internal struct _WSAPROTOCOL_INFOW
{
}

[StructLayout(LayoutKind.Sequential, Size = 400)]
internal struct WSAData
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _iobuf
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct JNIEnv_
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _jobject
{
}
