namespace VelraTro.Model
{
    /// <summary>
    /// Marks a type that the container holds.
    /// </summary>
    public interface IDependency
    {
    }
}
