// Stand-in for the native constant that ElviRix's (008) histogram processing-model factory reads from
// the global Module1 of the mixed-mode assembly: kilobytes to megabytes.
internal static partial class Module1
{
    internal const double cd = 1.0 / 1024.0;
}
