/*
 * Gives a dialog an editable copy of one custom file attribute's name and value. The constructor
 * copies both from the attribute, and the dialog then edits the two properties. Apply writes them
 * back into the attribute, and Cancel reloads them from it, so the attribute changes only when
 * Apply runs.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /*
     * FileAttributeData
     * 
     * This class implements the interface IFileAttributeData.  It's a helper class to enable generic handling
     * of custom file attributes.
     */
    public class FileAttributeData : IFileAttributeData
    {
        private readonly CustomFileAttribute attribute;

        public FileAttributeData(CustomFileAttribute attribute)
        {
            this.attribute = attribute;
            this.CustomFileAttributeName = attribute.AttributeName;
            this.CustomFileAttributeValue = attribute.AttributeValue;
        }

        #region Public Properties

        public string CustomFileAttributeName { get; set; }
        public string CustomFileAttributeValue { get; set; }

        #endregion

        #region Public Methods

        public void Apply()
        {
            attribute.AttributeName = this.CustomFileAttributeName;
            attribute.AttributeValue = this.CustomFileAttributeValue;
        }

        /// <summary>
        /// Cancel discards only the edits made since the last Apply, because values already written
        /// by Apply stay in the attribute.
        /// </summary>
        public void Cancel()
        {
            this.CustomFileAttributeName = attribute.AttributeName;
            this.CustomFileAttributeValue = attribute.AttributeValue;
        }

        #endregion
    }
}
