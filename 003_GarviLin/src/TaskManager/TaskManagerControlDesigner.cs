using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms.Design;
using TaskManager;

namespace TaskManager
{
    /// <summary>
    /// Hides the listed inherited properties from the Properties window by removing them before the
    /// base filtering runs.
    /// </summary>
    class TaskManagerControlDesigner : ControlDesigner
    {
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            properties.Remove("Text");
            properties.Remove("BackgroundImage");
            properties.Remove("ForeColor");
            properties.Remove("ImeMode");
            properties.Remove("Padding");
            properties.Remove("BackgroundImageLayout");
            properties.Remove("Font");
            properties.Remove("RightToLeft");
            base.PreFilterProperties(properties);
        }

        /// <summary>
        /// Sets the private browsable field of the property's BrowsableAttribute through
        /// reflection. propertyName must exist on obj, or properties[propertyName] is null.
        /// </summary>
        protected void SetPropertyVisibility(object obj, string propertyName, bool visible)
        {
            Type type = typeof(BrowsableAttribute);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
            AttributeCollection attributes = properties[propertyName].Attributes;
            FieldInfo fieldToChange = type.GetField("browsable", BindingFlags.NonPublic | BindingFlags.Instance);
            fieldToChange.SetValue(attributes[type], visible);
        }
    }
}
