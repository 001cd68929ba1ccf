// Mono (arm64) can crash loading the assemblies of several test classes at once, so the classes
// run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
