using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    [FixedAddressValueType]
    internal static int AppExitGuard;

    [FixedAddressValueType]
    internal static b.Progress.State UnloadProgress;

    [FixedAddressValueType]
    internal static bool UnloadRegistered;

    [FixedAddressValueType]
    internal static b.Progress.State InitializeProgress;

    [FixedAddressValueType]
    internal static int IsDomainActive;

    [FixedAddressValueType]
    internal static b.Progress.State RegistrationProgress;

    [FixedAddressValueType]
    internal static b.Progress.State ExitProgress;

    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static unsafe void* ManagedHandleCookie;

    [FixedAddressValueType]
    internal static int EhHandleRefCount;

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int message);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint dwMilliseconds);

    [DllImport("msvcm90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string errorMessage, Exception e);

    [DllImport("msvcm90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string message);

    [DllImport("msvcm90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNativeFailure();

    [DllImport("msvcm90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception outerException);

    [DllImport("msvcm90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler process_exit);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* ConstructBlock(std.NativeBlock* __this, std.NativeBlock* __that);

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBlock(std.NativeBlock* __this);

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetBlockText(std.NativeBlock* __this);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint bytes);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* voidPointer);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteArray(void* pointer);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* __this, std.exception* __that);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* __this);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* ptr);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* ptr);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* hObject);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* storage, int rethrow);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* exception, void* type, int adjectives, void* buffer);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CreateProcessA(sbyte* lpApplicationName, sbyte* lpCommandLine, _SECURITY_ATTRIBUTES* lpProcessAttributes, _SECURITY_ATTRIBUTES* lpThreadAttributes, int bInheritHandles, uint dwCreationFlags, void* lpEnvironment, sbyte* lpCurrentDirectory, _STARTUPINFOA* lpStartupInfo, _PROCESS_INFORMATION* lpProcessInformation);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetExceptionText(std.exception* __this);

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* ConstructBlock(std.NativeBlock* __this, sbyte* _Ntctarg);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* __this, sbyte** _Message);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* __this);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _itoa_s(int _Value, sbyte* _Buffer, uint _BufferCount, int _Radix);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int Process32NextW(void* hSnapshot, tagPROCESSENTRY32W* lppe);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wcsicmp(char* _String1, char* _String2);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OutputDebugStringW(char* lpOutputString);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int Process32FirstW(void* hSnapshot, tagPROCESSENTRY32W* lppe);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetProcessId(void* Process);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int TerminateProcess(void* hProcess, uint uExitCode);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* OpenMutexA(uint dwDesiredAccess, int bInheritHandle, sbyte* lpName);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int UnmapViewOfFile(void* lpBaseAddress);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* MapViewOfFile(void* hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReleaseMutex(void* hMutex);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileMappingA(void* hFile, _SECURITY_ATTRIBUTES* lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, sbyte* lpName);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateMutexA(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, sbyte* lpName);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OutputDebugStringA(sbyte* lpOutputString);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strncat(sbyte* _Destination, sbyte* _Source, uint _Count);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* itoa(int _Value, sbyte* _Buffer, int _Radix);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strncpy(sbyte* _Destination, sbyte* _Source, uint _Count);

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* ConstructBlock(std.NativeBlock* __this);

    [DllImport("kernel32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateMutexW(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, char* lpName);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyCimMap(dsdk.CCIMMAP* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootDevice* AssignBootDevice(dsdk.CBootDevice* __this, dsdk.CBootDevice* __that);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int vsprintf_s(sbyte* _Buffer, uint _BufferCount, sbyte* _Format, sbyte* _ArgList);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBootDevice(dsdk.CBootDevice* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootDevice* CopyBootDevice(dsdk.CBootDevice* __this, dsdk.CBootDevice* __that);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int send(uint s, sbyte* buf, int len, int flags);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PrepareUsbPacket(_USBInfo* pInfo);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ProcessUsbHeader(_USBInfo* pInfo);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ProcessUsbPayload(_USBInfo* pInfo);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int recv(uint s, sbyte* buf, int len, int flags);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __WSAFDIsSet(uint fd, fd_set* set);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int select(int nfds, fd_set* readfds, fd_set* writefds, fd_set* exceptfds, timeval* timeout);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int connect(uint s, sockaddr* name, int namelen);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint inet_addr(sbyte* cp);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort htons(ushort hostshort);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int setsockopt(uint s, int level, int optname, sbyte* optval, int optlen);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WSASocketW(int af, int type, int protocol, _WSAPROTOCOL_INFOW* lpProtocolInfo, uint g, uint dwFlags);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool SetUsbInfoValue(_USBInfo* pInfo, int val);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* pMemoryBlock);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateNative(uint bytes);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool GetTextRedirectionLines(dsdk.CTextRedirection* __this, std.be* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* GetTextRedirectionText(dsdk.CTextRedirection* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetBootOrderCount(dsdk.CBootConfig* __this, std.bx* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* GetBootDeviceName(dsdk.CBootDevice* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.bx* GetBootOrder(dsdk.CBootConfig* __this, std.bx* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool IsBootConfigActive(dsdk.CBootConfig* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBootConfig(dsdk.CBootConfig* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootConfig* DereferenceBootConfig(dsdk.CBootConfig.iterator* __this, dsdk.CBootConfig* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootConfig.iterator* EndBootConfigs(dsdk.CBootConfig.iterator* result);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool BootConfigIteratorNotEqual(dsdk.CBootConfig.iterator* __this, dsdk.CBootConfig.iterator* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootConfig.iterator* NextBootConfig(dsdk.CBootConfig.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyBootConfigIterator(dsdk.CBootConfig.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CBootConfig.iterator* EnumerateBootConfigs(dsdk.CBootConfig.iterator* result, dsdk.IClient* cui, [MarshalAs(UnmanagedType.U1)] bool follow_on);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* __iob_func();

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* GetProfileName(dsdk.CRegisteredProfile* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyRegisteredProfile(dsdk.CRegisteredProfile* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CRegisteredProfile* DereferenceRegisteredProfile(dsdk.CRegisteredProfile.iterator* __this, dsdk.CRegisteredProfile* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CRegisteredProfile.iterator* EndRegisteredProfiles(dsdk.CRegisteredProfile.iterator* result);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool RegisteredProfileIteratorNotEqual(dsdk.CRegisteredProfile.iterator* __this, dsdk.CRegisteredProfile.iterator* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CRegisteredProfile.iterator* NextRegisteredProfile(dsdk.CRegisteredProfile.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyRegisteredProfileIterator(dsdk.CRegisteredProfile.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CRegisteredProfile.iterator* EnumerateRegisteredProfiles(dsdk.CRegisteredProfile.iterator* result, dsdk.IClient* cui, [MarshalAs(UnmanagedType.U1)] bool follow_on);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyUsbRedirection(dsdk.CUSBRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CUSBRedirection.iterator* NextUsbRedirection(dsdk.CUSBRedirection.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StartUsbRedirection(dsdk.CUSBRedirection* __this, std.NativeBlock* string0, std.NativeBlock* string1);

    [DllImport("ws2_32", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WSAStartup(ushort wVersionRequired, WSAData* lpWSAData);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint bytes);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetUsbRedirectionState(dsdk.CUSBRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetUsbRedirectionStatus(dsdk.CUSBRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StopUsbRedirection(dsdk.CUSBRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResetUsbRedirection(dsdk.CUSBRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CUSBRedirection* DereferenceUsbRedirection(dsdk.CUSBRedirection.iterator* __this, dsdk.CUSBRedirection* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* GetUsbRedirectionName(dsdk.CUSBRedirection* __this, std.NativeBlock* __that);

    [DllImport("msvcp90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool BlockEquals(std.NativeBlock* __this, sbyte* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyUsbRedirectionIterator(dsdk.CUSBRedirection.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CUSBRedirection.iterator* EndUsbRedirections(dsdk.CUSBRedirection.iterator* result);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool UsbRedirectionIteratorNotEqual(dsdk.CUSBRedirection.iterator* __this, dsdk.CUSBRedirection.iterator* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CUSBRedirection.iterator* EnumerateUsbRedirections(dsdk.CUSBRedirection.iterator* result, dsdk.IClient* cui, [MarshalAs(UnmanagedType.U1)] bool follow_on);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StopTextRedirection(dsdk.CTextRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StartTextRedirection(dsdk.CTextRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SendTextRedirection(dsdk.CTextRedirection* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* ReceiveTextRedirection(dsdk.CTextRedirection* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyTextRedirection(dsdk.CTextRedirection* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CTextRedirection* DereferenceTextRedirection(dsdk.CTextRedirection.iterator* __this, dsdk.CTextRedirection* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CTextRedirection.iterator* NextTextRedirection(dsdk.CTextRedirection.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CTextRedirection.iterator* EndTextRedirections(dsdk.CTextRedirection.iterator* result);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool TextRedirectionIteratorNotEqual(dsdk.CTextRedirection.iterator* __this, dsdk.CTextRedirection.iterator* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CTextRedirection.iterator* EnumerateTextRedirections(dsdk.CTextRedirection.iterator* result, dsdk.IClient* cui, [MarshalAs(UnmanagedType.U1)] bool follow_on);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort GetPowerState(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetEnabledState(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetRequestedState(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetEnabledDefault(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetHealthState(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetOperationalStatus(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NativeBlock* GetComputerSystemName(dsdk.CComputerSystem* __this, std.NativeBlock* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyComputerSystem(dsdk.CComputerSystem* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CComputerSystem* DereferenceComputerSystem(dsdk.CComputerSystem.iterator* __this, dsdk.CComputerSystem* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CComputerSystem.iterator* EndComputerSystems(dsdk.CComputerSystem.iterator* result);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ComputerSystemIteratorNotEqual(dsdk.CComputerSystem.iterator* __this, dsdk.CComputerSystem.iterator* __that);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CComputerSystem.iterator* NextComputerSystem(dsdk.CComputerSystem.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CComputerSystem.iterator* EnumerateComputerSystems(dsdk.CComputerSystem.iterator* result, dsdk.IClient* cui, [MarshalAs(UnmanagedType.U1)] bool follow_on);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.IClient* GetCimClient(dsdk.CCIMMAP* __this, dsdk.CSubject* pSubject);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CCIMMAP* ConstructCimMap(dsdk.CCIMMAP* __this, std.NativeBlock* string0, std.NativeBlock* string1);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe dsdk.CSubject* ConstructSubject(dsdk.CSubject* __this, std.NativeBlock* model, sbyte* build, std.NativeBlock* bootversion, std.NativeBlock* mgmtmacaddr, uint flags);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyTextRedirectionIterator(dsdk.CTextRedirection.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyComputerSystemIterator(dsdk.CComputerSystem.iterator* __this);

    [DllImport("dsdk", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroySubject(dsdk.CSubject* __this);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int vprintf(sbyte* _Format, sbyte* _ArgList);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fflush(_iobuf* _Stream);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int vfprintf(_iobuf* _Stream, sbyte* _Format, sbyte* _ArgList);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* _FileName, sbyte* _Mode);

    [DllImport("msvcr90", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _time64(long* _Time);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessDetaching()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static unsafe int TlsCallbackNoOp(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupPending()
    {
        return jl() && !da || jm() && !dc && __native_startup_state == default(__enative_startup_state);
    }

    internal static void ResetDomainActive()
    {
        IsDomainActive = 0;
    }

    internal static void ResetExitGuard()
    {
        AppExitGuard = 0;
    }

    internal static void ResetUnloadRegistered()
    {
        UnloadRegistered = false;
    }

    internal static void ResetRegistrationProgress()
    {
        RegistrationProgress = default(b.Progress.State);
    }

    internal static void ResetInitializeProgress()
    {
        InitializeProgress = default(b.Progress.State);
    }

    internal static void ResetExitProgress()
    {
        ExitProgress = default(b.Progress.State);
    }

    internal static void ResetUnloadProgress()
    {
        UnloadProgress = default(b.Progress.State);
    }

    internal static unsafe void ReportAppDomainInitFailure(b.LanguageSupport* sender)
    {
        SetGCHandleTarget((d*)sender, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        jo();
    }

    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* sender)
    {
        SetGCHandleTarget((d*)sender, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
    }

    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    internal static unsafe int RunProcessExit(void* cookie)
    {
        _exit_callback();
        da = false;
        if (dg)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            dg = false;
        }
        dc = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
        if (IsDomainActive != 0 && Interlocked.Exchange(ref AppExitGuard, 1) == 0)
        {
            bool lastUnload = Interlocked.Decrement(ref dd) == 0;
            _app_exit_callback();
            if (lastUnload)
            {
                kf();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseAfterFailure(b.LanguageSupport* sender, Exception innerException)
    {
        try
        {
            bool lastUnload = Interlocked.Decrement(ref dd) == 0;
            RunAppExitCallback();
            if (lastUnload)
            {
                kf();
            }
        }
        catch (Exception nested)
        {
            ThrowNestedModuleLoadException(innerException, nested);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void InitializeNativeModule(b.LanguageSupport* pStartupInfo)
    {
        bool counted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetGCHandleTarget((d*)pStartupInfo, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref dd);
                counted = true;
            }
            kc(pStartupInfo);
        }
        catch (Exception failure)
        {
            if (counted)
            {
                ReleaseAfterFailure(pStartupInfo, failure);
            }
            ThrowModuleLoadException(GetGCHandleTarget((d*)pStartupInfo), failure);
        }
        catch
        {
            if (counted)
            {
                ReleaseAfterFailure(pStartupInfo, null);
            }
            ThrowModuleLoadException(GetGCHandleTarget((d*)pStartupInfo), (Exception)null);
        }
    }

    internal static unsafe b.LanguageSupport* AllocGCHandleSlotPointer(b.LanguageSupport* support)
    {
        AllocGCHandleSlot((d*)support);
        return support;
    }

    internal static unsafe void FreeGCHandleSlotPointer(b.LanguageSupport* _this)
    {
        FreeGCHandleSlot((d*)_this);
    }

    [DebuggerStepThrough]
    internal static unsafe d* AllocGCHandleSlot(d* __this)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)__this = handle.ToInt32();
        return __this;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandleSlot(d* __this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)__this);
        handle.Free();
        *(int*)__this = 0;
    }

    [DebuggerStepThrough]
    internal static unsafe d* SetGCHandleTarget(d* __this, string message)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)__this);
        handle.Target = message;
        return __this;
    }

    internal static unsafe string GetGCHandleTarget(d* __this)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)__this);
        return (string)handle.Target;
    }

    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* _this)
    {
        return GetBlockText((std.NativeBlock*)((byte*)_this + 12));
    }

    [DebuggerStepThrough]
    internal static unsafe ValueType GetEhHandleValue()
    {
        if (ManagedHandleCookie != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(ManagedHandleCookie));
        }
        return null;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasEhHandle()
    {
        return GetEhHandleValue() != null;
    }

    [DebuggerStepThrough]
    internal static unsafe void AcquireEhHandle()
    {
        if (!HasEhHandle())
        {
            object gate = new object();
            ManagedHandleCookie = null;
            ky(gate);
            EhHandleRefCount = 0;
        }
        EhHandleRefCount++;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryAcquireEhHandle()
    {
        AcquireEhHandle();
        return HasEhHandle();
    }

    [DebuggerStepThrough]
    internal static void ReleaseEhHandle()
    {
        EhHandleRefCount--;
        if (EhHandleRefCount == 0)
        {
            la();
        }
    }

    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (TryAcquireEhHandle())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            ef = (delegate*<void>*)_encode_pointer(block.ToPointer());
            eg = ef;
            ee = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (TryAcquireEhHandle())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }

    internal static unsafe void delete(void* voidTable, void* paramId)
    {
    }

    internal static unsafe void DeleteBufferPointer(std.bf* _this)
    {
        delete((void*)*(int*)_this);
    }

    internal static unsafe void ClearRangeVector(std.be* _this)
    {
        byte* fields = (byte*)_this;
        std.NativeBlock* first = (std.NativeBlock*)*(int*)(fields + 12);
        if (first != null)
        {
            std.NativeBlock* last = (std.NativeBlock*)*(int*)(fields + 16);
            for (std.NativeBlock* item = first; item != last; item = (std.NativeBlock*)((byte*)item + 28))
            {
                DestroyBlock(item);
            }
            delete(first);
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    internal static unsafe int dash_initialize(int* version, int flags)
    {
        *version = 1000;
        CybeFen.GlobalCon* global = (CybeFen.GlobalCon*)@new(4u);
        CybeFen.GlobalCon* created = null;
        bool constructed = false;
        try
        {
            if (global != null)
            {
                CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)@new(8u);
                CybeFen.CManagementConsole* consoleCreated = null;
                bool consoleConstructed = false;
                try
                {
                    if (console != null)
                    {
                        *(int*)console = 0;
                        *(int*)((byte*)console + 4) = 0;
                        consoleCreated = console;
                    }
                    consoleConstructed = true;
                }
                finally
                {
                    if (!consoleConstructed)
                    {
                        delete((void*)console);
                    }
                }
                *(int*)global = (int)consoleCreated;
                created = global;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)global);
            }
        }
        gb = created;
        ConsoleMutex = CreateMutexW(null, 0, null);
        return 0;
    }

    internal static unsafe int dash_finalize()
    {
        CybeFen.GlobalCon* global = gb;
        if (gb != null)
        {
            CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)gb;
            if (console != null)
            {
                delete((void*)console);
            }
            delete((void*)global);
            gb = null;
        }
        return 0;
    }

    internal static unsafe int dash_close(int idx)
    {
        lp((CybeFen.CManagementConsole*)*(int*)gb, idx);
        return 0;
    }

    internal static int dash_getsensors(int idx)
    {
        return 0;
    }

    internal static unsafe CybeFen.CManagedClient* GetManagedClient(CybeFen.CManagementConsole* _this)
    {
        return (CybeFen.CManagedClient*)*(int*)_this;
    }

    internal static unsafe void* ReleaseComputerSystemIterator(dsdk.CComputerSystem.iterator* _this, uint __flags)
    {
        DestroyComputerSystemIterator(_this);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)_this);
        }
        return (void*)_this;
    }

    internal static unsafe void* ReleaseTextRedirectionIterator(dsdk.CTextRedirection.iterator* _this, uint __flags)
    {
        DestroyTextRedirectionIterator(_this);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)_this);
        }
        return (void*)_this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsManagedClientClosed(CybeFen.CManagedClient* _this)
    {
        if (*((byte*)_this + 22) != 0)
        {
            return true;
        }
        return GetSdkClient(_this) == 0;
    }

    internal static unsafe void* ReleaseUsbRedirectionIterator(dsdk.CUSBRedirection.iterator* _this, uint __flags)
    {
        DestroyUsbRedirectionIterator(_this);
        if ((__flags & 1u) != 0u)
        {
            delete((void*)_this);
        }
        return (void*)_this;
    }

    internal static unsafe void ReadData(uint ClientSocket, _USBInfo* info)
    {
        byte* fields = (byte*)info;
        int* state = (int*)(fields + 128);
        int* received = (int*)(fields + 160);
        int* expected = (int*)(fields + 164);
        if (*state != 1 && *state != 3)
        {
            return;
        }
        int buffer = *(int*)(fields + 36);
        int count = recv(ClientSocket, (sbyte*)(buffer + *received), *expected - *received, 0);
        if (count == -1)
        {
            return;
        }
        *received += count;
        int attempts = 0;
        while (*received != *expected && attempts <= 5)
        {
            Sleep(1u);
            count = recv(ClientSocket, (sbyte*)(buffer + *received), *expected - *received, 0);
            attempts++;
            if (count == -1)
            {
                count = 0;
            }
            *received += count;
        }
        if (*received != *expected)
        {
            return;
        }
        if (*state == 3)
        {
            if (ProcessUsbPayload(info) || fields[5] != 0)
            {
                *state = 1;
                *expected = 16;
                *received = 0;
            }
        }
        else
        {
            ProcessUsbHeader(info);
        }
    }

    internal static unsafe void WriteData(uint ClientSocket, _USBInfo* info)
    {
        byte* fields = (byte*)info;
        int* cursor = (int*)(fields + 28);
        int* length = (int*)(fields + 120);
        int* mode = (int*)(fields + 124);
        int* state = (int*)(fields + 128);
        int* chunk = (int*)(fields + 136);
        int* sent = (int*)(fields + 152);
        int* remaining = (int*)(fields + 156);
        int* received = (int*)(fields + 160);
        int* expected = (int*)(fields + 164);
        if (*state != 2 || *remaining == 0)
        {
            return;
        }
        do
        {
            PrepareUsbPacket(info);
            if (*mode != 2)
            {
                *length = (uint)*remaining >= 2u ? *chunk << 1 : *chunk;
            }
            if (send(ClientSocket, (sbyte*)*cursor, *length, 0) != -1)
            {
                *remaining -= 1;
                *sent += 1;
                if (*mode != 2 && *length == *chunk << 1)
                {
                    *remaining -= 1;
                    *sent += 1;
                }
                if (*remaining != 0)
                {
                    *cursor += *length;
                }
                else
                {
                    *state = 1;
                    *expected = 16;
                    *received = 0;
                }
            }
            else
            {
                return;
            }
        }
        while (*remaining != 0);
    }

    internal static unsafe uint GetBootDeviceCount(std.bx* _this)
    {
        int begin = *(int*)((byte*)_this + 12);
        int end = *(int*)((byte*)_this + 16);
        return (uint)((end - begin) >> 4);
    }

    internal static unsafe dsdk.CBootDevice* GetBootDeviceAt(std.bx* _this, uint _Pos)
    {
        if (_Pos >= GetBootDeviceCount(_this))
        {
            _invalid_parameter_noinfo();
        }
        return (dsdk.CBootDevice*)(*(int*)((byte*)_this + 12) + (int)(_Pos * 16u));
    }

    internal static unsafe void FreeBzBuffer(std.bz* _this)
    {
        delete((void*)*(int*)_this);
    }

    internal static unsafe void FreeCbBuffer(std.cb* _this)
    {
        delete((void*)*(int*)_this);
    }

    internal static unsafe void ClearCcimmapVector(std.bw* _this)
    {
        byte* fields = (byte*)_this;
        dsdk.CCIMMAP* first = (dsdk.CCIMMAP*)*(int*)(fields + 12);
        if (first != null)
        {
            dsdk.CCIMMAP* last = (dsdk.CCIMMAP*)*(int*)(fields + 16);
            for (dsdk.CCIMMAP* item = first; item != last; item = (dsdk.CCIMMAP*)((byte*)item + 192))
            {
                DestroyCimMap(item);
            }
            delete(first);
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    internal static unsafe void ClearBootDeviceVector(std.bx* _this)
    {
        byte* fields = (byte*)_this;
        dsdk.CBootDevice* first = (dsdk.CBootDevice*)*(int*)(fields + 12);
        if (first != null)
        {
            dsdk.CBootDevice* last = (dsdk.CBootDevice*)*(int*)(fields + 16);
            for (dsdk.CBootDevice* item = first; item != last; item = (dsdk.CBootDevice*)((byte*)item + 16))
            {
                DestroyBootDevice(item);
            }
            delete(first);
        }
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
    }

    internal static unsafe void DestroyBootDeviceRange(std.bx* _this, dsdk.CBootDevice* _First, dsdk.CBootDevice* _Last)
    {
        for (dsdk.CBootDevice* item = _First; item != _Last; item = (dsdk.CBootDevice*)((byte*)item + 16))
        {
            DestroyBootDevice(item);
        }
    }

    internal static unsafe void DeallocateBootDevice(std.NativeSlot* __this, dsdk.CBootDevice* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe dsdk.CBootDevice* MoveBackwardBootDevices(dsdk.CBootDevice* _First, dsdk.CBootDevice* _Last, dsdk.CBootDevice* _Dest)
    {
        long count = ((byte*)_Last - (byte*)_First) >> 4;
        dsdk.CBootDevice* result = (dsdk.CBootDevice*)((byte*)_Dest - count * 16);
        dsdk.CBootDevice* source = _Last;
        dsdk.CBootDevice* target = _Dest;
        while (source != _First)
        {
            source = (dsdk.CBootDevice*)((byte*)source - 16);
            target = (dsdk.CBootDevice*)((byte*)target - 16);
            AssignBootDevice(target, source);
        }
        return result;
    }

    internal static unsafe void ConstructBootDeviceAt(std.NativeSlot* _this, dsdk.CBootDevice* _Ptr, dsdk.CBootDevice* _Val)
    {
        void* place = _Ptr;
        bool done = false;
        try
        {
            if (_Ptr != null)
            {
                CopyBootDevice(_Ptr, _Val);
            }
            done = true;
        }
        finally
        {
            if (!done)
            {
                delete((void*)_Ptr, place);
            }
        }
    }

    internal static unsafe std.NativeBlock* GetVectorElementAt(std.be* _this, uint _Pos)
    {
        int begin = *(int*)((byte*)_this + 12);
        int end = *(int*)((byte*)_this + 16);
        if (_Pos >= (uint)((end - begin) / 28))
        {
            _invalid_parameter_noinfo();
        }
        return (std.NativeBlock*)(begin + (int)(_Pos * 28u));
    }

    internal static unsafe long GetTime64(long* _Time)
    {
        return _time64(_Time);
    }

    internal static unsafe void Java_com_garlavo_dash_DashJni_dashFinalize(JNIEnv_* env, _jobject* caller)
    {
        CybeFen.GlobalCon* global = gb;
        if (gb != null)
        {
            CybeFen.CManagementConsole* console = (CybeFen.CManagementConsole*)*(int*)gb;
            if (console != null)
            {
                delete((void*)console);
            }
            delete((void*)global);
            gb = null;
        }
    }

    internal static unsafe int Java_com_garlavo_dash_DashJni_dashClose(JNIEnv_* env, _jobject* caller, int sessionid)
    {
        lp((CybeFen.CManagementConsole*)*(int*)gb, sessionid);
        return 0;
    }

    internal static unsafe int Java_com_garlavo_dash_DashJni_dashPoweron(JNIEnv_* env, _jobject* caller, int sessionid)
    {
        return dash_poweron(sessionid);
    }

    internal static unsafe int Java_com_garlavo_dash_DashJni_dashTextredirectclose(JNIEnv_* env, _jobject* caller, int sessionid)
    {
        return dash_textredirect_close(sessionid);
    }

    internal static unsafe int Java_com_garlavo_dash_DashJni_dashUsbredirectclose(JNIEnv_* env, _jobject* caller, int sessionid)
    {
        return dash_usbredirect_close(sessionid);
    }

    internal static unsafe int Java_com_garlavo_dash_DashJni_dashSetbootorder(JNIEnv_* env, _jobject* caller, int sessionid, int boot1, int boot2, int boot3, int boot4, int boot5)
    {
        return dash_setbootorder(sessionid, boot1, boot2, boot3, boot4, boot5);
    }
}
