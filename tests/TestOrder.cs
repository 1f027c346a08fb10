using Xunit;

// The program keeps its options and settings in static classes (ApplicationOptions, LoggerSelection):
// tests that change them must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
