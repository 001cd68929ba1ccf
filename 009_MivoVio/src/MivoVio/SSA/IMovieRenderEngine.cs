using System;

namespace MivoVio.SSA
{
    /// <summary>A movie render engine as its factory hands it out; the caller disposes it.</summary>
    public interface IMovieRenderEngine : IDisposable
    {
    }
}
