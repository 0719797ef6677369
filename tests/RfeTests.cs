/*
 * Exercises the managed RfExplorer wrapper against a native library whose behaviour is set through
 * environment variables that the constructor writes before each test. The tests connect, read the
 * device configuration, retune, take a sweep, handle an empty device list, and check the per-model
 * limit table and the mapping from native result codes to exceptions. Each test disposes its
 * device list through a using declaration.
 */
using Rfe;
using Rfe.SpectrumAnalyzer;
using Xunit;

public class RfeTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so these values are restored even after a test
    /// overrides one, as the empty-list test does.
    /// </summary>
    public RfeTests()
    {
        Stub.Set("RFE_STUB_DEVICES", "1");
        // The sweep test finds a -40 dBm peak at the point nearest 433.92 MHz.
        Stub.Set("RFE_STUB_SIGNALS", "433.92:-40");
    }

    [Fact]
    public void ConnectAllFindsTheRfExplorerAndReadsItsConfig()
    {
        using var rfExplorers = RfExplorer.ConnectAll();
        var config = Assert.Single(rfExplorers).Config;

        Assert.Equal(Model.RfeWSub1GPlus, rfExplorers[0].ActiveRadioModule.Model);
        Assert.Equal(112, config.SweepPoints);
        // A sweep of 112 points spans 111 steps, so Stop is Start plus 111 steps. The 111 Hz
        // tolerance allows the step to be rounded by up to 1 Hz per step.
        Assert.Equal(config.Start.Hz + 111 * config.Step.Hz, config.Stop.Hz, 111UL);
        Assert.Equal(960UL, config.MaxFreq.MHz);
    }

    [Fact]
    public void SetStartStopRetunesAndARefusedRangeThrows()
    {
        using var rfExplorers = RfExplorer.ConnectAll();
        var rfExplorer = rfExplorers[0];

        rfExplorer.SetStartStop(430_000_000, 440_000_000);
        Assert.Equal(430UL, rfExplorer.Config.Start.MHz);
        // Center is the midpoint: (430 + 440) / 2 = 435 MHz.
        Assert.Equal(435UL, rfExplorer.Config.Center.MHz);

        // A reversed range is refused.
        Assert.Throws<ArgumentException>(() => rfExplorer.SetStartStop(440_000_000, 430_000_000));
        // A stop of 1000 MHz is above the 960 MHz MaxFreq checked in the first test.
        Assert.Throws<ArgumentException>(() => rfExplorer.SetStartStop(900_000_000, 1_000_000_000));
        // A refused call leaves the earlier 430–440 MHz tuning in place.
        Assert.Equal(430UL, rfExplorer.Config.Start.MHz);
    }

    [Fact]
    public void ASweepShowsTheSignalAtItsPoint()
    {
        using var rfExplorers = RfExplorer.ConnectAll();
        var rfExplorer = rfExplorers[0];
        rfExplorer.SetStartStop(430_000_000, 440_000_000);

        var amplitudes = rfExplorer.WaitForNextSweep(TimeSpan.FromSeconds(2)).AmplitudesDbm;

        Assert.Equal(112, amplitudes.Length);
        // The step is 10 MHz / 111 ≈ 90.09 kHz, and 3.92 MHz / 90.09 kHz ≈ 43.5, so the signal
        // lands on point 44.
        Assert.Equal(44, Array.IndexOf(amplitudes, amplitudes.Max()));
        Assert.Equal(-40f, amplitudes[44]);
        // Away from the signal, point 0 carries only the noise floor.
        Assert.InRange(amplitudes[0], -110f, -100f);
    }

    [Fact]
    public void NoRfExplorerAttachedGivesAnEmptyList()
    {
        Stub.Set("RFE_STUB_DEVICES", "0");
        using var rfExplorers = RfExplorer.ConnectAll();
        Assert.Empty(rfExplorers);
        // The empty list throws IndexOutOfRangeException from its indexer, not
        // ArgumentOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => rfExplorers[0]);
    }

    [Theory]
    [InlineData(Model.Rfe433M, "433M", 430_000_000UL, 440_000_000UL, 112_000UL, 10_000_000UL, false, false)]
    [InlineData(Model.Rfe24G, "2.4G", 2_350_000_000UL, 2_550_000_000UL, 2_000_000UL, 85_000_000UL, false, true)]
    [InlineData(Model.RfeWSub1GPlus, "WSUB1G+", 50_000UL, 960_000_000UL, 100_000UL, 959_950_000UL, true, false)]
    [InlineData(Model.Rfe6GPlus, "6G+", 240_000_000UL, 6_100_000_000UL, 2_000_000UL, 960_000_000UL, true, true)]
    [InlineData(Model.RfeMW5G5G, "MW5G 5GHz", 15_000_000UL, 5_000_000_000UL, 112_000UL, 300_000_000UL, true, false)]
    [InlineData(Model.Unknown, "Unknown", 0UL, ulong.MaxValue, 0UL, ulong.MaxValue, false, false)]
    public void TheModelTable(Model model, string name, ulong minFreq, ulong maxFreq, ulong minSpan, ulong maxSpan, bool isPlus, bool hasWifi)
    {
        Assert.Equal(name, model.Name());
        // Comparing one tuple reports all four limits in a single failure message.
        Assert.Equal((minFreq, maxFreq, minSpan, maxSpan), (model.MinFreq().Hz, model.MaxFreq().Hz, model.MinSpan().Hz, model.MaxSpan().Hz));
        Assert.Equal(isPlus, model.IsPlusModel());
        Assert.Equal(hasWifi, model.HasWifiAnalyzer());
    }

    [Theory]
    [InlineData(RfeRust.Result.RESULT_INCOMPATIBLE_FIRMWARE_ERROR, typeof(IncompatibleFirmwareException))]
    [InlineData(RfeRust.Result.RESULT_INVALID_INPUT_ERROR, typeof(ArgumentException))]
    [InlineData(RfeRust.Result.RESULT_INVALID_OPERATION_ERROR, typeof(InvalidOperationException))]
    [InlineData(RfeRust.Result.RESULT_IO_ERROR, typeof(IOException))]
    [InlineData(RfeRust.Result.RESULT_NO_DATA, typeof(NoDataException))]
    [InlineData(RfeRust.Result.RESULT_NULL_PTR_ERROR, typeof(NullReferenceException))]
    [InlineData(RfeRust.Result.RESULT_TIMEOUT_ERROR, typeof(TimeoutException))]
    [InlineData(RfeRust.Result.RESULT_SUCCESS, null)]
    internal void ResultExtMapsEachErrorToItsException(RfeRust.Result result, Type? expected)
    {
        // Record.Exception returns null when nothing is thrown, so a success result compares null
        // with null.
        var thrown = Record.Exception(() => result.ThrowIfError());
        Assert.Equal(expected, thrown?.GetType());
    }
}
