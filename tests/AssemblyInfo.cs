using Xunit;

// The native stand-in keeps its simulated devices per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
