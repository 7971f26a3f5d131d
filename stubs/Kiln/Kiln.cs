// Stand-in for the game's modding API (Kiln), which can't be had here: only the members the
// surface sample mod calls. Blocks is a plain in-memory registry; Log writes to standard output.
namespace Kiln;

public abstract class Mod
{
    public abstract void OnLoad();
}

public static class Log
{
    public static void Info(string message) => Console.WriteLine(message);
}

public enum BlockStatus { Added, Replaced }
public enum Hardness { Five = 5 }
public enum Breaks { Normal }

public abstract class Block
{
    public BlockStatus Status { get; internal set; }
}

public static class Blocks
{
    static readonly Dictionary<string, Block> defined = new();
    static int lastCellId;

    public static IReadOnlyDictionary<string, Block> Defined => defined;

    public static T Define<T>(string id, T block) where T : Block
    {
        block.Status = defined.ContainsKey(id) ? BlockStatus.Replaced : BlockStatus.Added;
        if (block is BuildingMaterialBlock material) material.CellId = ++lastCellId;
        defined[id] = block;
        return block;
    }
}

public sealed class SurfaceBlock : Block
{
    public SurfaceLayer Side, Top, Edge;
    public float Bevel;
    public string Decoration;
}

// Part names a layer the game ships; the texture paths are the mod's own.
public sealed record SurfaceLayer
{
    public string Part, Albedo, Normal, Roughness, Height;
    public float Tiling;
    public SurfaceEmissive Emissive;

    public static SurfaceLayer Of(string part) => new() { Part = part };
}

public sealed record SurfaceEmissive
{
    public string Map;
    public float Strength;
}

public sealed class BuildingMaterialBlock : Block
{
    public string Name, Description;
    public SurfaceBlock Surface;
    public StrengthBlock Strength;
    public RecipeBlock Recipe;
    public int CellId { get; internal set; }
}

public sealed class StrengthBlock
{
    public Hardness Hardness;
    public int Health;
    public Breaks Breaks;
}

public sealed class RecipeBlock
{
    public int Makes;
    public Dictionary<string, int> Needs { get; } = new();
}

public sealed class MaterialTweakBlock : Block
{
    public string Material;
    public SurfaceBlock Surface;
}
