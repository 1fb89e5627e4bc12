using System.Runtime.CompilerServices;

// The tests (tests/ManagedFramework.Tests) run the start and the jobs through the internal classes.
[assembly: InternalsVisibleTo("ManagedFramework.Tests")]
