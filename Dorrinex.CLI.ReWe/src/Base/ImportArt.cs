namespace Dorrinex.Business.ReWe.Base
{
    /// <summary>
    /// Art eines automatischen Imports.
    /// </summary>
    public enum ImportArt
    {
        ImportArtLDV,
        ImportArtHabenbuechung
    }
}
