using Xunit;

// The stand-in hosts one application per process (Application.Current) and the core's context registry belongs to the UI
// thread: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
