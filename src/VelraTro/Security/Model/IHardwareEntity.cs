namespace VelraTro.Security.Model
{
    /// <summary>
    /// Marks a device record or request that a handler takes as its one parameter, so
    /// ExecuteAsync&lt;TModel&gt; can hand it in.
    /// </summary>
    public interface IHardwareEntity
    {
    }
}
