// Each test starts its own phone and server; running them one at a time keeps the machine's
// two cores for the app under test.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
