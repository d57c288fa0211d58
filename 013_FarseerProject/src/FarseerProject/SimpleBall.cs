/*
 * Builds a circle body sized from half the texture width, then hands position, mass and elasticity
 * to the shared base setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace FarseerProject
{
    class SimpleBall : BaseObject
    {
        public SimpleBall(World world, Texture2D texture, Texture2D alter_texture, float mass, float elastic, 
            Vector2 position, bool set_alternate, int id) 
            : base(texture, alter_texture, id, set_alternate)
        {
            hebName = "כדור";

            //Create a circle
            float radius = ConvertUnits.ToSimUnits(texture.Width/2f);
            // Density is fixed at 1 here; the caller's mass is passed separately to InitBody
            // below.
            Body = BodyFactory.CreateCircle(world, radius, 1f, position);

            InitBody(position, mass, elastic);
        }
    }
}
