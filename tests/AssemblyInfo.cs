using Xunit;

// The program keeps its state in static classes and the tests share one scale port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
