/*
 * Package popup built on BasePopup; its Close method does nothing.
 */
namespace WorldMap
{
    public class PackageController : BasePopup
    {
        public void Close()
        {

        }
    }
}
