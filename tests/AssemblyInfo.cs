using Xunit;

// The window tests share one Windows Forms message loop and the programs' working files, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
