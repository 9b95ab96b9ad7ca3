using System;
using Xunit;

public class ModuleStartTests
{
    [Fact]
    public void StartFinishesEveryStepAndUnloadRunsTheExitWorkOnce()
    {
        Assert.Equal(b.Progress.State.Finished, Module1.InitializeProgress);
        Assert.Equal(b.Progress.State.Finished, Module1.ExitProgress);
        Assert.Equal(b.Progress.State.Finished, Module1.UnloadProgress);
        Assert.Equal(b.Progress.State.Finished, Module1.RegistrationProgress);
        Assert.False(Module1.IsStartupPending());
        Assert.Equal(1, Module1.IsDomainActive);
        Assert.Equal(32u, Module1.ee);
        Assert.Equal(32u, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.HasEhHandle());

        Module1.OnAppDomainUnload(null, EventArgs.Empty);

        Assert.Equal(0u, Module1.ee);
        Assert.Equal(0u, Module1.__exit_list_size_app_domain);
        Assert.False(Module1.HasEhHandle());
        Assert.False(Module1.da);
        Assert.False(Module1.dg);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        Assert.True(Module1.IsStartupPending());
        int domains = Module1.dd;

        Module1.OnAppDomainUnload(null, EventArgs.Empty);

        Assert.Equal(domains, Module1.dd);
    }
}
