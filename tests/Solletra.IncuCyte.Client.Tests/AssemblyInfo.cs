using Xunit;

// The view models' POCO proxies and the mocks are both emitted at run time; Mono can fault when
// two test classes emit types at the same moment, so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
