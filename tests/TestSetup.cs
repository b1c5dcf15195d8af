using Xunit;

// The program keeps its current sprite set in one static field, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
