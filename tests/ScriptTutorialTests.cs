/*
 * Tests drive ScriptTutorial through the stub host. Each test builds a fresh instance, calls
 * DoTick and PressKey as the game would, and then checks the static World.Props list and the
 * captured console text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using Xunit;

public class ScriptTutorialTests
{
    private readonly StringWriter output = new StringWriter();
    private readonly ScriptTutorial script;

    public ScriptTutorialTests()
    {
        // World.Props is static and outlives each test, so it is emptied first. Output is
        // redirected before the script is built so that the subtitle from its constructor is
        // captured too.
        World.Props.Clear();
        Console.SetOut(output);
        script = new ScriptTutorial();
    }

    [Fact]
    public void LoadShowsSubtitleAndSetsInterval()
    {
        Assert.Contains("Subtitle: Garage V loaded", output.ToString());
        Assert.Equal(5, script.Interval);
    }

    [Fact]
    public void TicksPlaceOneFrozenGarageWithSixLightsAndRedBlip()
    {
        script.DoTick();
        script.DoTick();

        // Two ticks but a single garage, so a later tick must not place it again.
        var garage = Assert.Single(World.Props, p => p.Model == "prop_garage_ep3");
        Assert.Equal(new Vector3(1009.34f, -749.19f, 56.19f), garage.Position);
        Assert.Equal(6, World.Props.Count(p => p.Model == "prop_wall_light_05c"));
        Assert.All(World.Props, p => Assert.True(p.FreezePosition && p.Rotation.Equals(new Vector3(0, 0, 130))));
        Assert.Equal(BlipSprite.Garage, garage.CurrentBlip.Sprite);
        Assert.Equal(BlipColor.Red, garage.CurrentBlip.Color);
        // The garage's ToString gives the model and position, so this must match the printed
        // native call exactly.
        Assert.Contains("Native SET_ENTITY_LOD_DIST(" + garage + ", 5000)", output.ToString());
    }

    [Fact]
    public void OnlyYRemovesGarageAndLightsForGood()
    {
        script.DoTick();
        script.PressKey(Keys.X);
        // X does not remove anything: the garage and its six lights, seven props, stay.
        Assert.Equal(7, World.Props.Count);

        script.PressKey(Keys.Y);
        script.DoTick();
        Assert.Empty(World.Props);
        Assert.Contains("Subtitle: Garage is removed", output.ToString());
        // A second Y with nothing left must not throw.
        script.PressKey(Keys.Y);
    }
}
