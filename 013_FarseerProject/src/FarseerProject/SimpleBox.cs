/*
 * Builds a rectangle body matching the texture's full pixel size in simulation units, then passes
 * position, mass and elasticity to the shared base setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace FarseerProject
{
    class SimpleBox : BaseObject
    {
        public SimpleBox(World world, Texture2D texture, Texture2D alter_texture, float mass, float elastic,
            Vector2 position, bool set_alternate, int id)
            : base(texture, alter_texture, id, set_alternate)
        {
            hebName = "תיבה";

            //Create the rectangle shape, sized from the texture in world units
            Body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(texture.Width),
                ConvertUnits.ToSimUnits(texture.Height), 1f, position);

            // Runs after Body exists; mass is passed here since creation used a fixed density of
            // 1.
            InitBody(position, mass, elastic);
        }
    }
}
