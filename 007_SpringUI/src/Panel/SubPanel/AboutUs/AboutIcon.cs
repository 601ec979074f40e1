/*
 * Declares a class with no fields and an empty parameterless constructor.
 */
namespace Spring.UI.Panel.SubPanel.AboutUs
{
    class AboutIcon
    {
        public AboutIcon()
        {
        }
    }
}
