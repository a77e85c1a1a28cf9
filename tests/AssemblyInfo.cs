using Xunit;

// The lookup lists are static, so the tests register one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
