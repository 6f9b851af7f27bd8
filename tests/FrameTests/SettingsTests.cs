/*
 * xUnit tests that build one plugin from the example frame attributes and check how LabelSettings
 * and ComponentSettings resolve their values from constructor arguments. Each test builds one
 * instance with unset or out-of-range arguments and one with explicit values, then compares the
 * resolved fields with expected strings and enum members.
 */
using CS_Generate_window_frame_Net_m054;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Static, so it is created once and shared by every test; the plugin and each
    /// ComponentSettings read from it.
    /// </summary>
    private static readonly StructuresData data = Frame.Data(Frame.ExampleAttributes());
    private static readonly PluginBase plugin = new CSGeneratewindowframeNetm054Plugin(data);
    /// <summary>
    /// int.MinValue marks an integer argument as not given, so the constructors are expected to
    /// supply their own values.
    /// </summary>
    private const int Unset = int.MinValue;

    [Fact]
    public void Member_label_defaults_come_from_the_string_table()
    {
        var label = new LabelSettings(Unset, "", "", "", "", "", Unset, 2, false, plugin);
        // Unset and -5 in the same slot both end with StartNumber 1, and only this instance sees
        // FRONT rotation instead of BACK.
        var alternative = new LabelSettings(100, "", "", "", "", "", -5, 7, true, plugin);

        Assert.Equal(new[] { "20658", "", "20614", "20633", "20626", "20588" },
            new[] { label.Number, label.Comment, label.Material, label.Name, label.Prefix, label.Profile });
        Assert.Equal(1, label.StartNumber);
        Assert.Equal(Position.RotationEnum.BACK, label.Rotation);
        Assert.Equal(new[] { "6762", "20616", "20616", "20581" },
            new[] { alternative.Number, alternative.Material, alternative.Name, alternative.Profile });
        Assert.Equal(1, alternative.StartNumber);
        Assert.Equal(Position.RotationEnum.FRONT, alternative.Rotation);
    }

    [Fact]
    public void Plate_label_takes_its_thickness_as_profile_and_keeps_an_empty_name()
    {
        // The plate overload takes a double in place of the profile string: 12.5 becomes "12.5",
        // while 0.0 leaves a string-table value, and StartNumber 7 passes through.
        var unset = new LabelSettings(Unset, "", "", "", "", 0.0, 7, plugin);
        var thick = new LabelSettings(5, "", "", "", "", 12.5, 7, plugin);

        Assert.Equal(new[] { "6754", "20623", "" }, new[] { unset.Number, unset.Profile, unset.Name });
        Assert.Equal(new[] { "5", "12.5" }, new[] { thick.Number, thick.Profile });
        Assert.Equal(7, thick.StartNumber);
    }

    [Fact]
    public void Panel_settings_follow_their_chain_of_codes()
    {
        // Position 2 reads the alternative reference (3), reference 3 reads the third alignment (2),
        // alignment 2 reads the alternative offset (4).
        var chained = new ComponentSettings(1, 2, 1, 3, 1, 1, 2, 1, 4, 3, data, plugin);
        // Out-of-range codes fall back to 0 at each step.
        var fallback = new ComponentSettings(5, 7, 9, 1, 9, 1, 1, 9, 1, 10, data, plugin);

        Assert.Equal(ComponentSettings.PositionMode.line3, chained.PositionKind);
        Assert.Equal(ComponentSettings.ReferenceMode.line3, chained.ReferenceKind);
        Assert.Equal(ComponentSettings.AlignmentMode.optype2, chained.AlignmentKind);
        Assert.Equal(ComponentSettings.OffsetMode.optype4, chained.OffsetKind);
        // Label index 3 is expected to select the label whose name is SASH.
        Assert.Equal(3, chained.LabelIndex);
        Assert.Equal("20605", chained.Direction);
        Assert.Equal("SASH", chained.Label.Name);

        Assert.Equal(ComponentSettings.PositionMode.line1, fallback.PositionKind);
        // Reference ends at unknown rather than a numbered member, unlike alignment and offset.
        Assert.Equal(ComponentSettings.ReferenceMode.unknown, fallback.ReferenceKind);
        Assert.Equal(ComponentSettings.AlignmentMode.optype0, fallback.AlignmentKind);
        Assert.Equal(ComponentSettings.OffsetMode.optype0, fallback.OffsetKind);
        Assert.Equal(0, fallback.LabelIndex);
        Assert.Equal("20576", fallback.Direction);
    }
}
