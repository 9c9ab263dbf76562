using System.Runtime.CompilerServices;

// The tests read the engine stand-in's scene state to see what reached the engine.
[assembly: InternalsVisibleTo("Tekla.Reviewer.Tests")]
