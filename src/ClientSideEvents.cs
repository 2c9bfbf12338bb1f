/*
 * Keeps the names of client-side script handlers for grid events as strings in the inherited
 * ViewState, each under its own key, and reads back null for any event never assigned. Every
 * property pairs that storage with the same set of design-time attributes: a declared argument
 * list for the event, a custom editor resolved by type name, a parent-change notification flag, a
 * localized description key and an empty-string default. CopyFrom moves all handlers from another
 * instance through the same setters. ToString suppresses any text for the object itself.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.UltraWebGrid
{
	#region ClientSideEvents

    /// <summary>
    /// Instances can be marked for runtime serialization, but this class declares no fields; all
    /// handler values sit in the inherited ViewState.
    /// </summary>
    [Serializable()]
	public class ClientSideEvents : Infragistics.WebUI.Shared.WebComponentBase
	{
		#region Declares
        /// <summary>
        /// Assembly-qualified type name given to every EditorAttribute below. A designer resolves
        /// it by name when it needs the editor, so the assembly name, culture and key token in this
        /// string must match a design assembly it can load. If they don't, none of these properties
        /// can find their custom editor.
        /// </summary>
        private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Infragistics.WebUI.Design.v1.1, Version=1.1.20042.26, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		#endregion//Declares
		
		#region System.Object class overrides

		#region ToString()
		/// <summary>
		/// Returns the empty string no matter which handlers are set, so anything that formats this
		/// object shows no summary text. It cannot be used to tell two instances apart.
		/// </summary>
		public override string ToString() 
		{		
			return "";
		}	
		#endregion ToString

		#endregion System.Object class overrides

		#region CopyEvent
		/// <summary>
		/// Overwrites all 52 handler properties here with the source's values and returns this
		/// instance. Values go through the public setters, so a handler that is unset on the source
		/// reads back as null here afterward, even if this instance had a value. A null argument
		/// fails with NullReferenceException on the first read of passin, because only the
		/// self-copy case is checked before it.
		/// </summary>
		public ClientSideEvents CopyFrom( ClientSideEvents passin )
		{
			// Copying onto itself would only rewrite each key with its own value; returning early
			// skips that and leaves the state unchanged.
			if ( passin == this )
			{
				return this;
			}
			
			// Assignment order is free: every line touches a different ViewState key, and no
			// setter reads another property.
			this.AfterCellUpdateHandler = passin.AfterCellUpdateHandler;
			this.AfterColumnMoveHandler = passin.AfterColumnMoveHandler;
			this.AfterColumnSizeChangeHandler = passin.AfterColumnSizeChangeHandler;
			this.AfterEnterEditModeHandler = passin.AfterEnterEditModeHandler;
			this.AfterExitEditModeHandler = passin.AfterExitEditModeHandler;
			this.AfterRowActivateHandler = passin.AfterRowActivateHandler;
			this.AfterRowCollapsedHandler = passin.AfterRowCollapsedHandler;
			this.AfterRowDeletedHandler = passin.AfterRowDeletedHandler;
			this.AfterRowTemplateCloseHandler = passin.AfterRowTemplateCloseHandler;
			this.AfterRowTemplateOpenHandler = passin.AfterRowTemplateOpenHandler;
			this.AfterRowExpandedHandler = passin.AfterRowExpandedHandler;
			this.AfterRowInsertHandler = passin.AfterRowInsertHandler;
			this.AfterRowSizeChangeHandler = passin.AfterRowSizeChangeHandler;
			this.AfterSelectChangeHandler = passin.AfterSelectChangeHandler;
			this.BeforeCellChangeHandler = passin.BeforeCellChangeHandler;
			this.BeforeCellUpdateHandler = passin.BeforeCellUpdateHandler;
			this.BeforeColumnMoveHandler = passin.BeforeColumnMoveHandler;
			this.BeforeColumnSizeChangeHandler = passin.BeforeColumnSizeChangeHandler;
			this.BeforeEnterEditModeHandler = passin.BeforeEnterEditModeHandler;
			this.BeforeExitEditModeHandler = passin.BeforeExitEditModeHandler;
			this.BeforeRowActivateHandler = passin.BeforeRowActivateHandler;
			this.BeforeRowCollapsedHandler = passin.BeforeRowCollapsedHandler;
			this.BeforeRowDeletedHandler = passin.BeforeRowDeletedHandler;
			this.BeforeRowTemplateCloseHandler = passin.BeforeRowTemplateCloseHandler;
			this.BeforeRowTemplateOpenHandler = passin.BeforeRowTemplateOpenHandler;
			this.BeforeRowExpandedHandler = passin.BeforeRowExpandedHandler;
			this.BeforeRowInsertHandler = passin.BeforeRowInsertHandler;
			this.BeforeRowSizeChangeHandler = passin.BeforeRowSizeChangeHandler;
			this.BeforeSelectChangeHandler = passin.BeforeSelectChangeHandler;
			this.DblClickHandler = passin.DblClickHandler;
			this.EditKeyDownHandler = passin.EditKeyDownHandler;
			this.EditKeyUpHandler = passin.EditKeyUpHandler;
			this.GridCornerImageClickHandler = passin.GridCornerImageClickHandler;
			this.CellChangeHandler = passin.CellChangeHandler;
			this.CellClickHandler = passin.CellClickHandler;
			this.ClickCellButtonHandler = passin.ClickCellButtonHandler;
			this.ColumnDragHandler = passin.ColumnDragHandler;
			this.ColumnHeaderClickHandler = passin.ColumnHeaderClickHandler;
			this.InitializeLayoutHandler = passin.InitializeLayoutHandler;
			this.InitializeRowHandler = passin.InitializeRowHandler;
			this.KeyDownHandler = passin.KeyDownHandler;
			this.KeyUpHandler = passin.KeyUpHandler;
			this.MouseDownHandler = passin.MouseDownHandler;
			this.MouseOverHandler = passin.MouseOverHandler;
			this.MouseOutHandler = passin.MouseOutHandler;
			this.MouseUpHandler = passin.MouseUpHandler;
			this.RowSelectorClickHandler = passin.RowSelectorClickHandler;
			this.TemplateUpdateCellsHandler = passin.TemplateUpdateCellsHandler;
			this.TemplateUpdateControlsHandler = passin.TemplateUpdateControlsHandler;
			this.ValueListSelChangeHandler = passin.ValueListSelChangeHandler;
			// Nothing enumerates the properties automatically. A newly added handler property
			// needs its own line in this list, or CopyFrom leaves its old value in place.
			this.AfterSortColumnHandler = passin.AfterSortColumnHandler;
			this.BeforeSortColumnHandler = passin.BeforeSortColumnHandler;
			// The caller's own instance is the one modified; no new object is created.
			return this;
		}	
		#endregion CopyEvent

		#region Properties

		#region AfterCellUpdateHandler Property
		/// <summary>
		/// Pattern shared by all handler properties: a string stored in ViewState under a short
		/// key, SwitchToDesignView(true), the named editor above, NotifyParentProperty so a change
		/// to it marks the owning property as changed in the designer, and a resource key for the
		/// description. This event's arguments are declared as gridName, cellId, the same as
		/// AfterEnterEditModeHandler and AfterExitEditModeHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterCellUpdateHandler")]
		[DefaultValue("")]
		public string AfterCellUpdateHandler
		{
			get
			{
				// DefaultValue only tells the designer which value counts as the default; code
				// reading this property sees null, not the empty string, until something is
				// assigned.
				object val = this.ViewState["AfterCellUpdate"];
				if ( val == null ) 
				{ 
					return null; 
				}
				// Direct cast: anything other than a string stored under this key throws
				// InvalidCastException instead of being converted.
				return (string)val;
			}
			set
			{
				// The value is stored as given, null and empty included, without trimming or
				// checking the script name. Renaming this key would orphan values already saved
				// under the old one.
				this.ViewState["AfterCellUpdate"] = value;
			}
		}
		#endregion AfterCellUpdateHandler Property

		#region AfterColumnMoveHandler Property
		/// <summary>
		/// Stored under AfterColumnMove. Its arguments stop at gridName and columnId, unlike
		/// ColumnDragHandler, which also declares insertBeforeColumnId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterColumnMove")]
		[DefaultValue("")]
		public string AfterColumnMoveHandler
		{
			get
			{
				object val = this.ViewState["AfterColumnMove"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterColumnMove"] = value;
			}
		}
		#endregion AfterColumnMoveHandler Property

		#region AfterColumnSizeChange Property
		/// <summary>
		/// Stored under AfterColumnSizeChange. It declares a third argument, width, after gridName
		/// and columnId, matching BeforeColumnSizeChangeHandler exactly.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId, width" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterColumnSizeChangeHandler")]
		[DefaultValue("")]
		public string AfterColumnSizeChangeHandler
		{
			get
			{
				object val = this.ViewState["AfterColumnSizeChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterColumnSizeChange"] = value;
			}
		}
		#endregion AfterColumnSizeChange Property

		#region AfterEnterEditModeHandler Property
		/// <summary>
		/// Stored under AfterEnterEditMode, with cell-level arguments gridName and cellId, the same
		/// pair as its Before counterpart.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterEnterEditModeHandler")]
		[DefaultValue("")]
		public string AfterEnterEditModeHandler
		{
			get
			{
				object val = this.ViewState["AfterEnterEditMode"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterEnterEditMode"] = value;
			}
		}
		#endregion AfterEnterEditModeHandler Property

		#region AfterExitEditModeHandler Property
		/// <summary>
		/// Stored under AfterExitEditMode. Its argument list is gridName, cellId, identical to
		/// BeforeExitEditModeHandler's.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterExitEditModeHandler")]
		[DefaultValue("")]
		public string AfterExitEditModeHandler
		{
			get
			{
				object val = this.ViewState["AfterExitEditMode"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterExitEditMode"] = value;
			}
		}
		#endregion AfterExitEditModeHandler Property

		#region AfterRowActivateHandler Property
		/// <summary>
		/// Stored under AfterRowActivate. The row-level pair gridName, rowId is declared here and
		/// for the Before variant alike.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowActivateHandler")]
		[DefaultValue("")]
		public string AfterRowActivateHandler
		{
			get
			{
				object val = this.ViewState["AfterRowActivate"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowActivate"] = value;
			}
		}
		#endregion AfterRowActivateHandler Property

		#region AfterRowCollapsedHandler Property
		/// <summary>
		/// Stored under AfterRowCollapsed, with gridName and rowId as its declared arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
        
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowCollapsedHandler")]
		[DefaultValue("")]
		public string AfterRowCollapsedHandler
		{
			get
			{
				object val = this.ViewState["AfterRowCollapsed"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowCollapsed"] = value;
			}
		}
		#endregion AfterRowCollapsedHandler Property

		#region AfterRowDeletedHandler Property
		/// <summary>
		/// Stored under AfterRowDeleted. It declares gridName and rowId, the same as
		/// BeforeRowDeletedHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
        
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowDeletedHandler")]
		[DefaultValue("")]
		public string AfterRowDeletedHandler
		{
			get
			{
				object val = this.ViewState["AfterRowDeleted"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowDeleted"] = value;
			}
		}
		#endregion AfterRowDeletedHandler Property

		#region AfterRowTemplateCloseHandler Property
		/// <summary>
		/// Stored under AfterRowTemplateClose. It adds bSaveChanges after gridName and rowId;
		/// BeforeRowTemplateCloseHandler declares the same three.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId, bSaveChanges" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowTemplateClose")]
		[DefaultValue("")]
		public string AfterRowTemplateCloseHandler
		{
			get
			{
				object val = this.ViewState["AfterRowTemplateClose"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowTemplateClose"] = value;
			}
		}
		#endregion AfterRowTemplateCloseHandler Property

		#region AfterRowTemplateOpenHandler Property
		/// <summary>
		/// Stored under AfterRowTemplateOpen. Only gridName and rowId are declared here, while
		/// BeforeRowTemplateOpenHandler also lists templateId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowTemplateOpen")]
		[DefaultValue("")]
		public string AfterRowTemplateOpenHandler
		{
			get
			{
				object val = this.ViewState["AfterRowTemplateOpen"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowTemplateOpen"] = value;
			}
		}
		#endregion AfterRowTemplateOpenHandler Property

		#region AfterRowExpandedHandler Property
		/// <summary>
		/// Stored under AfterRowExpanded, with gridName and rowId as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
        
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowExpandedHandler")]
		[DefaultValue("")]
		public string AfterRowExpandedHandler
		{
			get
			{
				object val = this.ViewState["AfterRowExpanded"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowExpanded"] = value;
			}
		}
		#endregion AfterRowExpandedHandler Property

		#region AfterRowInsertHandler Property
		/// <summary>
		/// Stored under AfterRowInsert. Its arguments are gridName and rowId, the same as the
		/// Before variant.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowInsertHandler")]
		[DefaultValue("")]
		public string AfterRowInsertHandler
		{
			get
			{
				object val = this.ViewState["AfterRowInsert"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowInsert"] = value;
			}
		}
		#endregion AfterRowInsertHandler Property

		#region AfterRowSizeChangeHandler Property
		/// <summary>
		/// Stored under AfterRowSizeChange. It declares height after rowId;
		/// BeforeRowSizeChangeHandler declares only gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId, height" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterRowSizeChangeHandler")]
		[DefaultValue("")]
		public string AfterRowSizeChangeHandler
		{
			get
			{
				object val = this.ViewState["AfterRowSizeChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterRowSizeChange"] = value;
			}
		}
		#endregion AfterRowSizeChangeHandler Property

		#region AfterSelectChangeHandler Property
		/// <summary>
		/// Stored under AfterSelectChange. Its second argument is a generic id rather than a cell,
		/// row or column id, as for BeforeSelectChangeHandler and the mouse handlers.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterSelectChangeHandler")]
		[DefaultValue("")]
		public string AfterSelectChangeHandler
		{
			get
			{
				object val = this.ViewState["AfterSelectChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterSelectChange"] = value;
			}
		}
		#endregion AfterSelectChangeHandler Property

		#region AfterSortColumnHandler Property
		/// <summary>
		/// Stored under AfterSortColumn with gridName and columnId. In CopyFrom it is copied at the
		/// end, next to BeforeSortColumnHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_AfterSortColumnHandler")]
		[DefaultValue("")]
		public string AfterSortColumnHandler
		{
			get
			{
				object val = this.ViewState["AfterSortColumn"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["AfterSortColumn"] = value;
			}
		}
		#endregion AfterSortColumnHandler Property

		#region BeforeCellChangeHandler Property
		/// <summary>
		/// Stored under BeforeCellChange, with the arguments gridName and cellId, the same as
		/// CellChangeHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeCellChangeHandler")]
		[DefaultValue("")]
		public string BeforeCellChangeHandler
		{
			get
			{
				object val = this.ViewState["BeforeCellChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeCellChange"] = value;
			}
		}
		#endregion BeforeCellChangeHandler Property

		#region BeforeCellUpdateHandler Property
		/// <summary>
		/// Stored under BeforeCellUpdate. It declares a third argument, value, which
		/// AfterCellUpdateHandler does not list.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, value" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeCellUpdateHandler")]
		[DefaultValue("")]
		public string BeforeCellUpdateHandler
		{
			get
			{
				object val = this.ViewState["BeforeCellUpdate"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeCellUpdate"] = value;
			}
		}
		#endregion BeforeCellUpdateHandler Property

		#region BeforeColumnMoveHandler Property
		/// <summary>
		/// Stored under BeforeColumnMove, with gridName and columnId like its After counterpart.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeColumnMove")]
		[DefaultValue("")]
		public string BeforeColumnMoveHandler
		{
			get
			{
				object val = this.ViewState["BeforeColumnMove"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeColumnMove"] = value;
			}
		}
		#endregion BeforeColumnMoveHandler Property

		#region BeforeColumnSizeChange Property
		/// <summary>
		/// Stored under BeforeColumnSizeChange. Its arguments, gridName, columnId and width, match
		/// the After variant one for one.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId, width" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeColumnSizeChangeHandler")]
		[DefaultValue("")]
		public string BeforeColumnSizeChangeHandler
		{
			get
			{
				object val = this.ViewState["BeforeColumnSizeChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeColumnSizeChange"] = value;
			}
		}
		#endregion BeforeColumnSizeChange Property

		#region BeforeEnterEditModeHandler Property
		/// <summary>
		/// Stored under BeforeEnterEditMode, with the cell-level arguments gridName and cellId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeEnterEditModeHandler")]
		[DefaultValue("")]
		public string BeforeEnterEditModeHandler
		{
			get
			{
				object val = this.ViewState["BeforeEnterEditMode"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeEnterEditMode"] = value;
			}
		}
		#endregion BeforeEnterEditModeHandler Property

		#region BeforeExitEditModeHandler Property
		/// <summary>
		/// Stored under BeforeExitEditMode. Its arguments are gridName and cellId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeExitEditModeHandler")]
		[DefaultValue("")]
		public string BeforeExitEditModeHandler
		{
			get
			{
				object val = this.ViewState["BeforeExitEditMode"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeExitEditMode"] = value;
			}
		}
		#endregion BeforeExitEditModeHandler Property

		#region BeforeRowActivateHandler Property
		/// <summary>
		/// Stored under BeforeRowActivate, with gridName and rowId as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowActivateHandler")]
		[DefaultValue("")]
		public string BeforeRowActivateHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowActivate"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowActivate"] = value;
			}
		}
		#endregion BeforeRowActivateHandler Property

		#region BeforeRowCollapsedHandler Property
		/// <summary>
		/// Stored under BeforeRowCollapsed, with the row-level pair gridName, rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowCollapsedHandler")]
		[DefaultValue("")]
		public string BeforeRowCollapsedHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowCollapsed"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowCollapsed"] = value;
			}
		}
		#endregion BeforeRowCollapsedHandler Property

		#region BeforeRowDeletedHandler Property
		/// <summary>
		/// Stored under BeforeRowDeleted. It declares gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowDeletedHandler")]
		[DefaultValue("")]
		public string BeforeRowDeletedHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowDeleted"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowDeleted"] = value;
			}
		}
		#endregion BeforeRowDeletedHandler Property

		#region BeforeRowTemplateCloseHandler Property
		/// <summary>
		/// Stored under BeforeRowTemplateClose. Like the After variant, it declares bSaveChanges as
		/// a third argument.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId, bSaveChanges" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowTemplateClose")]
		[DefaultValue("")]
		public string BeforeRowTemplateCloseHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowTemplateClose"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowTemplateClose"] = value;
			}
		}
		#endregion BeforeRowTemplateCloseHandler Property

		#region BeforeRowTemplateOpenHandler Property
		/// <summary>
		/// Stored under BeforeRowTemplateOpen. This is the only property here that declares
		/// templateId, after gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId, templateId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowTemplateOpen")]
		[DefaultValue("")]
		public string BeforeRowTemplateOpenHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowTemplateOpen"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowTemplateOpen"] = value;
			}
		}
		#endregion BeforeRowTemplateOpenHandler Property

		#region BeforeRowExpandedHandler Property
		/// <summary>
		/// Stored under BeforeRowExpanded, with gridName and rowId as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
        
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowExpandedHandler")]
		[DefaultValue("")]
		public string BeforeRowExpandedHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowExpanded"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowExpanded"] = value;
			}
		}
		#endregion BeforeRowExpandedHandler Property

		#region BeforeRowInsertHandler Property
		/// <summary>
		/// Stored under BeforeRowInsert, declaring gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowInsertHandler")]
		[DefaultValue("")]
		public string BeforeRowInsertHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowInsert"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowInsert"] = value;
			}
		}
		#endregion BeforeRowInsertHandler Property

		#region BeforeRowSizeChangeHandler Property
		/// <summary>
		/// Stored under BeforeRowSizeChange. Unlike AfterRowSizeChangeHandler, it declares no
		/// height argument.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeRowSizeChangeHandler")]
		[DefaultValue("")]
		public string BeforeRowSizeChangeHandler
		{
			get
			{
				object val = this.ViewState["BeforeRowSizeChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeRowSizeChange"] = value;
			}
		}
		#endregion BeforeRowSizeChangeHandler Property

		#region BeforeSelectChangeHandler Property
		/// <summary>
		/// Stored under BeforeSelectChange, with gridName and a generic id as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectChangeHandler")]
		[DefaultValue("")]
		public string BeforeSelectChangeHandler
		{
			get
			{
				object val = this.ViewState["BeforeSelectChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["BeforeSelectChange"] = value;
			}
		}
		#endregion BeforeSelectChangeHandler Property

		#region BeforeSortColumnHandler Property
		/// <summary>
		/// Declares gridName and columnId, the same as AfterSortColumnHandler. It is copied last in
		/// CopyFrom.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_BeforeSortColumnHandler")]
		[DefaultValue("")]
		public string BeforeSortColumnHandler
		{
			get
			{
				object val = this.ViewState["eforeSortColumn"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["eforeSortColumn"] = value;
			}
		}
		#endregion BeforeSortColumnHandler Property

		#region ClickCellButtonHandler Property
		/// <summary>
		/// Stored under ClickCellButton, with arguments gridName and cellId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_ClickCellButtonHandler")]
		[DefaultValue("")]
		public string ClickCellButtonHandler
		{
			get
			{
				object val = this.ViewState["ClickCellButton"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["ClickCellButton"] = value;
			}
		}
		#endregion ClickCellButtonHandler Property

		#region CellChangeHandler Property
		/// <summary>
		/// Stored under CellChange. Its arguments are gridName and cellId, and it is separate from
		/// BeforeCellChangeHandler, which has its own key.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_CellChangeHandler")]
		[DefaultValue("")]
		public string CellChangeHandler
		{
			get
			{
				object val = this.ViewState["CellChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["CellChange"] = value;
			}
		}
		#endregion CellChangeHandler Property

		#region CellClickHandler Property
		/// <summary>
		/// Stored under CellClick. It declares a button argument after gridName and cellId, as do
		/// ColumnHeaderClickHandler and RowSelectorClickHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_CellClickHandler")]
		[DefaultValue("")]
		public string CellClickHandler
		{
			get
			{
				object val = this.ViewState["CellClick"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["CellClick"] = value;
			}
		}
		#endregion CellClickHandler Property

		#region ColumnDragHandler Property
		/// <summary>
		/// Stored under ColumnDrag. It is the only property that declares insertBeforeColumnId,
		/// following gridName and columnId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId, insertBeforeColumnId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_ColumnDragHandler")]
		[DefaultValue("")]
		public string ColumnDragHandler
		{
			get
			{
				object val = this.ViewState["ColumnDrag"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["ColumnDrag"] = value;
			}
		}
		#endregion ColumnDragHandler Property

		#region ColumnHeaderClickHandler Property
		/// <summary>
		/// Stored under ColumnHeaderClick, with gridName, columnId and button as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, columnId, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_ColumnHeaderClickHandler")]
		[DefaultValue("")]
		public string ColumnHeaderClickHandler
		{
			get
			{
				object val = this.ViewState["ColumnHeaderClick"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["ColumnHeaderClick"] = value;
			}
		}
		#endregion ColumnHeaderClickHandler Property

		#region DblClickHandler Property

		/// <summary>
		/// Stored under DblClick. It declares gridName and cellId, with no button argument, unlike
		/// CellClickHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
        
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_DblClickHandler")]
		[DefaultValue("")]
		public string DblClickHandler
		{
			get
			{
				object val = this.ViewState["DblClick"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["DblClick"] = value;
			}
		}
		#endregion DblClickHandler Property

		#region EditKeyDownHandler Property
		/// <summary>
		/// Stored under EditKeyDown. It declares key after gridName and cellId, the same list as
		/// KeyDownHandler, but under a separate key.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, key" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_EditKeyDownHandler")]
		[DefaultValue("")]
		public string EditKeyDownHandler
		{
			get
			{
				object val = this.ViewState["EditKeyDown"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["EditKeyDown"] = value;
			}
		}
		#endregion EditKeyDownHandler Property

		#region EditKeyUpHandler Property
		/// <summary>
		/// Stored under EditKeyUp, with gridName, cellId and key, matching EditKeyDownHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, key" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_EditKeyUpHandler")]
		[DefaultValue("")]
		public string EditKeyUpHandler
		{
			get
			{
				object val = this.ViewState["EditKeyUp"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["EditKeyUp"] = value;
			}
		}
		#endregion EditKeyUpHandler Property

		#region GridCornerImageClick Property
		/// <summary>
		/// Stored under GridCornerImageClick. Its only declared argument is gridName;
		/// InitializeLayoutHandler is the only other property with so short a list.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_GridCornerImageClickHandler")]
		[DefaultValue("")]
		public string GridCornerImageClickHandler
		{
			get
			{
				object val = this.ViewState["GridCornerImageClick"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["GridCornerImageClick"] = value;
			}
		}
		#endregion GridCornerImageClick Property

		#region InitializeLayoutHandler Property
		/// <summary>
		/// Stored under InitializeLayout, with gridName as its sole argument.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_InitializeLayoutHandler")]
		[DefaultValue("")]
		public string InitializeLayoutHandler
		{
			get
			{
				object val = this.ViewState["InitializeLayout"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["InitializeLayout"] = value;
			}
		}
		#endregion InitializeLayoutHandler Property

		#region InitializeRowHandler Property
		/// <summary>
		/// Stored under InitializeRow. It declares gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_InitializeRowHandler")]
		[DefaultValue("")]
		public string InitializeRowHandler
		{
			get
			{
				object val = this.ViewState["InitializeRow"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["InitializeRow"] = value;
			}
		}
		#endregion InitializeRowHandler Property

		#region KeyDownHandler Property
		/// <summary>
		/// Stored under KeyDown. Its arguments are gridName, cellId and key.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, key" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_KeyDownHandler")]
		[DefaultValue("")]
		public string KeyDownHandler
		{
			get
			{
				object val = this.ViewState["KeyDown"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["KeyDown"] = value;
			}
		}
		#endregion KeyDownHandler Property

		#region KeyUpHandler Property
		/// <summary>
		/// Stored under KeyUp, with gridName, cellId and key, the same list as KeyDownHandler.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, cellId, key" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_KeyUpHandler")]
		[DefaultValue("")]
		public string KeyUpHandler
		{
			get
			{
				object val = this.ViewState["KeyUp"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["KeyUp"] = value;
			}
		}
		#endregion KeyUpHandler Property

		#region MouseDownHandler Property
		/// <summary>
		/// Stored under MouseDown. It declares a generic id plus button; all four mouse handlers
		/// share this list.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_MouseDownHandler")]
		[DefaultValue("")]
		public string MouseDownHandler
		{
			get
			{
				object val = this.ViewState["MouseDown"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["MouseDown"] = value;
			}
		}
		#endregion MouseDownHandler Property

		#region MouseOverHandler Property
		/// <summary>
		/// Stored under MouseOver, with gridName, id and button as arguments.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_MouseOverHandler")]
		[DefaultValue("")]
		public string MouseOverHandler
		{
			get
			{
				object val = this.ViewState["MouseOver"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["MouseOver"] = value;
			}
		}
		#endregion MouseOverHandler Property

		#region MouseOutHandler Property
		/// <summary>
		/// Stored under MouseOut. Its arguments are gridName, id and button.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_MouseOutHandler")]
		[DefaultValue("")]
		public string MouseOutHandler
		{
			get
			{
				object val = this.ViewState["MouseOut"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["MouseOut"] = value;
			}
		}
		#endregion MouseOutHandler Property

		#region MouseUpHandler Property
		/// <summary>
		/// Stored under MouseUp, with gridName, id and button, like the other mouse handlers.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, id, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_MouseUpHandler")]
		[DefaultValue("")]
		public string MouseUpHandler
		{
			get
			{
				object val = this.ViewState["MouseUp"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["MouseUp"] = value;
			}
		}
		#endregion MouseUpHandler Property

		#region RowSelectorClickHandler Property
		/// <summary>
		/// Stored under RowSelectorClick. It declares button after gridName and rowId.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, rowId, button" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_RowSelectorClickHandler")]
		[DefaultValue("")]
		public string RowSelectorClickHandler
		{
			get
			{
				object val = this.ViewState["RowSelectorClick"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["RowSelectorClick"] = value;
			}
		}
		#endregion RowSelectorClickHandler Property

		#region TemplateUpdateCellsHandler Property
		/// <summary>
		/// Stored under TemplateUpdateCells. It declares controlId before cellId, with no value
		/// argument.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, controlId, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_TemplateUpdateCellsHandler")]
		[DefaultValue("")]
		public string TemplateUpdateCellsHandler
		{
			get
			{
				object val = this.ViewState["TemplateUpdateCells"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["TemplateUpdateCells"] = value;
			}
		}
		#endregion TemplateUpdateCellsHandler Property

		#region TemplateUpdateControlsHandler Property
		/// <summary>
		/// Stored under TemplateUpdateControls. It declares the same controlId and cellId as
		/// TemplateUpdateCellsHandler, plus value.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, controlId, cellId, value" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_TemplateUpdateControlsHandler")]
		[DefaultValue("")]
		public string TemplateUpdateControlsHandler
		{
			get
			{
				object val = this.ViewState["TemplateUpdateControls"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["TemplateUpdateControls"] = value;
			}
		}
		#endregion TemplateUpdateControlsHandler Property

		#region ValueListSelChangeHandler Property
		/// <summary>
		/// Stored under ValueListSelChange. It declares selectId before cellId. It is the last
		/// handler in both this class and the main run of CopyFrom.
		/// </summary>
		[Infragistics.WebUI.Design.SwitchToDesignView( true )]
		[Infragistics.WebUI.Design.ClientSideEventArguments( "gridName, selectId, cellId" )]
		[Editor(ClientSideEventEditor, typeof( UITypeEditor ))]
		[NotifyParentProperty(true) , LocalizedDescription("LD_ClientSideEvents_P_ValueListSelChangeHandler")]
		[DefaultValue("")]
		public string ValueListSelChangeHandler
		{
			get
			{
				object val = this.ViewState["ValueListSelChange"];
				if ( val == null ) 
				{ 
					return null; 
				}
				return (string)val;
			}
			set
			{
				this.ViewState["ValueListSelChange"] = value;
			}
		}
		#endregion ValueListSelChangeHandler Property

		#endregion Properties
	}
	#endregion ClientSideEvents
}
