/*
 * Hosts a report-parameter panel inside a dock manager, with menus, toolbars and a status bar, and
 * passes user actions to the Transaction supplied at construction. The constructor builds the
 * controls, then hands the transaction its status panel and toolbar images and subscribes to its
 * ReportParmsView. OnFormLoaded loads parameters from the launch options before the base load
 * runs. SetDisplay fills the detail panel's combos from transaction lists. Toolbar clicks become
 * RunDirect, defaults or process-task calls. Dispose removes the event hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Ice.Common;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Report;
using Ice.UI.FormFunctions;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

namespace Erp.UI.Rpt.APBankFileImportReport
{
    /// <summary>
    /// TheTemplateReportForm form class definition
    /// </summary>
    public class TemplateReportForm : Ice.Lib.Framework.EpiBaseForm
    {

		#region Member Variables

        /// <summary>
        /// Its "sbpStatus" panel becomes the transaction's status panel in the constructor.
        /// </summary>
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
        private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        /// <summary>
        /// Stays empty unless the launch options carry a ValueIn and are not ProcessArgs.
        /// </summary>
        private string groupID = string.Empty;

        //Declare the EpiRetrievalSequencer
        private EpiRetrievalSequencer retrieverSet;
        /// <summary>
        /// Its detailPanel1 holds the style, schedule and archive combos bound in SetupCombos.
        /// </summary>
        private MainPanel mainPanel1;

        //Init Variables
        private Erp.UI.Rpt.APBankFileImportReport.Transaction trans;
        private DataTable dtSortBy;
        private DataTable dtTokenDate;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TemplateReportForm_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TemplateReportFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TemplateReportFormUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TemplateReportFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _TemplateReportFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _TemplateReportFormAutoHideControl;

		#endregion

		#region Security
		/// <summary>
		/// Constructor for security
		/// </summary>
		/// <param name="args"></param>
		public TemplateReportForm(Ice.Lib.Framework.Win2WebArgs args)
		{
			// Only builds the controls: no transaction is attached, so trans stays null on this
			// path.
			InitializeComponent();
		}
		#endregion

		#region Construction and Form Initialization
		/// <summary>
		/// Constructor for the TemplateReportForm class
		/// </summary>
		public TemplateReportForm(Ice.Lib.Framework.EpiTransaction iTrans) : base(iTrans)
		{
			//	Required for Windows Form Designer support
            InitializeComponent();

			//	Sets up the Transaction Object
			//		Assigns Toolbar images to this form
			//		Assigns Status Panel to this form
			//		Hook events to this form
            trans = (Transaction)iTrans;
			// Must follow InitializeComponent, which creates the panel keyed "sbpStatus" that this
			// lookup needs.
			trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];
			base.SetupToolbarImages(baseToolbarsManager);
            
            //Init objects
            retrieverSet = new EpiRetrievalSequencer(trans);
            dtSortBy = new DataTable();
            dtTokenDate = new DataTable();

            // Created here so SetupCombos always has a table to fill with archive choices.
            dtArchiveList = new DataTable();

            // Dispose removes this subscription.
            trans.ReportParmsView.EpiViewNotification += new EpiViewNotification(ReportParmsView_EpiViewNotification);

        }
        
        protected override void OnFormLoaded()
        {
            // This check is separate from the if/else below, so a ReportArgs launch can still
            // reach the ValueIn branch.
            if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts is Ice.UI.FormFunctions.ReportArgs))
            {
                Ice.UI.FormFunctions.ReportArgs RptArgs = (Ice.UI.FormFunctions.ReportArgs)this.LaunchFormOpts;
                trans.GetParamsFromAgent(RptArgs.agentID, RptArgs.angetSchedNum, RptArgs.agentTaskNum);
            }

            if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts is Ice.UI.FormFunctions.ProcessArgs))
            {
                Ice.UI.FormFunctions.ProcessArgs prcArgs = (Ice.UI.FormFunctions.ProcessArgs)this.LaunchFormOpts;
                trans.GetParamTaskDef(prcArgs.processCompany, prcArgs.processSystemCode, prcArgs.processID, prcArgs.taskNum);
            }
            else if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts.ValueIn != null))
            {
                // Any ValueIn object is turned into text with ToString and passed on as the group
                // ID.
                groupID = this.LaunchFormOpts.ValueIn.ToString();
                trans.setGroupID(groupID);
            }
            // Runs last, so the base load sees the parameters set above.
            base.OnFormLoaded();
        }
        
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Removes the Load handler attached in InitializeComponent.
                    this.Load -= new EventHandler(ReportForm_Load);
                    trans.ReportParmsView.EpiViewNotification -= new EpiViewNotification(ReportParmsView_EpiViewNotification);
                }
                catch
                {
                    // A failure while removing handlers shows a message naming the form, and
                    // disposal still continues.
                    EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
                }

                if(components != null)
                {
                    components.Dispose();
                }
                
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateReportForm));
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainMenuToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_FileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_EditMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_FavoritesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ToolsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ActionsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_HelpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar StandardToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool StdToolbar_NewRecord = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool StdToolbar_DeleteRecord = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool StdToolbar_Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool StdToolbar_PrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool StdToolbar_Generate = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Edit_Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Edit_Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Edit_Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar NavigationToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationToolbar_FileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_New = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_Delete = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_PrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_Generate = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_File_Exit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationToolbar_EditMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_Edit_Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_Edit_Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_Edit_Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NavigationToolbar_HelpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavigationToolbar_Help_About = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ToolsMenu_TableMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
            Infragistics.Win.UltraWinToolbars.StateButtonTool MainMenu_Tools_DesktopTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Tools_TransUIUtilTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Tools_RefreshTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Tools_OptionsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool MainMenu_Tools_ResetLayoutsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavBar_Tools_SaveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool NavBar_CustomizeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavBar_Tools_LogoTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavBar_Tools_TransUIUtilTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavBar_Tools_RefreshTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool NavBar_Tools_OptionsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool NewMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool NavigationTool = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ViewMenu_SkinMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_FavoritesMenu_DataViews = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool MainMenu_ActionsMenu_SavesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool SaveMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a662f961-2922-4afd-996c-7688cf68a06f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("811f1476-c9d0-4968-9de4-c7b829f3617b"), -1);
            this.mainPanel1 = new Erp.UI.Rpt.APBankFileImportReport.MainPanel();
            this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._TemplateReportForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._TemplateReportFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._TemplateReportFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._TemplateReportFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._TemplateReportFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._TemplateReportFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel1
            // 
            this.mainPanel1.AutoScroll = true;
            this.mainPanel1.EpiGuid = "1dff11bc-3024-4d17-acfc-b7af287e274b";
            this.mainPanel1.EpiSelectedSheet = null;
            this.mainPanel1.Location = new System.Drawing.Point(0, 18);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(542, 246);
            this.mainPanel1.TabIndex = 41;
            // 
            // baseStatusBar
            // 
            this.baseStatusBar.Location = new System.Drawing.Point(0, 310);
            this.baseStatusBar.Name = "baseStatusBar";
            ultraStatusPanel1.Key = "sbpStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel2.Key = "sbpCompany";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
            ultraStatusPanel3.Key = "sbpDate";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel4.Key = "sbpTime";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.baseStatusBar.Size = new System.Drawing.Size(542, 20);
            this.baseStatusBar.TabIndex = 0;
            // 
            // baseToolbarsManager
            // 
            this.baseToolbarsManager.DesignerFlags = 1;
            this.baseToolbarsManager.DockWithinContainer = this;
            this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
            this.baseToolbarsManager.ShowFullMenusDelay = 500;
            MainMenuToolbar.DockedColumn = 0;
            MainMenuToolbar.DockedRow = 0;
            MainMenuToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MainMenu_FileMenu,
            MainMenu_EditMenu,
            MainMenu_ViewMenu,
            MainMenu_FavoritesMenu,
            MainMenu_ToolsMenu,
            MainMenu_ActionsMenu,
            MainMenu_HelpMenu});
            MainMenuToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(MainMenuToolbar, "ultraToolbar1");
            StandardToolBar.DockedColumn = 0;
            StandardToolBar.DockedRow = 1;
            StandardToolBar.FloatingSize = new System.Drawing.Size(210, 22);
            StdToolbar_Print.InstanceProps.IsFirstInGroup = true;
            MainMenu_Edit_Cut.InstanceProps.IsFirstInGroup = true;
            StandardToolBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StdToolbar_NewRecord,
            StdToolbar_DeleteRecord,
            StdToolbar_Print,
            StdToolbar_PrintPreview,
            StdToolbar_Generate,
            MainMenu_Edit_Cut,
            MainMenu_Edit_Copy,
            MainMenu_Edit_Paste});
            StandardToolBar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(StandardToolBar, "ultraToolbar2");
            NavigationToolbar.DockedColumn = 1;
            NavigationToolbar.DockedRow = 1;
            NavigationToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(NavigationToolbar, "ultraToolbar3");
            this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainMenuToolbar,
            StandardToolBar,
            NavigationToolbar});
            NavigationToolbar_FileMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(NavigationToolbar_FileMenu.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
            NavigationToolbar_FileMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigationToolbar_File_New,
            NavigationToolbar_File_Delete,
            NavigationToolbar_File_Print,
            NavigationToolbar_File_PrintPreview,
            NavigationToolbar_File_Generate,
            NavigationToolbar_File_Exit});
            NavigationToolbar_FileMenu.ForceApplyResources = "SharedPropsInternal";


            NavigationToolbar_EditMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(NavigationToolbar_EditMenu.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
            NavigationToolbar_Edit_Cut.InstanceProps.IsFirstInGroup = true;
            NavigationToolbar_EditMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigationToolbar_Edit_Cut,
            NavigationToolbar_Edit_Copy,
            NavigationToolbar_Edit_Paste});
            NavigationToolbar_EditMenu.ForceApplyResources = "SharedPropsInternal";


            NavigationToolbar_HelpMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(NavigationToolbar_HelpMenu.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
            NavigationToolbar_HelpMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigationToolbar_Help_About});
            NavigationToolbar_HelpMenu.ForceApplyResources = "SharedPropsInternal";


            appearance1.Image = ((object)(0));
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = ((object)(0));
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool19.ForceApplyResources = "SharedPropsInternal";

            appearance3.Image = ((object)(2));
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = ((object)(2));
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";

            appearance5.Image = ((object)(3));
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = ((object)(3));
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool21.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
            buttonTool21.ForceApplyResources = "SharedPropsInternal";


            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";

            appearance7.Image = ((object)(4));
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = ((object)(4));
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool23.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            buttonTool23.ForceApplyResources = "SharedPropsInternal";

            appearance9.Image = ((object)(5));
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = ((object)(5));
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool24.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool24.ForceApplyResources = "SharedPropsInternal";

            appearance11.Image = ((object)(6));
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = ((object)(6));
            buttonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool25.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            buttonTool25.ForceApplyResources = "SharedPropsInternal";


            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";

            appearance13.Image = ((object)(8));
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = ((object)(8));
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            buttonTool27.ForceApplyResources = "SharedPropsInternal";

            appearance15.Image = ((object)(7));
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = ((object)(7));
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool28.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            buttonTool28.ForceApplyResources = "SharedPropsInternal";


            MainMenu_ToolsMenu_TableMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(MainMenu_ToolsMenu_TableMenu.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            MainMenu_Tools_DesktopTool.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
            MainMenu_ToolsMenu_TableMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MainMenu_Tools_DesktopTool,
            buttonTool34,
            MainMenu_Tools_TransUIUtilTool,
            MainMenu_Tools_RefreshTool,
            MainMenu_Tools_OptionsTool,
            MainMenu_Tools_ResetLayoutsTool});
            MainMenu_ToolsMenu_TableMenu.ForceApplyResources = "SharedPropsInternal";


            resources.ApplyResources(NavBar_Tools_SaveTool.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            NavBar_Tools_SaveTool.ForceApplyResources = "SharedPropsInternal";

            NavBar_CustomizeTool.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.Always;
            resources.ApplyResources(NavBar_CustomizeTool.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            NavBar_CustomizeTool.ForceApplyResources = "SharedPropsInternal";

            resources.ApplyResources(NavBar_Tools_LogoTool.SharedPropsInternal, "buttonTool35.SharedPropsInternal");
            NavBar_Tools_LogoTool.ForceApplyResources = "SharedPropsInternal";

            resources.ApplyResources(NavBar_Tools_TransUIUtilTool.SharedPropsInternal, "buttonTool36.SharedPropsInternal");
            NavBar_Tools_TransUIUtilTool.ForceApplyResources = "SharedPropsInternal";

            resources.ApplyResources(NavBar_Tools_RefreshTool.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            NavBar_Tools_RefreshTool.ForceApplyResources = "SharedPropsInternal";

            resources.ApplyResources(NavBar_Tools_OptionsTool.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            NavBar_Tools_OptionsTool.ForceApplyResources = "SharedPropsInternal";


            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool35.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;


            resources.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
            buttonTool36.ForceApplyResources = "SharedPropsInternal";


            NewMenuTool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.ToggleButton;
            resources.ApplyResources(NavigationTool.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            NavigationTool.ForceApplyResources = "SharedPropsInternal";


            MainMenu_ViewMenu_SkinMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(MainMenu_ViewMenu_SkinMenu.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            MainMenu_ViewMenu_SkinMenu.SharedPropsInternal.Visible = false;
            MainMenu_ViewMenu_SkinMenu.ForceApplyResources = "SharedPropsInternal";


            MainMenu_FavoritesMenu_DataViews.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(MainMenu_FavoritesMenu_DataViews.SharedPropsInternal, "popupMenuTool14.SharedPropsInternal");
            MainMenu_FavoritesMenu_DataViews.SharedPropsInternal.Visible = false;
            MainMenu_FavoritesMenu_DataViews.ForceApplyResources = "SharedPropsInternal";


            MainMenu_ActionsMenu_SavesMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
            resources.ApplyResources(MainMenu_ActionsMenu_SavesMenu.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
            MainMenu_ActionsMenu_SavesMenu.SharedPropsInternal.Visible = false;
            MainMenu_ActionsMenu_SavesMenu.ForceApplyResources = "SharedPropsInternal";


            SaveMenu.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.ToggleButton;
            SaveMenu.SharedPropsInternal.Visible = false;


            resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
            buttonTool41.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            buttonTool41.ForceApplyResources = "SharedPropsInternal";


            resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
            buttonTool42.ForceApplyResources = "SharedPropsInternal";

            this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            NavigationToolbar_FileMenu,
            NavigationToolbar_EditMenu,
            NavigationToolbar_HelpMenu,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            MainMenu_ToolsMenu_TableMenu,
            NavBar_Tools_SaveTool,
            NavBar_CustomizeTool,
            NavBar_Tools_LogoTool,
            NavBar_Tools_TransUIUtilTool,
            NavBar_Tools_RefreshTool,
            NavBar_Tools_OptionsTool,
            buttonTool35,
            buttonTool36,
            NewMenuTool,
            NavigationTool,
            MainMenu_ViewMenu_SkinMenu,
            MainMenu_FavoritesMenu_DataViews,
            MainMenu_ActionsMenu_SavesMenu,
            SaveMenu,
            buttonTool41,
            buttonTool42});
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Left
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 46);
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Name = "_TemplateReportForm_Toolbars_Dock_Area_Left";
            this._TemplateReportForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 264);
            this._TemplateReportForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Right
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(542, 46);
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Name = "_TemplateReportForm_Toolbars_Dock_Area_Right";
            this._TemplateReportForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 264);
            this._TemplateReportForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Top
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Name = "_TemplateReportForm_Toolbars_Dock_Area_Top";
            this._TemplateReportForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(542, 46);
            this._TemplateReportForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
            // 
            // _TemplateReportForm_Toolbars_Dock_Area_Bottom
            // 
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 310);
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Name = "_TemplateReportForm_Toolbars_Dock_Area_Bottom";
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(542, 0);
            this._TemplateReportForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
            // 
            // baseDockManager
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.mainPanel1;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(360, 136, 624, 328);
            dockableControlPane1.Size = new System.Drawing.Size(536, 364);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(542, 264);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(536, 429);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.baseDockManager.HostControl = this;
            this.baseDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
            this.baseDockManager.ShowCloseButton = false;
            // 
            // _TemplateReportFormUnpinnedTabAreaLeft
            // 
            this._TemplateReportFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._TemplateReportFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._TemplateReportFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 46);
            this._TemplateReportFormUnpinnedTabAreaLeft.Name = "_TemplateReportFormUnpinnedTabAreaLeft";
            this._TemplateReportFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
            this._TemplateReportFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 264);
            this._TemplateReportFormUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _TemplateReportFormUnpinnedTabAreaRight
            // 
            this._TemplateReportFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._TemplateReportFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._TemplateReportFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(542, 46);
            this._TemplateReportFormUnpinnedTabAreaRight.Name = "_TemplateReportFormUnpinnedTabAreaRight";
            this._TemplateReportFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
            this._TemplateReportFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 264);
            this._TemplateReportFormUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _TemplateReportFormUnpinnedTabAreaTop
            // 
            this._TemplateReportFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._TemplateReportFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._TemplateReportFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 46);
            this._TemplateReportFormUnpinnedTabAreaTop.Name = "_TemplateReportFormUnpinnedTabAreaTop";
            this._TemplateReportFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
            this._TemplateReportFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(542, 0);
            this._TemplateReportFormUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _TemplateReportFormUnpinnedTabAreaBottom
            // 
            this._TemplateReportFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._TemplateReportFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._TemplateReportFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 310);
            this._TemplateReportFormUnpinnedTabAreaBottom.Name = "_TemplateReportFormUnpinnedTabAreaBottom";
            this._TemplateReportFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
            this._TemplateReportFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(542, 0);
            this._TemplateReportFormUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _TemplateReportFormAutoHideControl
            // 
            this._TemplateReportFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._TemplateReportFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._TemplateReportFormAutoHideControl.Name = "_TemplateReportFormAutoHideControl";
            this._TemplateReportFormAutoHideControl.Owner = this.baseDockManager;
            this._TemplateReportFormAutoHideControl.TabIndex = 10;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 46);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(542, 264);
            this.windowDockingArea1.TabIndex = 31;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.mainPanel1);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.baseDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(542, 264);
            this.dockableWindow3.TabIndex = 36;
            // 
            // TemplateReportForm
            // 
            this.ClientSize = new System.Drawing.Size(542, 330);
            this.Controls.Add(this._TemplateReportFormAutoHideControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._TemplateReportFormUnpinnedTabAreaTop);
            this.Controls.Add(this._TemplateReportFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._TemplateReportFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._TemplateReportFormUnpinnedTabAreaRight);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._TemplateReportForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.baseStatusBar);
            this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
            this.Name = "TemplateReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        [System.STAThread]
		public static void Main()
		{

		}

		#region Data Events and Methods


		/// <summary>
		/// Cancels the grid's own row insert and asks the transaction for a new record in the view
		/// the grid is bound to. An empty binding adds nothing, but the insert is still cancelled.
		/// </summary>
		private void beforeRowInsert(object sender, BeforeRowInsertEventArgs e)
		{
			e.Cancel = true;
			trans.SetCurrentEvent(TransactionEvent.ValueChange);
			string binding = ((Ice.Lib.Framework.EpiUltraGrid)sender).EpiBinding;
			if (binding.Length > 0)
			{
				trans.GetNewRecord(binding);
			}
		}

		/// <summary>
		/// The grid never deletes rows itself; the transaction performs the delete.
		/// </summary>
		private void grid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			e.Cancel = true;
			trans.Delete();
		}

		private void grid_AfterRowsDeleted(object sender, EventArgs e)
		{
			// Notifies on the current row and column so that bound controls refresh after the
			// delete.
			trans.ReportParmsView.Notify(new EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
		}

		private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape follows the same Undo path as the Undo tool.
			if(e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				Undo();
			}
		}

		private void Undo()
		{

		}

        protected override void OnClickUndo()
        {
            Undo();
        }



        protected override void OnClickSave()
        {

        }

        protected override void OnClickDelete()
        {
            try
            {
                // Any exception from Delete is swallowed, so a failed delete gives no message
                // here.
                trans.Delete();
            }
            catch
            {
            }
        }

        protected override void OnClickSearch(Ice.Lib.Searches.SearchOptions options)
		{
			try
			{
				// Searches started from this form run in report-dataset mode.
				options.DataSetMode = Ice.Lib.Searches.DataSetMode.ReportDataSet;
			}
			catch
			{
			}
		}
		#endregion

		#region Report Buttons

        protected override void OnClickClear()
		{
			try
			{
				// Reloads the parameters for the current report type. Failures are swallowed and
				// the current values stay.
				trans.GetNewParameters(trans.ReportType);
			}
			catch
			{
			}

		}


		#endregion


		/// <summary>
		/// Style and schedule combos bind directly to transaction lists. The archive list arrives
		/// as one string, which ComboFillDescrp turns into rows of dtArchiveList for cboArchive.
		/// The final notify lets the combos show the current row's values.
		/// </summary>
		private void SetupCombos()
		{
			mainPanel1.detailPanel1.cboStyle.DataSource = trans.StyleList;
			mainPanel1.detailPanel1.cboStyle.DisplayMember = "StyleDescription";
			mainPanel1.detailPanel1.cboStyle.ValueMember = "StyleNum";
			mainPanel1.detailPanel1.cboStyle.SetColumnFilter(new string[]{"StyleDescription"});			
			
			mainPanel1.detailPanel1.cboSchedule.DataSource = trans.Schedules;
			mainPanel1.detailPanel1.cboSchedule.DisplayMember = "SchedDesc";
			mainPanel1.detailPanel1.cboSchedule.ValueMember = "AgentSchedNum";
			mainPanel1.detailPanel1.cboSchedule.SetColumnFilter(new string[]{"SchedDesc"});
			
			string archives = trans.GetRptArchiveList();
			Ice.Lib.Framework.FormFunctions.ComboFillDescrp(archives, dtArchiveList, mainPanel1.detailPanel1.cboArchive, true);

			trans.ReportParmsView.Notify(new EpiNotifyArgs(this, trans.ReportParmsView.Row, trans.ReportParmsView.Column));
		}

        protected override void SetDisplay()
        {
            // The base display runs first, then the combos are rebound on every SetDisplay call.
            base.SetDisplay();
            SetupCombos();
        }
        
                


		private void ReportParmsView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
		{
		}

		
        DataTable dtArchiveList;



		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The Close event is set before base closing, so the transaction handles closing in
			// that context.
			trans.SetCurrentEvent(TransactionEvent.Close);
			try
			{
 				base.OnClosing(e);
			}
			catch(Ice.Common.BusinessObjectException)
			{
				// A BusinessObjectException keeps the form open. Any other exception still
				// propagates.
				e.Cancel = true;
			}
		}

		private void ReportForm_Load(object sender, System.EventArgs e)
		{
			// Shapes the print tools to suit SsrsPrintOpt once the form loads.
			EpiReportFunctions.AdjustReportToolBar(baseToolbarsManager, trans.SsrsPrintOpt);
		}
		protected override void OnClickMiscTool(string ToolKey)
		{
			switch(ToolKey)
			{
				case "PrintTool":
					// PrintTool prints on the client only when SsrsPrintOpt equals "Client",
					// compared case-sensitively. Any other value uses the one-argument call.
					if (trans.SsrsPrintOpt == "Client")
					{
					    trans.RunDirect("Print", "Client");
					}
					else
					{
						trans.RunDirect("Print");
					}
					break;
				// These two keys force server or client printing whatever SsrsPrintOpt holds.
				case "PrintServerTool":
					trans.RunDirect("Print");
					break;
				case "PrintClientTool":
					trans.RunDirect("Print", "Client");
					break;
				case "PrintPreviewTool":
					trans.RunDirect("Preview");
					break;
				case "GenerateTool":
					trans.RunDirect("Generate");
					break;
				case "DefSaveTool":
					trans.SaveDefaults();
					break;
				case "DefGetTool":
					trans.GetDefaults();
					break;
				case "DefRemoveTool":
					trans.RemoveDefaults("");
					break;
				case "ProcessTool":
					trans.SaveProcessTask();
					break;				
			}
			// Called for every key, handled or not. Keys with no case above reach only the base.
			base.OnClickMiscTool(ToolKey);
		}

	}
}
