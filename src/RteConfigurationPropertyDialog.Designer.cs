namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    partial class RteConfigurationPropertyDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabMeasurement = new System.Windows.Forms.TabPage();
            this.measurementGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.bindingSourceComponentType = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.measurementSWC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.measurementCalSupport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabExclusiveAreas = new System.Windows.Forms.TabPage();
            this.exclAreaGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.bindingSourceExclAreas = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.exclAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.exclAreaCanBeOmitted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.exclAreaProtection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.exclAreaInterruptBlocking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.exclAreaResource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabIrv = new System.Windows.Forms.TabPage();
            this.irvAccessGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.bindingSourceIrvAccess = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.irvAccessName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.irvAccessOmitted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.irvAccessProtection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ivrInterruptBlocking = new DevExpress.XtraGrid.Columns.GridColumn();
            this.irvAccessResource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabNvmMapping = new System.Windows.Forms.TabPage();
            this.nvmMappingsGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.bindingSourceNvmMapping = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.nvmSwc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nvmServiceNeed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nvmBlock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nvmRomBlock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nvmRamBlock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabEventMapping = new System.Windows.Forms.TabPage();
            this.eventMappingGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.bindingSourceEventMappings = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.eventMapRteEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventMapSwc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventMapRunnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventMapOsEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bindingGenerationMode = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource(this.components);
            this.errorDefReference = new torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonErrorProvider(this.components);
            this.tabSelectObjectCode = new System.Windows.Forms.TabPage();
            this.generationModeGridControl = new torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl();
            this.generatingModeSwc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.generatingModeSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.lastTimeModifiedLabel = new System.Windows.Forms.Label();
            this.lastTimeModifiedTextBox = new torneTec.SystemDesk.DialogFoundation.Controls.TextControl();
            this.iRtePropertyGrid = new torneTec.Common.EcuConfigBaseServices.Presentation.PropertyGrid();
            this.eventMapWaitPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageGeneral.SuspendLayout();
            this.tabControlInternal.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelContents.SuspendLayout();
            this.tabMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridControl.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceComponentType)).BeginInit();
            this.tabExclusiveAreas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exclAreaGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclAreaGridControl.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExclAreas)).BeginInit();
            this.tabIrv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.irvAccessGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.irvAccessGridControl.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIrvAccess)).BeginInit();
            this.tabNvmMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nvmMappingsGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvmMappingsGridControl.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNvmMapping)).BeginInit();
            this.tabEventMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventMappingGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMappingGridControl.View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEventMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingGenerationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorDefReference)).BeginInit();
            this.tabSelectObjectCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generationModeGridControl.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generationModeGridControl.View)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.optionsLabel);
            this.tabPageGeneral.Controls.Add(this.iRtePropertyGrid);
            this.tabPageGeneral.Controls.Add(this.lastTimeModifiedTextBox);
            this.tabPageGeneral.Controls.Add(this.lastTimeModifiedLabel);
            this.tabPageGeneral.Size = new System.Drawing.Size(717, 511);
            this.tabPageGeneral.Controls.SetChildIndex(this.lastTimeModifiedLabel, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.lastTimeModifiedTextBox, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.iRtePropertyGrid, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.optionsLabel, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.nameDescriptionControl, 0);
            // 
            // nameDescriptionControl
            // 
            this.nameDescriptionControl.Size = new System.Drawing.Size(711, 100);
            // 
            // tabControlInternal
            // 
            this.tabControlInternal.Controls.Add(this.tabMeasurement);
            this.tabControlInternal.Controls.Add(this.tabExclusiveAreas);
            this.tabControlInternal.Controls.Add(this.tabIrv);
            this.tabControlInternal.Controls.Add(this.tabNvmMapping);
            this.tabControlInternal.Controls.Add(this.tabEventMapping);
            this.tabControlInternal.Controls.Add(this.tabSelectObjectCode);
            this.tabControlInternal.Multiline = true;
            this.tabControlInternal.Controls.SetChildIndex(this.tabSelectObjectCode, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabEventMapping, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabNvmMapping, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabIrv, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabExclusiveAreas, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabMeasurement, 0);
            this.tabControlInternal.Controls.SetChildIndex(this.tabPageGeneral, 0);
            this.tabControlInternal.SelectedIndex = 0;
            this.tabControlInternal.Size = new System.Drawing.Size(725, 537);
            // 
            // panelContents
            // 
            this.panelContents.Size = new System.Drawing.Size(725, 537);
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size(725, 559);
            // 
            // tabMeasurement
            // 
            this.tabMeasurement.Controls.Add(this.measurementGridControl);
            this.tabMeasurement.Location = new System.Drawing.Point(4, 22);
            this.tabMeasurement.Name = "tabMeasurement";
            this.tabMeasurement.Padding = new System.Windows.Forms.Padding(3);
            this.tabMeasurement.Size = new System.Drawing.Size(534, 333);
            this.tabMeasurement.TabIndex = 2;
            this.tabMeasurement.Text = "Calibration";
            this.tabMeasurement.UseVisualStyleBackColor = true;
            // 
            // measurementGridControl
            // 
            this.measurementGridControl.AutoSize = false;
            this.measurementGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.measurementGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementGridControl.EnableGridMenu = false;
            // 
            // measurementGridControl.Grid
            // 
            this.measurementGridControl.Grid.DataSource = this.bindingSourceComponentType;
            this.measurementGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measurementGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.measurementGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.measurementGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.measurementGridControl.Grid.Name = "GridBaseControl";
            this.measurementGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.measurementGridControl.Grid.Size = new System.Drawing.Size(528, 327);
            this.measurementGridControl.Grid.TabIndex = 2;
            this.measurementGridControl.Location = new System.Drawing.Point(3, 3);
            this.measurementGridControl.Name = "measurementGridControl";
            this.measurementGridControl.ShowButtonContent = false;
            this.measurementGridControl.ShowMenuItemDelete = true;
            this.measurementGridControl.ShowMenuItemNew = true;
            this.measurementGridControl.ShowMenuItemNew2 = false;
            this.measurementGridControl.ShowMenuItemProperties = true;
            this.measurementGridControl.ShowMenuItemTypeProperties = false;
            this.measurementGridControl.Size = new System.Drawing.Size(528, 327);
            this.measurementGridControl.TabIndex = 3;
            // 
            // measurementGridControl.View
            // 
            this.measurementGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.measurementSWC,
            this.measurementCalSupport});
            this.measurementGridControl.View.GridControl = this.measurementGridControl.Grid;
            this.measurementGridControl.View.Name = "GridMainView";
            this.measurementGridControl.View.OptionsBehavior.Editable = false;
            this.measurementGridControl.View.OptionsCustomization.AllowFilter = false;
            this.measurementGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.measurementGridControl.View.OptionsNavigation.UseTabKey = false;
            this.measurementGridControl.View.OptionsView.ShowGroupPanel = false;
            this.measurementGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // measurementSWC
            // 
            this.measurementSWC.Caption = "SwcObject";
            this.measurementSWC.FieldName = "SwcObject";
            this.measurementSWC.Name = "measurementSWC";
            this.measurementSWC.Visible = true;
            this.measurementSWC.VisibleIndex = 0;
            this.measurementSWC.Width = 493;
            // 
            // measurementCalSupport
            // 
            this.measurementCalSupport.Caption = "CalibrationSupported";
            this.measurementCalSupport.FieldName = "CalibrationSupported";
            this.measurementCalSupport.Name = "measurementCalSupport";
            this.measurementCalSupport.Visible = true;
            this.measurementCalSupport.VisibleIndex = 1;
            this.measurementCalSupport.Width = 122;
            // 
            // tabExclusiveAreas
            // 
            this.tabExclusiveAreas.Controls.Add(this.exclAreaGridControl);
            this.tabExclusiveAreas.Location = new System.Drawing.Point(4, 22);
            this.tabExclusiveAreas.Name = "tabExclusiveAreas";
            this.tabExclusiveAreas.Padding = new System.Windows.Forms.Padding(3);
            this.tabExclusiveAreas.Size = new System.Drawing.Size(534, 333);
            this.tabExclusiveAreas.TabIndex = 3;
            this.tabExclusiveAreas.Text = "Exclusiv Areas";
            this.tabExclusiveAreas.UseVisualStyleBackColor = true;
            // 
            // exclAreaGridControl
            // 
            this.exclAreaGridControl.AutoSize = false;
            this.exclAreaGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.exclAreaGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exclAreaGridControl.EnableGridMenu = false;
            // 
            // exclAreaGridControl.Grid
            // 
            this.exclAreaGridControl.Grid.DataSource = this.bindingSourceExclAreas;
            this.exclAreaGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exclAreaGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.exclAreaGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.exclAreaGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.exclAreaGridControl.Grid.Name = "GridBaseControl";
            this.exclAreaGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.exclAreaGridControl.Grid.Size = new System.Drawing.Size(528, 327);
            this.exclAreaGridControl.Grid.TabIndex = 0;
            this.exclAreaGridControl.Location = new System.Drawing.Point(3, 3);
            this.exclAreaGridControl.Name = "exclAreaGridControl";
            this.exclAreaGridControl.ShowButtonContent = false;
            this.exclAreaGridControl.ShowMenuItemDelete = true;
            this.exclAreaGridControl.ShowMenuItemNew = true;
            this.exclAreaGridControl.ShowMenuItemNew2 = false;
            this.exclAreaGridControl.ShowMenuItemProperties = true;
            this.exclAreaGridControl.ShowMenuItemTypeProperties = false;
            this.exclAreaGridControl.Size = new System.Drawing.Size(528, 327);
            this.exclAreaGridControl.TabIndex = 0;
            // 
            // exclAreaGridControl.View
            // 
            this.exclAreaGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.exclAreaName,
            this.exclAreaCanBeOmitted,
            this.exclAreaProtection,
            this.exclAreaInterruptBlocking,
            this.exclAreaResource});
            this.exclAreaGridControl.View.GridControl = this.exclAreaGridControl.Grid;
            this.exclAreaGridControl.View.Name = "GridMainView";
            this.exclAreaGridControl.View.OptionsBehavior.Editable = false;
            this.exclAreaGridControl.View.OptionsCustomization.AllowFilter = false;
            this.exclAreaGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.exclAreaGridControl.View.OptionsNavigation.UseTabKey = false;
            this.exclAreaGridControl.View.OptionsView.ShowGroupPanel = false;
            this.exclAreaGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // exclAreaName
            // 
            this.exclAreaName.Caption = "Name";
            this.exclAreaName.FieldName = "Name";
            this.exclAreaName.Name = "exclAreaName";
            this.exclAreaName.Visible = true;
            this.exclAreaName.VisibleIndex = 0;
            this.exclAreaName.Width = 158;
            // 
            // exclAreaCanBeOmitted
            // 
            this.exclAreaCanBeOmitted.FieldName = "CanBeOmitted";
            this.exclAreaCanBeOmitted.Name = "exclAreaCanBeOmitted";
            this.exclAreaCanBeOmitted.Visible = true;
            this.exclAreaCanBeOmitted.VisibleIndex = 3;
            this.exclAreaCanBeOmitted.Width = 85;
            // 
            // exclAreaProtection
            // 
            this.exclAreaProtection.AppearanceCell.Options.UseTextOptions = true;
            this.exclAreaProtection.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.exclAreaProtection.Caption = "Protection";
            this.exclAreaProtection.FieldName = "Protection";
            this.exclAreaProtection.Name = "exclAreaProtection";
            this.exclAreaProtection.Visible = true;
            this.exclAreaProtection.VisibleIndex = 1;
            this.exclAreaProtection.Width = 158;
            // 
            // exclAreaInterruptBlocking
            // 
            this.exclAreaInterruptBlocking.AppearanceCell.Options.UseTextOptions = true;
            this.exclAreaInterruptBlocking.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.exclAreaInterruptBlocking.Caption = "Interrupt Blocking";
            this.exclAreaInterruptBlocking.FieldName = "InterruptBlockingType";
            this.exclAreaInterruptBlocking.Name = "exclAreaInterruptBlocking";
            this.exclAreaInterruptBlocking.Width = 108;
            // 
            // exclAreaResource
            // 
            this.exclAreaResource.Caption = "ResourceName";
            this.exclAreaResource.FieldName = "ResourceName";
            this.exclAreaResource.Name = "exclAreaResource";
            this.exclAreaResource.Visible = true;
            this.exclAreaResource.VisibleIndex = 4;
            this.exclAreaResource.Width = 200;
            // 
            // tabIrv
            // 
            this.tabIrv.Controls.Add(this.irvAccessGridControl);
            this.tabIrv.Location = new System.Drawing.Point(4, 22);
            this.tabIrv.Name = "tabIrv";
            this.tabIrv.Padding = new System.Windows.Forms.Padding(3);
            this.tabIrv.Size = new System.Drawing.Size(534, 333);
            this.tabIrv.TabIndex = 4;
            this.tabIrv.Text = "InterRunnableVariable";
            this.tabIrv.UseVisualStyleBackColor = true;
            // 
            // irvAccessGridControl
            // 
            this.irvAccessGridControl.AutoSize = false;
            this.irvAccessGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.irvAccessGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irvAccessGridControl.EnableGridMenu = false;
            // 
            // irvAccessGridControl.Grid
            // 
            this.irvAccessGridControl.Grid.DataSource = this.bindingSourceIrvAccess;
            this.irvAccessGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irvAccessGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.irvAccessGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.irvAccessGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.irvAccessGridControl.Grid.Name = "GridBaseControl";
            this.irvAccessGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.irvAccessGridControl.Grid.Size = new System.Drawing.Size(528, 327);
            this.irvAccessGridControl.Grid.TabIndex = 0;
            this.irvAccessGridControl.Location = new System.Drawing.Point(3, 3);
            this.irvAccessGridControl.Name = "irvAccessGridControl";
            this.irvAccessGridControl.ShowButtonContent = false;
            this.irvAccessGridControl.ShowMenuItemDelete = true;
            this.irvAccessGridControl.ShowMenuItemNew = true;
            this.irvAccessGridControl.ShowMenuItemNew2 = false;
            this.irvAccessGridControl.ShowMenuItemProperties = true;
            this.irvAccessGridControl.ShowMenuItemTypeProperties = false;
            this.irvAccessGridControl.Size = new System.Drawing.Size(528, 327);
            this.irvAccessGridControl.TabIndex = 0;
            // 
            // irvAccessGridControl.View
            // 
            this.irvAccessGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.irvAccessName,
            this.irvAccessOmitted,
            this.irvAccessProtection,
            this.ivrInterruptBlocking,
            this.irvAccessResource});
            this.irvAccessGridControl.View.GridControl = this.irvAccessGridControl.Grid;
            this.irvAccessGridControl.View.Name = "GridMainView";
            this.irvAccessGridControl.View.OptionsBehavior.Editable = false;
            this.irvAccessGridControl.View.OptionsCustomization.AllowFilter = false;
            this.irvAccessGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.irvAccessGridControl.View.OptionsNavigation.UseTabKey = false;
            this.irvAccessGridControl.View.OptionsView.ShowGroupPanel = false;
            this.irvAccessGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // irvAccessName
            // 
            this.irvAccessName.FieldName = "Name";
            this.irvAccessName.Name = "irvAccessName";
            this.irvAccessName.Visible = true;
            this.irvAccessName.VisibleIndex = 0;
            this.irvAccessName.Width = 124;
            // 
            // irvAccessOmitted
            // 
            this.irvAccessOmitted.Caption = "CanBeOmitted";
            this.irvAccessOmitted.FieldName = "CanBeOmitted";
            this.irvAccessOmitted.Name = "irvAccessOmitted";
            this.irvAccessOmitted.Visible = true;
            this.irvAccessOmitted.VisibleIndex = 3;
            this.irvAccessOmitted.Width = 85;
            // 
            // irvAccessProtection
            // 
            this.irvAccessProtection.AppearanceCell.Options.UseTextOptions = true;
            this.irvAccessProtection.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.irvAccessProtection.Caption = "Protection";
            this.irvAccessProtection.FieldName = "Protection";
            this.irvAccessProtection.Name = "irvAccessProtection";
            this.irvAccessProtection.Visible = true;
            this.irvAccessProtection.VisibleIndex = 2;
            this.irvAccessProtection.Width = 124;
            // 
            // ivrInterruptBlocking
            // 
            this.ivrInterruptBlocking.AppearanceCell.Options.UseTextOptions = true;
            this.ivrInterruptBlocking.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ivrInterruptBlocking.Caption = "Interrupt Blocking";
            this.ivrInterruptBlocking.FieldName = "InterruptBlockingType";
            this.ivrInterruptBlocking.Name = "ivrInterruptBlocking";
            // 
            // irvAccessResource
            // 
            this.irvAccessResource.Caption = "ResourceName";
            this.irvAccessResource.FieldName = "ResourceName";
            this.irvAccessResource.Name = "irvAccessResource";
            this.irvAccessResource.Visible = true;
            this.irvAccessResource.VisibleIndex = 4;
            this.irvAccessResource.Width = 167;
            // 
            // tabNvmMapping
            // 
            this.tabNvmMapping.Controls.Add(this.nvmMappingsGridControl);
            this.tabNvmMapping.Location = new System.Drawing.Point(4, 22);
            this.tabNvmMapping.Name = "tabNvmMapping";
            this.tabNvmMapping.Padding = new System.Windows.Forms.Padding(3);
            this.tabNvmMapping.Size = new System.Drawing.Size(534, 333);
            this.tabNvmMapping.TabIndex = 5;
            this.tabNvmMapping.Text = "NVM Mapping";
            this.tabNvmMapping.UseVisualStyleBackColor = true;
            // 
            // nvmMappingsGridControl
            // 
            this.nvmMappingsGridControl.AutoSize = false;
            this.nvmMappingsGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.nvmMappingsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nvmMappingsGridControl.EnableGridMenu = false;
            // 
            // nvmMappingsGridControl.Grid
            // 
            this.nvmMappingsGridControl.Grid.DataSource = this.bindingSourceNvmMapping;
            this.nvmMappingsGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nvmMappingsGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.nvmMappingsGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nvmMappingsGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.nvmMappingsGridControl.Grid.Name = "GridBaseControl";
            this.nvmMappingsGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.nvmMappingsGridControl.Grid.Size = new System.Drawing.Size(528, 327);
            this.nvmMappingsGridControl.Grid.TabIndex = 0;
            this.nvmMappingsGridControl.Location = new System.Drawing.Point(3, 3);
            this.nvmMappingsGridControl.Name = "nvmMappingsGridControl";
            this.nvmMappingsGridControl.ShowButtonContent = false;
            this.nvmMappingsGridControl.ShowMenuItemDelete = true;
            this.nvmMappingsGridControl.ShowMenuItemNew = true;
            this.nvmMappingsGridControl.ShowMenuItemNew2 = false;
            this.nvmMappingsGridControl.ShowMenuItemProperties = true;
            this.nvmMappingsGridControl.ShowMenuItemTypeProperties = false;
            this.nvmMappingsGridControl.Size = new System.Drawing.Size(528, 327);
            this.nvmMappingsGridControl.TabIndex = 0;
            // 
            // nvmMappingsGridControl.View
            // 
            this.nvmMappingsGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nvmSwc,
            this.nvmServiceNeed,
            this.nvmBlock,
            this.nvmRomBlock,
            this.nvmRamBlock});
            this.nvmMappingsGridControl.View.GridControl = this.nvmMappingsGridControl.Grid;
            this.nvmMappingsGridControl.View.Name = "GridMainView";
            this.nvmMappingsGridControl.View.OptionsBehavior.Editable = false;
            this.nvmMappingsGridControl.View.OptionsCustomization.AllowFilter = false;
            this.nvmMappingsGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.nvmMappingsGridControl.View.OptionsNavigation.UseTabKey = false;
            this.nvmMappingsGridControl.View.OptionsView.ShowGroupPanel = false;
            this.nvmMappingsGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // nvmSwc
            // 
            this.nvmSwc.FieldName = "SwcName";
            this.nvmSwc.Name = "nvmSwc";
            this.nvmSwc.Visible = true;
            this.nvmSwc.VisibleIndex = 0;
            // 
            // nvmServiceNeed
            // 
            this.nvmServiceNeed.FieldName = "ServiceNeed";
            this.nvmServiceNeed.Name = "nvmServiceNeed";
            this.nvmServiceNeed.Visible = true;
            this.nvmServiceNeed.VisibleIndex = 1;
            // 
            // nvmBlock
            // 
            this.nvmBlock.FieldName = "NvMBlock";
            this.nvmBlock.Name = "nvmBlock";
            this.nvmBlock.Visible = true;
            this.nvmBlock.VisibleIndex = 2;
            // 
            // nvmRomBlock
            // 
            this.nvmRomBlock.FieldName = "ROMBlock";
            this.nvmRomBlock.Name = "nvmRomBlock";
            this.nvmRomBlock.Visible = true;
            this.nvmRomBlock.VisibleIndex = 3;
            // 
            // nvmRamBlock
            // 
            this.nvmRamBlock.FieldName = "RAMBlock";
            this.nvmRamBlock.Name = "nvmRamBlock";
            this.nvmRamBlock.Visible = true;
            this.nvmRamBlock.VisibleIndex = 4;
            // 
            // tabEventMapping
            // 
            this.tabEventMapping.Controls.Add(this.eventMappingGridControl);
            this.tabEventMapping.Location = new System.Drawing.Point(4, 22);
            this.tabEventMapping.Name = "tabEventMapping";
            this.tabEventMapping.Padding = new System.Windows.Forms.Padding(3);
            this.tabEventMapping.Size = new System.Drawing.Size(717, 511);
            this.tabEventMapping.TabIndex = 6;
            this.tabEventMapping.Text = "Event Mappings";
            this.tabEventMapping.UseVisualStyleBackColor = true;
            // 
            // eventMappingGridControl
            // 
            this.eventMappingGridControl.AutoSize = false;
            this.eventMappingGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.eventMappingGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventMappingGridControl.EnableGridMenu = false;
            // 
            // eventMappingGridControl.Grid
            // 
            this.eventMappingGridControl.Grid.DataSource = this.bindingSourceEventMappings;
            this.eventMappingGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventMappingGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.eventMappingGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.eventMappingGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.eventMappingGridControl.Grid.Name = "GridBaseControl";
            this.eventMappingGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.eventMappingGridControl.Grid.Size = new System.Drawing.Size(711, 505);
            this.eventMappingGridControl.Grid.TabIndex = 0;
            this.eventMappingGridControl.Location = new System.Drawing.Point(3, 3);
            this.eventMappingGridControl.Name = "eventMappingGridControl";
            this.eventMappingGridControl.ShowButtonContent = false;
            this.eventMappingGridControl.ShowMenuItemDelete = true;
            this.eventMappingGridControl.ShowMenuItemNew = true;
            this.eventMappingGridControl.ShowMenuItemNew2 = false;
            this.eventMappingGridControl.ShowMenuItemProperties = true;
            this.eventMappingGridControl.ShowMenuItemTypeProperties = false;
            this.eventMappingGridControl.Size = new System.Drawing.Size(711, 505);
            this.eventMappingGridControl.TabIndex = 0;
            // 
            // eventMappingGridControl.View
            // 
            this.eventMappingGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.eventMapRteEvent,
            this.eventMapSwc,
            this.eventMapWaitPoint,
            this.eventMapRunnable,
            this.eventMapOsEvent});
            this.eventMappingGridControl.View.GridControl = this.eventMappingGridControl.Grid;
            this.eventMappingGridControl.View.Name = "GridMainView";
            this.eventMappingGridControl.View.OptionsBehavior.Editable = false;
            this.eventMappingGridControl.View.OptionsCustomization.AllowFilter = false;
            this.eventMappingGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.eventMappingGridControl.View.OptionsNavigation.UseTabKey = false;
            this.eventMappingGridControl.View.OptionsView.ShowGroupPanel = false;
            this.eventMappingGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // eventMapRteEvent
            // 
            this.eventMapRteEvent.Caption = "RteEventName";
            this.eventMapRteEvent.FieldName = "RteEventName";
            this.eventMapRteEvent.Name = "eventMapRteEvent";
            this.eventMapRteEvent.Visible = true;
            this.eventMapRteEvent.VisibleIndex = 0;
            // 
            // eventMapSwc
            // 
            this.eventMapSwc.Caption = "SwcName";
            this.eventMapSwc.FieldName = "SwcName";
            this.eventMapSwc.Name = "eventMapSwc";
            this.eventMapSwc.Visible = true;
            this.eventMapSwc.VisibleIndex = 1;
            // 
            // eventMapRunnable
            // 
            this.eventMapRunnable.Caption = "RunnableName";
            this.eventMapRunnable.FieldName = "RunnableName";
            this.eventMapRunnable.Name = "eventMapRunnable";
            this.eventMapRunnable.Visible = true;
            this.eventMapRunnable.VisibleIndex = 2;
            // 
            // eventMapOsEvent
            // 
            this.eventMapOsEvent.Caption = "OsEventName";
            this.eventMapOsEvent.FieldName = "OsEventName";
            this.eventMapOsEvent.Name = "eventMapOsEvent";
            this.eventMapOsEvent.Visible = true;
            this.eventMapOsEvent.VisibleIndex = 3;
            // 
            // errorDefReference
            // 
            this.errorDefReference.ContainerControl = this;
            // 
            // tabSelectObjectCode
            // 
            this.tabSelectObjectCode.Controls.Add(this.generationModeGridControl);
            this.tabSelectObjectCode.Location = new System.Drawing.Point(4, 40);
            this.tabSelectObjectCode.Name = "tabSelectObjectCode";
            this.tabSelectObjectCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelectObjectCode.Size = new System.Drawing.Size(534, 315);
            this.tabSelectObjectCode.TabIndex = 8;
            this.tabSelectObjectCode.Text = "tabPage7_disable";
            this.tabSelectObjectCode.UseVisualStyleBackColor = true;
            // 
            // generationModeGridControl
            // 
            this.generationModeGridControl.AutoSize = false;
            this.generationModeGridControl.ButtonContent = torneTec.SystemDesk.DialogFoundation.ComplexControls.ButtonContentState.Standard;
            this.generationModeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generationModeGridControl.EnableGridMenu = false;
            // 
            // generationModeGridControl.Grid
            // 
            this.generationModeGridControl.Grid.DataSource = this.bindingGenerationMode;
            this.generationModeGridControl.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generationModeGridControl.Grid.Location = new System.Drawing.Point(0, 0);
            this.generationModeGridControl.Grid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.generationModeGridControl.Grid.LookAndFeel.UseWindowsXPTheme = true;
            this.generationModeGridControl.Grid.Name = "GridBaseControl";
            this.generationModeGridControl.Grid.ShowOnlyPredefinedDetails = true;
            this.generationModeGridControl.Grid.Size = new System.Drawing.Size(528, 309);
            this.generationModeGridControl.Grid.TabIndex = 0;
            this.generationModeGridControl.Location = new System.Drawing.Point(3, 3);
            this.generationModeGridControl.Name = "generationModeGridControl";
            this.generationModeGridControl.ShowButtonContent = false;
            this.generationModeGridControl.ShowMenuItemDelete = true;
            this.generationModeGridControl.ShowMenuItemNew = true;
            this.generationModeGridControl.ShowMenuItemNew2 = false;
            this.generationModeGridControl.ShowMenuItemProperties = true;
            this.generationModeGridControl.ShowMenuItemTypeProperties = false;
            this.generationModeGridControl.Size = new System.Drawing.Size(528, 309);
            this.generationModeGridControl.TabIndex = 0;
            // 
            // generationModeGridControl.View
            // 
            this.generationModeGridControl.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.generatingModeSwc,
            this.generatingModeSetting});
            this.generationModeGridControl.View.GridControl = this.generationModeGridControl.Grid;
            this.generationModeGridControl.View.Name = "GridMainView";
            this.generationModeGridControl.View.OptionsBehavior.Editable = false;
            this.generationModeGridControl.View.OptionsCustomization.AllowFilter = false;
            this.generationModeGridControl.View.OptionsMenu.EnableColumnMenu = false;
            this.generationModeGridControl.View.OptionsNavigation.UseTabKey = false;
            this.generationModeGridControl.View.OptionsView.ShowGroupPanel = false;
            this.generationModeGridControl.View.OptionsView.ShowIndicator = false;
            // 
            // generatingModeSwc
            // 
            this.generatingModeSwc.Caption = "gridColumn1";
            this.generatingModeSwc.FieldName = "SwcObject";
            this.generatingModeSwc.Name = "generatingModeSwc";
            this.generatingModeSwc.Visible = true;
            this.generatingModeSwc.VisibleIndex = 0;
            // 
            // generatingModeSetting
            // 
            this.generatingModeSetting.AppearanceCell.Options.UseTextOptions = true;
            this.generatingModeSetting.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generatingModeSetting.Caption = "gridColumn2";
            this.generatingModeSetting.FieldName = "GenerationMode";
            this.generatingModeSetting.Name = "generatingModeSetting";
            this.generatingModeSetting.Visible = true;
            this.generatingModeSetting.VisibleIndex = 1;
            // 
            // optionsLabel
            // 
            this.optionsLabel.Location = new System.Drawing.Point(8, 164);
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.Size = new System.Drawing.Size(80, 45);
            this.optionsLabel.TabIndex = 2;
            this.optionsLabel.Text = "RTE Generation Options:";
            // 
            // lastTimeModifiedLabel
            // 
            this.lastTimeModifiedLabel.Location = new System.Drawing.Point(8, 106);
            this.lastTimeModifiedLabel.Name = "lastTimeModifiedLabel";
            this.lastTimeModifiedLabel.Size = new System.Drawing.Size(85, 32);
            this.lastTimeModifiedLabel.TabIndex = 3;
            this.lastTimeModifiedLabel.Text = "Last Time Modified:";
            // 
            // lastTimeModifiedTextBox
            // 
            this.lastTimeModifiedTextBox.AccessibleName = "dsText";
            this.lastTimeModifiedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lastTimeModifiedTextBox.AutoSize = false;
            this.lastTimeModifiedTextBox.Location = new System.Drawing.Point(104, 118);
            this.lastTimeModifiedTextBox.MaximumSize = new System.Drawing.Size(10000, 20);
            this.lastTimeModifiedTextBox.MinimumSize = new System.Drawing.Size(120, 20);
            this.lastTimeModifiedTextBox.Name = "lastTimeModifiedTextBox";
            this.lastTimeModifiedTextBox.ReadOnly = true;
            this.lastTimeModifiedTextBox.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.lastTimeModifiedTextBox.Size = new System.Drawing.Size(607, 20);
            this.lastTimeModifiedTextBox.TabIndex = 4;
            this.lastTimeModifiedTextBox.ToolTip = global::torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.lastTimeModifiedTextBox.ToolTipTitle = global::torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            // 
            // iRtePropertyGrid
            // 
            this.iRtePropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iRtePropertyGrid.Location = new System.Drawing.Point(104, 155);
            this.iRtePropertyGrid.Name = "iRtePropertyGrid";
            this.iRtePropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.iRtePropertyGrid.Size = new System.Drawing.Size(607, 353);
            this.iRtePropertyGrid.TabIndex = 5;
            this.iRtePropertyGrid.ToolbarVisible = false;
            this.iRtePropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.iRtePropertyGrid_PropertyValueChanged);
            // 
            // eventMapWaitPoint
            // 
            this.eventMapWaitPoint.Caption = "WaitPointName";
            this.eventMapWaitPoint.FieldName = "WaitPointName";
            this.eventMapWaitPoint.Name = "eventMapWaitPoint";
            this.eventMapWaitPoint.Visible = true;
            this.eventMapWaitPoint.VisibleIndex = 2;
            // 
            // RteConfigurationPropertyDialog
            // 
            this.ClientSize = new System.Drawing.Size(725, 594);
            this.Name = "RteConfigurationPropertyDialog";
            this.tabPageGeneral.ResumeLayout(false);
            this.tabControlInternal.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelContents.ResumeLayout(false);
            this.tabMeasurement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.measurementGridControl.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceComponentType)).EndInit();
            this.tabExclusiveAreas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exclAreaGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exclAreaGridControl.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceExclAreas)).EndInit();
            this.tabIrv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.irvAccessGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.irvAccessGridControl.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIrvAccess)).EndInit();
            this.tabNvmMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nvmMappingsGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvmMappingsGridControl.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceNvmMapping)).EndInit();
            this.tabEventMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventMappingGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMappingGridControl.View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEventMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingGenerationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorDefReference)).EndInit();
            this.tabSelectObjectCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generationModeGridControl.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generationModeGridControl.View)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.TabPage tabMeasurement;
        private System.Windows.Forms.TabPage tabExclusiveAreas;
        private System.Windows.Forms.TabPage tabIrv;
        private System.Windows.Forms.TabPage tabNvmMapping;
        private System.Windows.Forms.TabPage tabEventMapping;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingSourceExclAreas;
        private DevExpress.XtraGrid.Columns.GridColumn exclAreaName;
        private DevExpress.XtraGrid.Columns.GridColumn exclAreaProtection;
        private DevExpress.XtraGrid.Columns.GridColumn exclAreaResource;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingSourceIrvAccess;
        private DevExpress.XtraGrid.Columns.GridColumn irvAccessName;
        private DevExpress.XtraGrid.Columns.GridColumn irvAccessOmitted;
        private DevExpress.XtraGrid.Columns.GridColumn irvAccessProtection;
        private DevExpress.XtraGrid.Columns.GridColumn irvAccessResource;
        private DevExpress.XtraGrid.Columns.GridColumn eventMapRteEvent;
        private DevExpress.XtraGrid.Columns.GridColumn eventMapSwc;
        private DevExpress.XtraGrid.Columns.GridColumn eventMapRunnable;
        private DevExpress.XtraGrid.Columns.GridColumn eventMapOsEvent;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingSourceEventMappings;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingSourceNvmMapping;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingGenerationMode;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonErrorProvider errorDefReference;
        private torneTec.SystemDesk.DialogFoundation.DialogUtilities.CommonBindingSource bindingSourceComponentType;
        private DevExpress.XtraGrid.Columns.GridColumn measurementSWC;
        private DevExpress.XtraGrid.Columns.GridColumn measurementCalSupport;
        private DevExpress.XtraGrid.Columns.GridColumn nvmSwc;
        private DevExpress.XtraGrid.Columns.GridColumn nvmServiceNeed;
        private DevExpress.XtraGrid.Columns.GridColumn nvmBlock;
        private DevExpress.XtraGrid.Columns.GridColumn nvmRomBlock;
        private DevExpress.XtraGrid.Columns.GridColumn nvmRamBlock;
        private DevExpress.XtraGrid.Columns.GridColumn exclAreaCanBeOmitted;
        private System.Windows.Forms.TabPage tabSelectObjectCode;
        private DevExpress.XtraGrid.Columns.GridColumn generatingModeSwc;
        private DevExpress.XtraGrid.Columns.GridColumn generatingModeSetting;
        private DevExpress.XtraGrid.Columns.GridColumn exclAreaInterruptBlocking;
        private DevExpress.XtraGrid.Columns.GridColumn ivrInterruptBlocking;
        private System.Windows.Forms.Label optionsLabel;
        private System.Windows.Forms.Label lastTimeModifiedLabel;
        private torneTec.SystemDesk.DialogFoundation.Controls.TextControl lastTimeModifiedTextBox;
        private torneTec.Common.EcuConfigBaseServices.Presentation.PropertyGrid iRtePropertyGrid;
        private DevExpress.XtraGrid.Columns.GridColumn eventMapWaitPoint;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl exclAreaGridControl;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl irvAccessGridControl;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl nvmMappingsGridControl;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl eventMappingGridControl;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl measurementGridControl;
        private torneTec.SystemDesk.DialogFoundation.ComplexControls.GridButtonControl generationModeGridControl;
    }
}
