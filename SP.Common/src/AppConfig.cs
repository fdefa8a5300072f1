namespace SP.Common
{
    /// <summary>
    /// Base of the services' configuration classes; the members live in the derived classes.
    /// </summary>
    public class AppConfig
    {
    }
}
