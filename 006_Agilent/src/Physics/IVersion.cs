/*
 * Exposes a four-part version number as read-only integer components.
 */
namespace Agilent.Physics
{
    public interface IVersion
    {
        int Major{get;}
        int Minor{get;}
        int Build{get;}
        int Revision{get;}
    }
}
