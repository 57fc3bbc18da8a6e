using Xunit;

// The forms, the simulated device and the process-wide proxy are shared: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
