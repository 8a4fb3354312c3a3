// Mono's WinForms timers and forms are not safe for test classes running side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
