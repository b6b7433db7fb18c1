// The tests share static program state and forms, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
