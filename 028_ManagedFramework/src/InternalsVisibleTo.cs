using System.Runtime.CompilerServices;

// The tests (tests/ManagedFramework.Tests, and 026's, which share its start) run the start and the jobs
// through the internal classes.
[assembly: InternalsVisibleTo("ManagedFramework.Tests")]
[assembly: InternalsVisibleTo("MemoryDevices.Tests")]
