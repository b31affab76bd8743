using Xunit;

// The core keeps its services in static places (Mvx, AppSettings, FilterOptions.CurrentSearch), as the app does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
