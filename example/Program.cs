// Does the game's part: loads the mod, then prints what the registry holds.
using Kiln;
using SurfaceSample;

new SurfaceSampleMod().OnLoad();
foreach (var (id, block) in Blocks.Defined)
    Console.WriteLine($"{id}: {block.GetType().Name} {block.Status}");
