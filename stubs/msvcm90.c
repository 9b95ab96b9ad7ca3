/* Stand-in for the C++/CLI support library (msvcm90): the registration of the module's unload
   handler. The runtime raises the unload; this keeps the handler.
   ThrowModuleLoadException and ThrowNestedModuleLoadException are left out on purpose: Mono 6.8
   recurses without end building the marshalling of their Exception arguments, and hangs compiling
   InitializeNativeModule. With no such entry point it builds a wrapper that throws
   EntryPointNotFoundException instead, so a failed load ends in the TypeInitializationException
   of Module1. */

static void *module_uninitializer;

void RegisterModuleUninitializer(void *handler)
{
    module_uninitializer = handler;
}
