/*
 * Places one frozen garage prop and six wall-light props at fixed world coordinates, and marks the
 * garage with a red garage blip on the map. A key release of Y deletes all seven props. The
 * constructor sets the spawn cap and hooks up the handlers. OnTick spawns while the garage list is
 * shorter than the cap. OnKeyUp empties both lists and lowers the cap, so the tick check then
 * stops spawning.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Collections.Generic;

public partial class ScriptTutorial : Script
{
    /// <summary>
    /// Cap checked against object_list.Count on every tick, so lowering it from 1 to 0 stops any
    /// further spawning.
    /// </summary>
    private int max_garages;
    /// <summary>
    /// Holds the garage prop, and its count is what the tick's spawn check reads.
    /// </summary>
    private List<Entity> object_list;
    /// <summary>
    /// Holds the six light props in creation order, and removal always takes index 0.
    /// </summary>
    private List<Entity> objectlights_list;

    public ScriptTutorial()
    {
        //Check for up to 1 garage.
        max_garages = 1;

        //Initialize object list
        object_list = new List<Entity>();
        objectlights_list = new List<Entity>();

        Tick += OnTick;
        KeyDown += OnKeyDown;
        KeyUp += OnKeyUp;

        //5 milliseconds per tick
        Interval = 5;

        UI.ShowSubtitle("Garage V loaded");
    }

    /// <summary>
    /// Runs every tick, but spawns only once: with an empty list 0 &lt; 1 passes, and after the add
    /// 1 &lt; 1 fails.
    /// </summary>
    private void OnTick(object sender, EventArgs e)
    {
        var player = Game.Player.Character;

       
        Prop garage;
        Prop lightgarage1;
        Prop lightgarage2;
        Prop lightgarage3;
        Prop lightgarage4;
        Prop lightgarage5;
        Prop lightgarage6;

        const string GarageModel = "prop_garage_ep3";
        const string garagelightModel = "prop_wall_light_05c";
        const string garagelightModel2 = "prop_wall_light_05c";
        const string garagelightModel3 = "prop_wall_light_05c";
        const string garagelightModel4 = "prop_wall_light_05c";
        const string garagelightModel5 = "prop_wall_light_05c";
        const string garagelightModel6 = "prop_wall_light_05c";
        
        if (object_list.Count < max_garages)
        {

            // Every prop shares the same rotation vector, a 130-degree turn about the vertical
            // axis.
            garage = World.CreateProp(GarageModel, new Vector3(1009.34f, -749.19f, 56.19f) , new Vector3(0, 0, 130), false, false);
            // Freezing keeps the prop in place instead of letting physics or collisions move it.
            garage.FreezePosition = true;
            lightgarage1 = World.CreateProp(garagelightModel, new Vector3(1009.97f, -753.18f, 61.00f), new Vector3(0, 0, 130), false, false);
            lightgarage1.FreezePosition = true;
            lightgarage2 = World.CreateProp(garagelightModel2, new Vector3(1013.37f, -750.42f, 60.40f), new Vector3(0, 0, 130), false, false);
            lightgarage2.FreezePosition = true;
            lightgarage3 = World.CreateProp(garagelightModel3, new Vector3(1009.03f, -744.63f, 60.38f), new Vector3(0, 0, 130), false, false);
            lightgarage3.FreezePosition = true;
            lightgarage4 = World.CreateProp(garagelightModel4, new Vector3(1005.28f, -747.72f, 61.00f), new Vector3(0, 0, 130), false, false);
            lightgarage4.FreezePosition = true;
            lightgarage5 = World.CreateProp(garagelightModel5, new Vector3(1001.35f, -751.02f, 60.78f), new Vector3(0, 0, 130), false, false);
            lightgarage5.FreezePosition = true;
            lightgarage6 = World.CreateProp(garagelightModel6, new Vector3(1006.53f, -755.68f, 60.90f), new Vector3(0, 0, 130), false, false);
            lightgarage6.FreezePosition = true;
            // A level-of-detail distance of 5000 keeps the garage drawn from far away.
            Function.Call(Hash.SET_ENTITY_LOD_DIST, garage, 5000);
            // The blip has to exist before CurrentBlip can be given a sprite and color.
            garage.AddBlip();
            garage.CurrentBlip.Sprite = BlipSprite.Garage;
            garage.CurrentBlip.Color = BlipColor.Red;


            object_list.Add(garage);
            objectlights_list.Add(lightgarage1);
            objectlights_list.Add(lightgarage2);
            objectlights_list.Add(lightgarage3);
            objectlights_list.Add(lightgarage4);
            objectlights_list.Add(lightgarage5);
            objectlights_list.Add(lightgarage6);
        }
    }

    private void OnKeyDown(object sender, KeyEventArgs e)
    {
    }

    private void OnKeyUp(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            //delete the garage and its lights when pressing Y, and place no new one
            case Keys.Y when object_list.Count > 0:
                // Each Delete is paired with RemoveAt(0), so every removal pulls the next entity
                // to the front.
                object_list[0].Delete();
                object_list.RemoveAt(0);

                // These six delete-and-remove pairs match the six lights one spawn adds.
                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);

                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);

                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);

                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);

                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);

                objectlights_list[0].Delete();
                objectlights_list.RemoveAt(0);
                // Dropping the cap to 0 makes the tick check 0 < 0 fail, so the garage is not
                // placed again.
                max_garages--;
                UI.ShowSubtitle("Garage is removed");
                break;
        }
    }

}
