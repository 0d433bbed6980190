using Xunit;

// The tests share one database, the stand-ins and Windows Forms: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
