using Xunit;

// The program keeps its state in statics (the store's file, the UI texts, the cache), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
