using System;
using Microsoft.Xna.Framework;

namespace ShooterExpansion
{
    /// <summary>
    /// This is a shot of the ship's second weapon (X). It flies as Bullets does, but
    /// UpdateCollision tests it in a box 30 px left of and 40 px above Position.
    /// </summary>
    public class Bullets2 : Bullets
    {
        public Bullets2()
        {
            boxOffset = new Vector2(-30, -40);
        }
    }
}
