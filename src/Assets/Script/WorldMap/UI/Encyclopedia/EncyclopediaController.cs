/*
 * Encyclopedia popup; all of its behavior comes from BasePopup.
 */
namespace WorldMap
{
    public class EncyclopediaController : BasePopup
    {
        
    }
}
