using System.Runtime.CompilerServices;

// The tests drive the internal converters directly, since ConversionManager needs WPF.
[assembly: InternalsVisibleTo("Tekla.Reviewer.Tests")]
