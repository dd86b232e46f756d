// The tests drive Windows Forms: a modal dialog that one test opens disables the forms of every
// other test, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
