namespace IAddins
{
    /// <summary>
    /// Audio add-in registered with IStudio.SetMAudio2Handler.
    /// </summary>
    public interface IMAudio2 : IAddin
    {
    }
}
