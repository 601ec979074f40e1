/*
 * Pairs a display string with a controller button and an optional extra text offset that defaults
 * to 0; ControllerDescription collects these entries.
 */
using GalvoVio;

namespace TRC_Helper.ControllerMap
{
    public class ControllerDescriptEntry
    {
        public string Display;
        public ControllerButton controllerbutton;
        public float ExtraOffsetForText;
        public ControllerDescriptEntry(string _Display, ControllerButton _controllerbutton,float _ExtraOffsetForText = 0)
        {
            ExtraOffsetForText = _ExtraOffsetForText;
            Display = _Display;
            controllerbutton = _controllerbutton;
        }
    }
}
