namespace TouchstonePro.ViewModels;

/// <summary>
/// The program's name and running version, shown by the About box and by Check for updates.
/// </summary>
public class AboutViewModel : ViewModelBase
{
    public string ProgramName => "TouchstonePro";

    public string Version => typeof(AboutViewModel).Assembly.GetName().Version?.ToString(3) ?? "";
}
