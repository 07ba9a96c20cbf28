// Stand-in for GTA V and its script host, ScriptHookVDotNet 2: only what ScriptTutorial calls.
// The world keeps the props that stand; what the game would show goes to standard output.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        /// <summary>
        /// Interval is only stored in this stub, and ticks run only when DoTick is called, whereas
        /// the real host waits that many milliseconds between ticks.
        /// </summary>
        public int Interval { get; set; }

        // The host's calls: one tick, and one key pressed and released.
        public void DoTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void PressKey(Keys key)
        {
            var args = new KeyEventArgs(key);
            KeyDown?.Invoke(this, args);
            KeyUp?.Invoke(this, args);
        }
    }

    public static class UI
    {
        public static void ShowSubtitle(string message)
        {
            Console.WriteLine("Subtitle: " + message);
        }
    }

    public static class Game
    {
        public static Player Player { get; } = new Player();
    }

    public class Player
    {
        public Ped Character { get; } = new Ped();
    }

    public static class World
    {
        public static List<Prop> Props { get; } = new List<Prop>();

        /// <summary>
        /// This stub ignores dynamic and placeOnGround, so the prop keeps exactly the given
        /// position, while the game moves it onto the ground when placeOnGround is true.
        /// </summary>
        public static Prop CreateProp(string model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            var prop = new Prop { Model = model, Position = position, Rotation = rotation };
            Props.Add(prop);
            Console.WriteLine("Placed " + prop + " rotated " + rotation);
            return prop;
        }
    }

    public class Entity
    {
        public string Model { get; internal set; }
        public Vector3 Position { get; internal set; }
        public Vector3 Rotation { get; internal set; }
        public bool FreezePosition { get; set; }
        public Blip CurrentBlip { get; private set; }

        public Blip AddBlip()
        {
            return CurrentBlip = new Blip();
        }

        public void Delete()
        {
            World.Props.Remove(this as Prop);
            Console.WriteLine("Deleted " + this);
        }

        public override string ToString()
        {
            return Model + " at " + Position;
        }
    }

    public class Prop : Entity
    {
    }

    public class Ped : Entity
    {
    }

    public class Blip
    {
        public BlipSprite Sprite { get; set; }
        public BlipColor Color { get; set; }
    }

    public enum BlipSprite { Garage }

    public enum BlipColor { Red }
}

namespace GTA.Math
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({X}, {Y}, {Z})");
        }
    }
}

namespace GTA.Native
{
    public enum Hash { SET_ENTITY_LOD_DIST }

    public static class Function
    {
        public static void Call(Hash hash, params object[] arguments)
        {
            Console.WriteLine("Native " + hash + "(" + string.Join(", ", arguments) + ")");
        }
    }
}
