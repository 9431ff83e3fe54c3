/*
 * Keeps an editable copy of one custom string attribute's name and value. The constructor
 * snapshots both, the setters change only the copy, Apply writes the copy back to the wrapped
 * attribute, and Cancel drops edits by reloading from it.
 */
using System.Windows.Forms;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /*
     * StringAttributeData
     * 
     * This class implements the interface IStringAttributeData.  It's a helper class to enable generic handling
     * of custom string attributes.
     */
    public class StringAttributeData : IStringAttributeData
    {
        /// <summary>
        /// The one backing attribute that Apply and Cancel read or write, so edits reach it only
        /// when Apply is called.
        /// </summary>
        private readonly CustomStringAttribute attribute;

        public StringAttributeData(CustomStringAttribute attribute)
        {
            this.attribute = attribute;

            this.CustomStringAttributeName = attribute.AttributeName;
            this.CustomStringAttributeValue = attribute.AttributeValue;
        }

        #region Public Properties

        public string CustomStringAttributeName { get; set; }
        /// <summary>
        /// Returns this wrapper, not the wrapped attribute.
        /// </summary>
        public object CustomStringAttributeObject { get { return this; } }
        public string CustomStringAttributeValue { get; set; }

        #endregion

        #region Public Methods

        public void Apply()
        {
            attribute.AttributeName = this.CustomStringAttributeName;
            attribute.AttributeValue = this.CustomStringAttributeValue;
        }

        public void Cancel()
        {
            this.CustomStringAttributeName = attribute.AttributeName;
            this.CustomStringAttributeValue = attribute.AttributeValue;
        }

        #endregion
    }
}
