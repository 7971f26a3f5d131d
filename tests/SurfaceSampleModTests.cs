/*
 * Loads the surface sample mod once into the static Kiln registry while capturing its standard
 * output, then checks the defined blocks and the logged line. Tests look blocks up by id and read
 * them as their expected type.
 */
using Kiln;
using Xunit;

namespace SurfaceSample.Tests;

public class SurfaceSampleModTests
{
    static readonly string logged;

    // The registry is static: the mod loads once, as the game loads it.
    static SurfaceSampleModTests()
    {
        var stdout = Console.Out;
        var output = new StringWriter();
        // Output is captured only during the load; the original writer is restored before anything
        // else runs.
        Console.SetOut(output);
        new SurfaceSampleMod().OnLoad();
        Console.SetOut(stdout);
        logged = output.ToString();
    }

    /// <summary>
    /// A missing id throws from the indexer; a block of another type fails Assert.IsType.
    /// </summary>
    static T Defined<T>(string id) => Assert.IsType<T>(Blocks.Defined[id]);

    [Fact]
    public void MossSurface()
    {
        var moss = Defined<SurfaceBlock>("moss");
        Assert.Equal("textures/moss-brick_h.png", moss.Side.Height);
        Assert.Equal(2, moss.Top.Tiling);
        Assert.Equal("StoneAncientMoonstone", moss.Edge.Part);
        Assert.Equal(0.2f, moss.Bevel);
    }

    [Fact]
    public void MossBrick()
    {
        var brick = Defined<BuildingMaterialBlock>("moss-brick");
        // The brick's surface is the same registered moss instance, not a copy.
        Assert.Same(Blocks.Defined["moss"], brick.Surface);
        Assert.Equal((Hardness.Five, 1200), (brick.Strength.Hardness, brick.Strength.Health));
        Assert.Equal(20, brick.Recipe.Makes);
        Assert.Equal(2, brick.Recipe.Needs["Material_T1_Plant_Fibre"]);
        // Cell 1 means this was the first material defined, since Define pre-increments a counter
        // starting at zero.
        Assert.Equal(1, brick.CellId);
    }

    [Fact]
    public void RuneStone()
    {
        var rune = Defined<BuildingMaterialBlock>("rune-stone");
        Assert.Equal("StoneRough", rune.Surface.Side.Part);
        Assert.Equal(3, rune.Surface.Side.Emissive.Strength);
        Assert.Equal("none", rune.Surface.Decoration);
        Assert.Equal(10, rune.Recipe.Makes);
    }

    [Fact]
    public void SnowyLogs()
    {
        var logs = Defined<MaterialTweakBlock>("snowy-logs");
        Assert.Equal("WoodRough", logs.Material);
        Assert.Equal("textures/snowy-logs.png", logs.Surface.Side.Albedo);
    }

    /// <summary>
    /// TrimEnd drops the newline that WriteLine appends.
    /// </summary>
    [Fact]
    public void LogLine() =>
        Assert.Equal("surface sample: moss-brick is Added on cell 1, snowy-logs is Added", logged.TrimEnd());
}
