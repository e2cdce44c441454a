/*
 * Limited-offer popup; all of its behavior comes from BasePopup.
 */
namespace WorldMap
{
    public class LimitedOfferController : BasePopup
    {

    }
}
