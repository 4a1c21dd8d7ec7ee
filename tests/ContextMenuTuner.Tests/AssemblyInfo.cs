// The tests share the process's registry and windows, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
