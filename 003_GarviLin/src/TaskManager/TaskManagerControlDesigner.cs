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
        /// <summary>
        /// Visibility set through SetPropertyVisibility, applied to this designer's properties only.
        /// </summary>
        private readonly Dictionary<string, bool> visibility = new Dictionary<string, bool>();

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
            foreach (KeyValuePair<string, bool> kv in visibility)
            {
                PropertyDescriptor pd = properties[kv.Key] as PropertyDescriptor;
                if (pd != null)
                    properties[kv.Key] = TypeDescriptor.CreateProperty(pd.ComponentType, pd, kv.Value ? BrowsableAttribute.Yes : BrowsableAttribute.No);
            }
            base.PreFilterProperties(properties);
        }

        /// <summary>
        /// Shows or hides the property in the Properties window for obj's designer; the shared
        /// BrowsableAttribute instances are left as they are.
        /// </summary>
        protected void SetPropertyVisibility(object obj, string propertyName, bool visible)
        {
            visibility[propertyName] = visible;
            TypeDescriptor.Refresh(obj);
        }
    }
}
