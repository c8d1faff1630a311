namespace BrateRio;

/// <summary>What the .NET 6+ WinForms generator would emit; net48 has no generator.</summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
