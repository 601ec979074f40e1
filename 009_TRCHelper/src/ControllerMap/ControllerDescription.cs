/*
 * Gathers the entries to show for one controller type. The type is fixed at construction, and
 * entries are appended in call order to a list that starts empty. No checks are made, so duplicate
 * or null entries are kept.
 */
using GalvoVio;
using System.Collections.Generic;

namespace TRC_Helper.ControllerMap
{
    public class ControllerDescription
    {
        public List<ControllerDescriptEntry> controllerDescriptors;
        public ControllerType controllertype;
        public ControllerDescription(ControllerType _controllertype)
        {
            controllertype = _controllertype;
            controllerDescriptors = new List<ControllerDescriptEntry>();
        }
        public void AddControllerDescriptEntry(ControllerDescriptEntry descriptionentry)
        {
            controllerDescriptors.Add(descriptionentry);
        }
    }
}
