/*
 * Builds a right-triangle ramp body spanning the texture's box in simulation units, then passes
 * position, mass and elasticity to the shared base setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;

namespace FarseerProject
{
    class SimpleRamp : BaseObject
    {
        public SimpleRamp(World world, Texture2D texture, Texture2D alter_texture, float mass, float elastic, 
            Vector2 position, bool set_alternate, int id) 
            : base(texture, alter_texture, id, set_alternate)
        {
            hebName = "משטח משופע";

            //Create the special triangle shape
            Vertices t_vertices = new Vertices(3);
            float width = ConvertUnits.ToSimUnits(texture.Width);
            float height = ConvertUnits.ToSimUnits(texture.Height);
            // Three corners of the texture box around the origin: the right angle sits at (-w/2,
            // h/2) and the slope runs from (w/2, h/2) to (-w/2, -h/2).
            t_vertices.Add(new Vector2(-0.5f * width, 0.5f * height));
            t_vertices.Add(new Vector2(0.5f * width, 0.5f * height));
            t_vertices.Add(new Vector2(-0.5f * width, -0.5f * height));
            // Ensures counter-clockwise winding, which the polygon factory expects.
            t_vertices.ForceCounterClockWise();

            Body = BodyFactory.CreatePolygon(world, t_vertices, 1f, position);

            InitBody(position, mass, elastic);
        }
    }
}
