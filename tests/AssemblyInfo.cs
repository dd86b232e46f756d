using Xunit;

// The tests drive real windows on one X display: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
