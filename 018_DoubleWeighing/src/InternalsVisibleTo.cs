// The tests (tests/DoubleWeighing.Tests) drive the plugin's internal managers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DoubleWeighing.Tests")]
