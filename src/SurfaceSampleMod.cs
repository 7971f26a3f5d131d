using Kiln;

namespace SurfaceSample;

/// <summary>
/// The surface sample. Declares a moss-covered brick material chamfered at its edges;
/// a rune stone that glows; and a snowy texture added to an existing log material.
/// </summary>
public sealed class SurfaceSampleMod : Mod
{
    /// <summary>
    /// Registers everything in one pass. The moss surface is defined first because the moss-brick
    /// material points at it, and the final log line reads the results of both the moss-brick and
    /// the snowy-logs definitions.
    /// </summary>
    public override void OnLoad()
    {
        // A surface is layers around a cell: side, top and edge, each with its own
        // textures or a part the game already ships. Bevel chamfers the edges.
        var surface = Blocks.Define<SurfaceBlock>("moss", new SurfaceBlock
        {
            Side = new SurfaceLayer
            {
                Albedo    = "textures/moss-brick.png",
                Normal    = "textures/moss-brick_n.png",
                Roughness = "textures/moss-brick_r.png",
                Height    = "textures/moss-brick_h.png",
            },
            Top  = new SurfaceLayer { Albedo = "textures/moss-top.png", Tiling = 2 },
            Edge = SurfaceLayer.Of("StoneAncientMoonstone"),
            Bevel = 0.2f,
        });

        // A building material that carries this surface and its own stats.
        var mossBrick = Blocks.Define("moss-brick", new BuildingMaterialBlock
        {
            Name = "Moss Brick",
            Description = "Soft to the eye, hard on the pick.",
            Surface  = surface,
            Strength = new StrengthBlock { Hardness = Hardness.Five, Health = 1200, Breaks = Breaks.Normal },
            Recipe   = new RecipeBlock
            {
                Makes = 20,
                Needs = { ["Build_TerrainMaterial_T1_Stone"] = 10, ["Material_T1_Plant_Fibre"] = 2 },
            },
        });

        // Glow: an emissive map with its strength.
        // Decoration "none" declines the decoration.
        Blocks.Define("rune-stone", new BuildingMaterialBlock
        {
            Name = "Rune Stone",
            Surface = new SurfaceBlock
            {
                Side       = SurfaceLayer.Of("StoneRough") with
                {
                    Emissive = new SurfaceEmissive { Map = "textures/runes.png", Strength = 3 },
                },
                Decoration = "none",
            },
            Recipe = new RecipeBlock { Makes = 10, Needs = { ["Build_TerrainMaterial_T1_Stone"] = 10 } },
        });

        // And a tweak of a material that exists: add snow to the logs' sides, leave
        // the rest alone.
        var snowyLogs = Blocks.Define("snowy-logs", new MaterialTweakBlock
        {
            Material = "WoodRough",
            Surface  = new SurfaceBlock
            {
                Side = new SurfaceLayer { Albedo = "textures/snowy-logs.png" },
            },
        });

        // Reports each registration's Status rather than assuming success, so a definition that
        // came out differently than expected shows up in the log. Only moss-brick reports a
        // CellId, since it is the only one of the two logged here that is a building material.
        Log.Info($"surface sample: moss-brick is {mossBrick.Status} on cell {mossBrick.CellId}, snowy-logs is {snowyLogs.Status}");
    }
}
