// Example of the Rfe library: lists the serial ports, connects to every RF Explorer, prints each
// one's model and config, retunes it to the start/stop in MHz given on the command line and
// prints the strongest point of its next sweep.
// Usage: dotnet run --project Rfe/example -- <startMHz> <stopMHz>
using System.Globalization;
using Rfe;
using Rfe.SpectrumAnalyzer;

var startMhz = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 430;
var stopMhz = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 440;

Console.WriteLine($"Serial ports: {string.Join(", ", SerialPort.GetPortNames())}");
Console.WriteLine($"Driver installed: {SerialPort.IsDriverInstalled()}");

using var rfExplorers = RfExplorer.ConnectAll();
if (rfExplorers.Count == 0)
{
    Console.WriteLine("No RF Explorer is connected.");
    return;
}

foreach (var rfExplorer in rfExplorers)
{
    var model = rfExplorer.ActiveRadioModule.Model;
    Console.WriteLine($"Model: {model.Name()} (plus model: {model.IsPlusModel()}, Wi-Fi analyzer: {model.HasWifiAnalyzer()}), " +
                      $"{model.MinFreq().MHzDouble}-{model.MaxFreq().MHzDouble} MHz, span {model.MinSpan().MHzDouble}-{model.MaxSpan().MHzDouble} MHz");
    var config = rfExplorer.Config;
    Console.WriteLine($"Config: start {config.Start.MHzDouble} MHz, stop {config.Stop.MHzDouble} MHz, step {config.Step.KHzDouble} kHz, {config.SweepPoints} points");

    try
    {
        rfExplorer.SetStartStop((ulong)(startMhz * 1e6), (ulong)(stopMhz * 1e6));
    }
    catch (ArgumentException)
    {
        Console.WriteLine($"The RF Explorer refuses the range {startMhz}-{stopMhz} MHz.");
        return;
    }

    config = rfExplorer.Config;
    var amplitudes = rfExplorer.WaitForNextSweep(TimeSpan.FromSeconds(5)).AmplitudesDbm;
    var peak = Array.IndexOf(amplitudes, amplitudes.Max());
    Console.WriteLine($"Peak: {(config.Start.Hz + (ulong)peak * config.Step.Hz) / 1e6:F3} MHz at {amplitudes[peak]:F1} dBm");
}
