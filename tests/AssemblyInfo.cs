using Xunit;

// The settings live in AppDomain data, which every test shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
