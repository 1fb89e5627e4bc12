using System.Runtime.CompilerServices;

// The tests (tests/Start.Tests) drive the internal managers the menu uses.
[assembly: InternalsVisibleTo("Start.Tests")]
