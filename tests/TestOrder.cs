// Under Mono the test host can crash when several threads load the WPF-bound assemblies at once and fail on their
// missing WPF references together; the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
