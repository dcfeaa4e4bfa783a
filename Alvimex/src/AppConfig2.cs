/// <summary>
/// Marks a settings object whose [Option] properties are loaded from and saved to the Option table
/// by OptionExtensions.
/// </summary>
public interface AppConfig2
{
}
