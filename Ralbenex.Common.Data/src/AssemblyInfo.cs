using System.Runtime.CompilerServices;

// The tests map records of an in-memory table through the loader DataManager uses (LoadFromDataRow):
// SQL Server, the only database of this store, can't be had where they run.
[assembly: InternalsVisibleTo("Ralbenex.Tests")]
