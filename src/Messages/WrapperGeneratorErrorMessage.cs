namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Messages
{
    using torneTec.SystemDesk.Core;

    /// <summary>
    /// Provides a message that informs about a definition file which cannot be found
    /// </summary>
    public class DefinitionFilenameErrorMessage : RawMessage
    {
        /// <summary>
        /// Constructor for initializing the message
        /// </summary>
        /// <param name="filename">definition filename</param>
        /// <param name="link">link to the definition file</param>
        public DefinitionFilenameErrorMessage(string filename, string link) :
            base(Severity.Error)
        {
            // Every message in this file shares module "Forms" with numbers 101 and 1030.
            // MessageCode tells them apart, so each code must stay unique here.
            this.ModuleName = "Forms";
            this.MainModuleNumber = 101;
            this.SubModuleNumber = 1030;
            this.MessageCode = 1;
            this.DialogFormat = DialogFormat.StatusAndDialog;
            // The filename and link go in as one parameter, so the message can present the
            // filename as a link.
            this.AddParameter(filename, link);
        }
    }

    /// <summary>
    /// Provides a message that informs about no wrapper generator
    /// </summary>
    public class WrapperGeneratorErrorMessage : RawMessage
    {
        /// <summary>
        /// Constructor for initializing the message
        /// </summary>
        public WrapperGeneratorErrorMessage() :
            base(Severity.Error)
        {
            this.ModuleName = "Forms";
            this.MainModuleNumber = 101;
            this.SubModuleNumber = 1030;
            this.MessageCode = 2;
            this.DialogFormat = DialogFormat.StatusAndDialog;
        }
    }

    /// <summary>
    /// Provides a message that informs about a failed entity export
    /// </summary>
    public class ExportEntityErrorMessage : RawMessage
    {
        /// <summary>
        /// Constructor for initializing the message 
        /// </summary>
        public ExportEntityErrorMessage() :
            base(Severity.Error)
        {
            this.ModuleName = "Forms";
            this.MainModuleNumber = 101;
            this.SubModuleNumber = 1030;
            this.MessageCode = 3;
            this.DialogFormat = DialogFormat.StatusAndDialog;
        }
    }

    /// <summary>
    /// Provides a message that informs about a failed entity import
    /// </summary>
    public class ImportEntityErrorMessage : RawMessage
    {
        /// <summary>
        /// Constructor for initializing the message
        /// </summary>
        public ImportEntityErrorMessage() :
            base(Severity.Error)
        {
            this.ModuleName = "Forms";
            this.MainModuleNumber = 101;
            this.SubModuleNumber = 1030;
            this.MessageCode = 4;
            this.DialogFormat = DialogFormat.StatusAndDialog;
        }
    }

    /// <summary>
    /// Provides a message that informs about a definition which cannot be found in the definition file
    /// </summary>
    public class DefinitionNotFoundErrorMessage : RawMessage
    {
        /// <summary>
        /// Constructor for initializing the message
        /// </summary>
        public DefinitionNotFoundErrorMessage(string definitionReference, object entity, string definitionFilename, string link) :
            base(Severity.Error)
        {
            this.ModuleName = "Forms";
            this.MainModuleNumber = 101;
            this.SubModuleNumber = 1030;
            this.MessageCode = 5;
            this.DialogFormat = DialogFormat.StatusAndDialog;
            // Parameters are added in this order and likely fill the message placeholders by
            // position, so keep the order. A null entity throws a NullReferenceException at
            // ToString.
            this.AddParameter(definitionReference);
            this.AddParameter(entity.ToString());
            this.AddParameter(definitionFilename, link);
        }
    }

}
