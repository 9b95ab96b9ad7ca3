using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The module's start and unload: the part of the C++/CLI module constructor that runs
// InitializeNativeModule, and the members that its steps and the unload handler call.
internal partial class Module1
{
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static uint __native_vcclrit_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    // initialized per process
    [FixedAddressValueType]
    internal static bool da;

    // native initialization done from the module constructor
    [FixedAddressValueType]
    internal static bool dc;

    // how many app domains use the module
    [FixedAddressValueType]
    internal static int dd;

    // initialized natively
    [FixedAddressValueType]
    internal static bool dg;

    // the process exit list: its size, begin and end (encoded)
    [FixedAddressValueType]
    internal static uint ee;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* ef;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* eg;

    static unsafe Module1()
    {
        b.LanguageSupport support;
        InitializeNativeModule(AllocGCHandleSlotPointer(&support));
        FreeGCHandleSlotPointer(&support);
    }

    internal static unsafe void kc(b.LanguageSupport* sender)
    {
        ReportAppDomainInitFailure(sender);
        SetGCHandleTarget((d*)sender, "The C++ module failed to load during process initialization.\n");
        ResetDomainActive();
        ResetExitGuard();
        ResetUnloadRegistered();
        ResetInitializeProgress();
        ResetExitProgress();
        ResetUnloadProgress();
        ResetRegistrationProgress();
        ExitProgress = b.Progress.State.Started;
        _initatexit_m();
        da = true;
        ExitProgress = b.Progress.State.Finished;
        SetGCHandleTarget((d*)sender, "The C++ module failed to load during native initialization.\n");
        InitializeProgress = b.Progress.State.Started;
        if (__native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initialized;
            dc = true;
        }
        dg = true;
        InitializeProgress = b.Progress.State.Finished;
        SetGCHandleTarget((d*)sender, "The C++ module failed to load during appdomain initialization.\n");
        UnloadProgress = b.Progress.State.Started;
        _initatexit_app_domain();
        UnloadProgress = b.Progress.State.Finished;
        RegistrationProgress = b.Progress.State.Started;
        RegisterUnloadEvents(sender);
        UnloadRegistered = true;
        RegistrationProgress = b.Progress.State.Finished;
        IsDomainActive = 1;
    }

    // The module has per-process initialization (the process exit list).
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jl()
    {
        return true;
    }

    // The module has native initialization.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jm()
    {
        return true;
    }

    // Initialize the default domain: the module runs in it, so its callback runs here.
    internal static unsafe void jo()
    {
        TlsCallbackNoOp(null);
    }

    // Uninitialize the default domain.
    internal static unsafe void kf()
    {
        RunProcessExit(null);
    }

    internal static unsafe void ky(object gate)
    {
        ManagedHandleCookie = GCHandle.ToIntPtr(GCHandle.Alloc(gate)).ToPointer();
    }

    internal static unsafe void la()
    {
        GCHandle.FromIntPtr(new IntPtr(ManagedHandleCookie)).Free();
        ManagedHandleCookie = null;
    }

    internal static unsafe void _app_exit_callback()
    {
        if (__exit_list_size_app_domain != 0u)
        {
            RunExitList(_decode_pointer(__onexitbegin_app_domain), _decode_pointer(__onexitend_app_domain));
            __onexitbegin_app_domain = null;
            __onexitend_app_domain = null;
            __exit_list_size_app_domain = 0u;
        }
    }

    internal static unsafe void _exit_callback()
    {
        if (ee != 0u)
        {
            RunExitList(_decode_pointer(ef), _decode_pointer(eg));
            ef = null;
            eg = null;
            ee = 0u;
        }
    }

    // Runs an exit list from its last entry to its first, then frees it.
    internal static unsafe void RunExitList(void* begin, void* end)
    {
        for (void** entry = (void**)end; entry > begin; )
        {
            entry--;
            if (*entry != null)
            {
                ((delegate*<void>)*entry)();
            }
        }
        Marshal.FreeHGlobal(new IntPtr(begin));
        ReleaseEhHandle();
    }
}
