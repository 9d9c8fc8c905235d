using Xunit;

// Windows Forms and the program's static state (settings, the open project) are shared, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
