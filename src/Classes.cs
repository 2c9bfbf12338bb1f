/*
 * Supports a web grid with a group-by row, a set of image paths, a flag struct and a design-time
 * format-mask editor, most of them keeping their values in ASP.NET view state. GroupByRow saves
 * only its grouping column's key, its value and its caption text, and turns the key back into a
 * column object from its band once view state is loaded. ImageUrls creates its StateBag lazily and
 * remembers whether tracking has started, so changes made before or after TrackViewState are both
 * recorded. Each image getter returns a built-in file name when unset, and the Resolved forms put
 * the image directory in front. MaskEditor fills a list with six mask names and, when one is
 * picked, writes the matching mask, built from the culture, into the column's Format.
 */
using System;

using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Infragistics.WebUI.UltraWebGrid;
namespace Infragistics.WebUI.UltraWebGrid
{
	// We derive the a custom class from UltraGridRow so we can override some of the virtual
	// functions for data binding
	public class GroupByRow : UltraGridRow, System.Web.UI.IStateManager
	{
		public GroupByRow() { }

		// Added an overload that lets the calling code spacify if we
		// want to track viewstate for this object
		public GroupByRow( bool bTrack ) : base(bTrack) {}

		// Added column object for efficiency
		internal UltraGridColumn      column = null;
		/// <summary>
		/// The setter keeps the field and view state in step. The column's Key is saved under
		/// "GroupColumn" so it survives a round trip, and null removes that entry so
		/// RestoreGroupColumn cannot resolve a column that is no longer set.
		/// </summary>
		public UltraGridColumn Column
		{
			get { return this.column; }
			set
			{
				this.column = value;

				if ( this.column != null )
					this.ViewState["GroupColumn"] = this.column.Key;
				else
					this.ViewState.Remove("GroupColumn");
			}
		}

		// Added Value and Text properties to simplify scripting model
		public object Value
		{ 
			get 
			{
				// Stored as-is in the StateBag, so it has to be a value that view state can
				// persist; Text reads it to build the caption.
				return this.ViewState["Value"];
			}
			set 
			{
				this.ViewState["Value"] = value;
			}
		}

		public string Text
		{
			get
			{ 
				// An explicitly set Text wins. Otherwise, when a column is known, the caption is
				// rebuilt on every read rather than cached, so it reflects the current Value and
				// child row count.
				if ( this.ViewState["Text"] == null && this.Column != null )
				{
					string s = String.Empty;
					if ( this.Value == null )
					{
						// A null Value shows the band's resolved null text instead of being passed
						// to the column formatter.
						s = this.Band.NullTextResolved;
					}
					else
					{
						s = this.Column.GetFormattedText( this.Value );
					}

					// GroupByFormat gets the column header, the formatted value, the child row
					// count and the rows themselves. For example, header "City", value "Oslo" and
					// 3 child rows go in as ("City", "Oslo", 3, Rows).
					return this.Band.GroupByFormat( this.Column.HeaderText, s, this.Rows.Count, this.Rows );
				}

				// When Text was never set and no column is known, an empty string comes back
				// rather than null.
				if ( this.ViewState["Text"] == null )
					return String.Empty;

				return (string)this.ViewState["Text"];
 			}

			set
			{
				this.ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// The explicit IStateManager members forward to the row's own view state methods; only
		/// LoadViewState adds a step.
		/// </summary>
		void System.Web.UI.IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			this.LoadViewState(savedState);
			// This has to run after LoadViewState, because the column key it reads comes from the
			// state just loaded and the column object itself is not kept in view state.
			this.RestoreGroupColumn();
		}

		// Created a seperate virtual method to restore the
		// group column since it is not persisted with the row
		internal void RestoreGroupColumn()
		{
			// If no key was saved or the row has no band, the column field is left as it was;
			// otherwise FromKey looks the key up among the band's columns.
			if ( this.ViewState["GroupColumn"] != null &&
				this.Band != null )
			{
				this.column = this.Band.Columns.FromKey( (string)this.ViewState["GroupColumn"] );
			}
		}
		object System.Web.UI.IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}
	}

	/// <summary>
	/// Each image setting is a pair of members: a public string kept in view state with a default
	/// file name, and an internal Resolved form that LocalImgPath prefixes with ImageDirectory.
	/// </summary>
	public class ImageUrls : System.Web.UI.IStateManager
	{
		/// <summary>
		/// These defaults are returned by the getters when view state has no entry. The directory
		/// default already ends in a slash, so LocalImgPath can append a file name directly.
		/// </summary>
		internal const string imageDirectoryDefault = "/ig_common/WebGrid3/";
		private const string collapseImageDefault = "ig_tblMinus.gif";
		private const string expandImageDefault = "ig_tblPlus.gif";
		internal const string currentRowImageDefault = "ig_tblTri.gif";
		internal const string currentEditRowImageDefault = "ig_tblTriEdit.gif";
		internal const string newRowImageDefault = "ig_tblNewrow.gif";
		internal const string groupByImageDefault = "ig_tblGroupBy.gif";
		internal const string unGroupByImageDefault = "ig_tblUnGroupBy.gif";
		internal const string groupDownArrowDefault = "ig_tblPimgDn.gif";
		internal const string groupUpArrowDefault = "ig_tblPimgUp.gif";
		internal const string sortAscendingDefault = "ig_tblSortAsc.gif";
		internal const string sortDescendingDefault = "ig_tblSortDesc.gif";
		internal const string blankImageDefault = "ig_tblBlank.gif";

		public ImageUrls()
		{
		}
		/// <summary>
		/// Returns an empty string instead of the type name whenever this object is converted to
		/// text.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		/// Owning grid, assigned from outside this class; while it is null the setters skip marking
		/// the designer dirty.
		/// </summary>
		internal UltraWebGrid grid = null;

		[LocalizedDescription("LD_ImageUrls_P_ImageDirectory")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(imageDirectoryDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string ImageDirectory
		{
			get
			{ 
				object o = this.ViewState["ImageDirectory"];
				if (o == null)
					return imageDirectoryDefault;
				return (string)o;
			}
			set 
			{ 
				// A null value is ignored and the stored directory is left as it was.
				if (value == null)
					return;

				// Backslashes become forward slashes and a missing trailing slash is added. For
				// example, "images\grid" is stored as "images/grid/", so file names can be
				// appended without a separator.
				string tmp = value.Replace("\\", "/");

				if (tmp != null && tmp.Length > 0 && !tmp.EndsWith("/"))
					tmp = GridRendererBase.concat(new System.Text.StringBuilder(), tmp, "/");

				this.ViewState["ImageDirectory"] = tmp;

				// The designer is marked dirty only in design mode with a site and a designer
				// present; at run time this step does nothing.
				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}


		[LocalizedDescription("LD_ImageUrls_P_CollapseImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(collapseImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string CollapseImage
		{
			get
			{ 
				object o = this.ViewState["CollapseImage"];
				if (o == null)
					return collapseImageDefault;
				return (string)o;
			}
			set 
			{ 
				// Image setters only turn backslashes into forward slashes. The directory is
				// applied later by LocalImgPath, not stored with the name, and every image setter
				// below follows this pattern.
				this.ViewState["CollapseImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		
		// Added helper method
		private string LocalImgPath( string img )
		{
			// only modify path if imageDirectory is specified
			// and img is not fully qualified
			if ( this.ImageDirectory != null &&
				!img.StartsWith("/") &&
				img.IndexOf("://") == -1 &&
				!img.StartsWith("./") &&
				!img.StartsWith("../") )
				return this.ImageDirectory + img;

			// Paths that start with "/", "./" or "../", or that contain "://", come back
			// unchanged. For example, "../img/x.gif" stays as given, while "x.gif" becomes
			// ImageDirectory + "x.gif".
			return img;
		}
		/// <summary>
		/// Rendering code reads the Resolved form, so the public property keeps the name as entered
		/// apart from slash normalisation.
		/// </summary>
		internal string CollapseImageResolved
		{
			get
			{ 
				// With the default directory and the default name this yields
				// "/ig_common/WebGrid3/ig_tblMinus.gif".
				return this.LocalImgPath( this.CollapseImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_ExpandImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(expandImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string ExpandImage
		{
			get
			{ 
				object o = this.ViewState["ExpandImage"];
				if (o == null)
					return expandImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["ExpandImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string ExpandImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.ExpandImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_CurrentRowImage")]
        [Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(currentRowImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string CurrentRowImage
		{
			get
			{ 
				object o = this.ViewState["CurrentRowImage"];
				if (o == null)
					return currentRowImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["CurrentRowImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string CurrentRowImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.CurrentRowImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_CurrentEditRowImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(currentEditRowImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string CurrentEditRowImage
		{
			get
			{ 
				object o = this.ViewState["CurrentEditRowImage"];
				if (o == null)
					return currentEditRowImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["CurrentEditRowImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string CurrentEditRowImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.CurrentEditRowImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_NewRowImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(newRowImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string NewRowImage
		{
			get
			{ 
				object o = this.ViewState["NewRowImage"];
				if (o == null)
					return newRowImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["NewRowImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string NewRowImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.NewRowImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_GroupByImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(groupByImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string GroupByImage
		{
			get
			{ 
				object o = this.ViewState["GroupByImage"];
				if (o == null)
					return groupByImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["GroupByImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string GroupByImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.GroupByImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_UnGroupByImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(unGroupByImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string UnGroupByImage
		{
			get
			{ 
				object o = this.ViewState["UnGroupByImage"];
				if (o == null)
					return unGroupByImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["UnGroupByImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string UnGroupByImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.UnGroupByImage );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_GroupDownArrow")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(groupDownArrowDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string GroupDownArrow
		{
			get
			{ 
				object o = this.ViewState["GroupDownArrow"];
				if (o == null)
					return groupDownArrowDefault;

				return (string)o;
			}
			set 
			{
				this.ViewState["GroupDownArrow"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string GroupDownArrowResolved
		{
			get
			{ 
				return this.LocalImgPath( this.GroupDownArrow );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_GroupUpArrow")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(groupUpArrowDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string GroupUpArrow
		{
			get
			{ 
				object o = this.ViewState["GroupUpArrow"];
				if (o == null)
					return groupUpArrowDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["GroupUpArrow"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string GroupUpArrowResolved
		{
			get
			{ 
				return this.LocalImgPath( this.GroupUpArrow );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_SortAscending")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(sortAscendingDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string SortAscending
		{
			get
			{ 
				object o = this.ViewState["SortAscending"];
				if (o == null)
					return sortAscendingDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["SortAscending"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string SortAscendingResolved
		{
			get
			{ 
				return this.LocalImgPath( this.SortAscending );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_SortDescending")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(sortDescendingDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string SortDescending
		{
			get
			{ 
				object o = this.ViewState["SortDescending"];
				if (o == null)
					return sortDescendingDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["SortDescending"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string SortDescendingResolved
		{
			get
			{ 
				return this.LocalImgPath( this.SortDescending );
			}
		}

		[LocalizedDescription("LD_ImageUrls_P_BlankImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(blankImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string BlankImage
		{
			get
			{ 
				object o = this.ViewState["BlankImage"];
				if (o == null)
					return blankImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["BlankImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string BlankImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.BlankImage );
			}
		}

		/// <summary>
		/// Shares the blank image default with BlankImage but is stored under its own key, so the
		/// two can differ.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_RowLabelBlankImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(blankImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string RowLabelBlankImage
		{
			get
			{ 
				object o = this.ViewState["RowLabelBlankImage"];
				if (o == null)
					return blankImageDefault;
				return (string)o;
			}
			set 
			{ 
				this.ViewState["RowLabelBlankImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;

			}
		}
		internal string RowLabelBlankImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.RowLabelBlankImage );
			}
		}

		/// <summary>
		/// Also falls back to the blank image default under a key of its own.
		/// </summary>
		[LocalizedDescription("LD_ImageUrls_P_GridCornerImage")]
		[Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(blankImageDefault), System.ComponentModel.NotifyParentProperty(true)]
		public string GridCornerImage
		{
			get
			{ 
				object o = this.ViewState["GridCornerImage"];
				if (o == null)
					return blankImageDefault;

				return (string)o;
			}
			set 
			{ 
				this.ViewState["GridCornerImage"] = value.Replace("\\", "/");

				if (this.grid != null && this.grid.Site != null && this.grid.Site.DesignMode && this.grid.gridDesigner != null)
					this.grid.gridDesigner.IsDirty = true;
			}
		}
		internal string GridCornerImageResolved
		{
			get
			{ 
				return this.LocalImgPath( this.GridCornerImage );
			}
		}

		/// <summary>
		/// Drops every stored value, so each getter returns its default again. A fresh bag is
		/// created on the next access and resumes tracking if tracking had started.
		/// </summary>
		public void Reset()
		{
			this._viewState = null;
		}

		/// <summary>
		/// The clone's grid field is left null, so setting properties on the clone never marks a
		/// designer dirty.
		/// </summary>
		public ImageUrls Clone()
		{
			ImageUrls obj = new ImageUrls();
			obj.CopyFrom(this);
			return obj;
		}

		public ImageUrls CopyFrom(ImageUrls passin)
		{
			// Copying onto itself returns at once.
			if (passin == this)
				return this;

			// Getters supply defaults for unset entries, so the copy ends up with explicit entries
			// for all fifteen properties even where the source had none. If this object is
			// tracking, those entries are also included in its saved view state.
			this.CollapseImage =  passin.CollapseImage;
			this.ExpandImage = passin.ExpandImage;
			// Going through the setter again leaves the directory as it was, because it already
			// uses forward slashes and ends in a slash.
			this.ImageDirectory = passin.ImageDirectory;
			this.NewRowImage = passin.NewRowImage;
			this.CurrentRowImage = passin.CurrentRowImage;
			this.CurrentEditRowImage = passin.CurrentEditRowImage;
			this.GroupByImage = passin.GroupByImage;
			this.UnGroupByImage = passin.UnGroupByImage;
			this.GroupDownArrow = passin.GroupDownArrow;
			this.GroupUpArrow = passin.GroupUpArrow;
			this.SortAscending = passin.SortAscending;
			this.SortDescending = passin.SortDescending;
			this.BlankImage = passin.BlankImage;
			this.RowLabelBlankImage = passin.RowLabelBlankImage;
			this.GridCornerImage = passin.GridCornerImage;

			return this;

		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				// The bag is created on first use rather than in the constructor, so an object
				// that is never read or written saves no state.
				if (this._viewState == null)
				{
					// Passing false makes the bag's keys case-sensitive.
					this._viewState = new StateBag(false);
					// Tracking may have started before the bag existed; the saved flag carries it
					// over, so later changes are still recorded.
					if (this._isTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}
		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
		}
		/// <summary>
		/// Goes through the ViewState property, so loading into an untouched object first creates
		/// the bag.
		/// </summary>
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}
		object System.Web.UI.IStateManager.SaveViewState()
		{
			// A missing bag means no property was accessed since construction or Reset, so there
			// is nothing to save and null is returned.
			if (this._viewState != null)
				return ((IStateManager)this._viewState).SaveViewState();
			else
				return null;
		}
		void System.Web.UI.IStateManager.TrackViewState()
		{
			// The flag is set even without a bag, so a bag created later starts tracking too.
			this._isTrackingViewState = true;
			if (this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}

		private bool _isTrackingViewState;
		private StateBag _viewState;



	}


	// Added new struct for new ProcessRow event
	public struct ProcessRowParams
	{
		public bool SkipDescendants;
		public bool SkipSiblings;
		public bool TerminateExport;

		/// <summary>
		/// Because this is a struct, Reset clears only the instance it is called on; other copies
		/// keep their flags.
		/// </summary>
		internal void Reset()
		{
			this.SkipDescendants = false;
			this.SkipSiblings = false;
			this.TerminateExport = false;
		}
	}

	// added MaskEditor to be used with Column.Format property
	internal class MaskEditor : UITypeEditor 
	{
		// Added CultureInfo property that is set by the parent editor object.
		// It is used in the calculation of the masks.
		public System.Globalization.CultureInfo CultureInfo
		{
			get
			{
				// When no culture has been assigned, every mask is built from the current thread's
				// culture.
				return this.cultureInfo == null ? System.Globalization.CultureInfo.CurrentCulture : this.cultureInfo;
			}
			set
			{
				if (value != this.cultureInfo)
				{
					this.cultureInfo = value;
				}
			}
		}

		/// <summary>
		/// EditValue captures edSvc and column and ValueChanged uses them later, since the
		/// selection event carries no editing context of its own.
		/// </summary>
		IWindowsFormsEditorService edSvc = null;
		UltraGridColumn column = null;
		/// <summary>
		/// One list box is reused for every edit; EditValue clears and refills it each time.
		/// </summary>
		System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox();

		System.Globalization.CultureInfo cultureInfo = null;
		

		/// <summary>
		/// Order matters because an item's index is passed to GetInputMask. Position 0 has to stay
		/// Currency, 1 Date and so on up to 5 Time.
		/// </summary>
		private string[] MaskNames = new string[] {"Currency", "Date", "DateTime", "Integer", "Double", "Time"};

		public MaskEditor()
		{
			this.list.BorderStyle = BorderStyle.None;
			this.list.SelectedValueChanged += new EventHandler( this.ValueChanged );
			
			
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			// The drop-down is shown only when editing an UltraGridColumn with a service provider;
			// anything else returns the value untouched.
			if ( context != null && 
				context.Instance != null &&
				provider != null &&
				context.Instance is UltraGridColumn )
			{
				this.column = (UltraGridColumn)context.Instance;

				this.edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );

				if ( this.edSvc != null )
				{
					this.list.Items.Clear();

					// add the column masks
					for ( int i = 0; i < this.MaskNames.Length; i++)
					{
						int itemIndex = list.Items.Add( this.MaskNames[i] );

						// Preselects the entry whose freshly built mask equals the column's
						// current Format text. For example, a column already using the culture's
						// date mask opens with Date selected.
						if ( column.Format == GetInputMask( i )  )
							list.SelectedIndex = itemIndex;
					}

					// DropDownControl returns only once the drop-down closes, either through
					// ValueChanged or because the user dismisses it.
					this.edSvc.DropDownControl( this.list );
				}
			}

			// The incoming value is returned unchanged because the chosen mask is written straight
			// to column.Format by ValueChanged.
			return value; 
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			// Without an instance the base edit style applies, so no drop-down is offered.
			if ( context != null && context.Instance != null )
				return UITypeEditorEditStyle.DropDown;

			return base.GetEditStyle( context );
		}

		public override bool GetPaintValueSupported( ITypeDescriptorContext context )
		{
			return false;
		}

		private void ValueChanged( object sender, System.EventArgs e )
		{
			if ( this.edSvc != null ) 
			{
				// If nothing is selected, SelectedIndex is -1, which falls to GetInputMask's
				// default branch and sets Format to an empty string.
				this.column.Format = GetInputMask(this.list.SelectedIndex);
				this.edSvc.CloseDropDown();
			}
		}

		//----------- Property Masking Methods -------------------------------------//
		internal string GetInputMask(int defaultMaskNo) 
		{
			string theFormat = null;
			//check the type
			switch (defaultMaskNo) 
			{
				// Case numbers match the MaskNames positions.
				case 0:
					theFormat = CalcDefaultCurrencyMask();
					break;
				case 1:
					theFormat = CalcDefaultDateMask();
					break;
				case 2:
					// Joins the date and time masks with a space. For example, patterns "M/d/yyyy"
					// and "h:mm tt" with separators '/' and ':' give "MM/dd/yyyy hh:mm tt".
					theFormat = CalcDefaultDateMask() + " " + CalcDefaultTimeMask();
					break;
				case 3:
					// Integer is a fixed nine-place mask that does not depend on culture.
					theFormat = "#########";
					break;
				case 4:
					theFormat = CalcDefaultDoubleMask();
					break;
				case 5:
					theFormat = CalcDefaultTimeMask();
					break;
				default:
					// Any index outside 0 to 5 yields an empty format.
					theFormat = "";
					break;
			}

			return theFormat;
		}

		internal string CalcDefaultDateMask()
		{
			System.Globalization.CultureInfo ci = this.CultureInfo;
			string curPattern =  ci.DateTimeFormat.ShortDatePattern; //e.g. Swedish: "yyyy-MM-dd"
			string retVal = null;

			// A null or empty pattern skips straight to the fallback below.
			if (curPattern != null && curPattern.Length > 0) 
			{
				// The branches below place "MM", "dd" and the year by the positions of the first
				// month, day and year letters. A letter that is absent gives -1, which wins every
				// <= test below.
				int curIndexOfMonthKey = curPattern.IndexOfAny(new char[]{'m', 'M'});
				int curIndexOfDayKey = curPattern.IndexOfAny(new char[]{'d', 'D'});
				int curIndexOfYearKeyFirst = curPattern.IndexOfAny(new char[]{'y', 'Y'});
				// This is the distance from the first to the last year letter. "yyyy" gives 3 and
				// selects "yyyy", "yy" gives 1 and selects "yy", and no year letter gives 0 and
				// "yy".
				int curYearKeySize = curPattern.LastIndexOfAny(new char[]{'y', 'Y'}) - curIndexOfYearKeyFirst;
				string curYearPattern = (curYearKeySize > 2) ? "yyyy" : "yy";

				// Tracing "yyyy-MM-dd": month is at 5, day at 8 and year at 0, so the first two
				// tests fail and the year-first branch gives "yyyy/MM/dd", which the final swap
				// turns into "yyyy-MM-dd". For "M/d/yyyy" the month-first branch gives
				// "MM/dd/yyyy".
				if (curIndexOfMonthKey <= curIndexOfDayKey && curIndexOfMonthKey <= curIndexOfYearKeyFirst) 
				{
					if (curIndexOfDayKey < curIndexOfYearKeyFirst)
					{
						retVal = "MM/dd/" + curYearPattern;
					}
					else
					{
						retVal = "MM/" + curYearPattern + "/dd";
					}
				}
				else if (curIndexOfDayKey <= curIndexOfMonthKey && curIndexOfDayKey <= curIndexOfYearKeyFirst)
				{
					if (curIndexOfMonthKey < curIndexOfYearKeyFirst)
					{
						retVal = "dd/MM/" + curYearPattern;
					}
					else
					{
						retVal = "dd/" + curYearPattern + "/MM";
					}
				}
				else if (curIndexOfYearKeyFirst <= curIndexOfMonthKey && curIndexOfYearKeyFirst <= curIndexOfDayKey)
				{
					if (curIndexOfMonthKey < curIndexOfDayKey)
					{
						retVal = curYearPattern + "/MM/dd";
					}
					else
					{
						retVal = curYearPattern + "/dd/MM";
					}
				}
			}

			// One of the three positions is always the smallest, so a non-empty pattern always
			// picks a branch and this fallback serves only an empty pattern.
			if (retVal == null)
			{
				retVal = "MM/dd/yyyy";
			}

			// Each '/' in the mask is replaced by the first character of the culture's date
			// separator.
			return retVal.Replace('/', this.GetCultureChar('/'));
		}

		internal string CalcDefaultTimeMask()
		{
			bool containsSeconds = false;
			bool displayAmPm = false;
			System.Globalization.CultureInfo ci = this.CultureInfo;
			string curPattern =  ci.DateTimeFormat.ShortTimePattern;
			if (curPattern != null && curPattern.Length > 0) 
			{
				// Only whether seconds and an AM/PM designator appear is taken from the pattern.
				// The hour part is always "hh", so "HH:mm" also becomes "hh:mm".
				containsSeconds = (curPattern.IndexOfAny(new char[]{'s', 'S'}) >= 0);
				displayAmPm = (curPattern.IndexOfAny(new char[]{'t', 'T'}) >= 0);
			}
			string retVal = containsSeconds ? "hh:mm:ss" : "hh:mm";

			if (displayAmPm)
			{
				retVal += " tt";
			}

			// For example, "h:mm:ss tt" gives "hh:mm:ss tt", and each ':' is then replaced by the
			// culture's time separator.
			return retVal.Replace(':', this.GetCultureChar(':'));
		}

		internal string CalcDefaultCurrencyMask() 
		{
			System.Globalization.CultureInfo ci = this.CultureInfo;
			// The mask always has nine digit places. They are built from the units digit outward
			// in mainPart and reversed afterwards, so grouping is counted from the right.
			int maskLength = 9;
			System.Text.StringBuilder retVal = new System.Text.StringBuilder(15);
			retVal.Append(ci.NumberFormat.CurrencySymbol);
			retVal.Append(' ');
			int curGroupSize = 0;
			int charsProcessed = 0;
			int[] groupSizes = ci.NumberFormat.CurrencyGroupSizes;
			System.Text.StringBuilder mainPart = new System.Text.StringBuilder(15);

			for (int maskCounter = 0; maskCounter < maskLength; maskCounter++)
			{
				int curSize = 0;
				if (curGroupSize < groupSizes.Length)
				{
					curSize = groupSizes[curGroupSize];
				}
				else
				{
					curSize = groupSizes[groupSizes.Length - 1];
				}
				// A separator is inserted when the count since the last one reaches the current
				// group size, and past the end of groupSizes the last size repeats. With sizes
				// {3}, commas go before places 3 and 6, giving "0##,###,###", which reverses to
				// "###,###,##0".
				if (maskCounter == charsProcessed + curSize)
				{
					charsProcessed = maskCounter;
					mainPart.Append(',');
					curGroupSize++;
				}
				// The units place is '0', so at least one digit is always shown; every other place
				// is '#'.
				if (maskCounter == 0)
				{
					mainPart.Append('0');
				}
				else
				{
					mainPart.Append('#');
				}
			}
			for (int posFromEnd = mainPart.Length - 1; posFromEnd >= 0; posFromEnd--)
			{
				retVal.Append(mainPart[posFromEnd]);
			}

			// For example, currency symbol "$", group sizes {3} and 2 decimal digits give "$
			// ###,###,##0.00". The ',' and '.' here are written literally, not through
			// GetCultureChar.
			if (ci.NumberFormat.CurrencyDecimalDigits > 0)
			{
				retVal.Append('.');
				retVal.Append(new string('0', ci.NumberFormat.CurrencyDecimalDigits));
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Uses the same grouping walk as the currency mask, but every place is '#', there is no
		/// symbol and the decimals are '#'. For example, sizes {3} with 2 decimal digits give
		/// "###,###,###.##".
		/// </summary>
		internal string CalcDefaultDoubleMask()
		{
			System.Globalization.CultureInfo ci = this.CultureInfo;
			int maskLength = 9;
			System.Text.StringBuilder retVal = new System.Text.StringBuilder(15);
			int curGroupSize = 0;
			int charsProcessed = 0;
			// The group size can change after each separator. Sizes {3,2} put commas before places
			// 3, 5 and 7, and after reversal the mask reads "##,##,##,###".
			int[] groupSizes = ci.NumberFormat.NumberGroupSizes;
			System.Text.StringBuilder mainPart = new System.Text.StringBuilder(15);
			for (int maskCounter = 0; maskCounter < maskLength; maskCounter++)
			{
				int curSize = 0;
				if (curGroupSize < groupSizes.Length)
				{
					curSize = groupSizes[curGroupSize];
				}
				else
				{
					curSize = groupSizes[groupSizes.Length - 1];
				}
				if (maskCounter == charsProcessed + curSize)
				{
					charsProcessed = maskCounter;
					mainPart.Append(',');
					curGroupSize++;
				}
				mainPart.Append('#');
			}
			for (int posFromEnd = mainPart.Length - 1; posFromEnd >= 0; posFromEnd--)
			{
				retVal.Append(mainPart[posFromEnd]);
			}
			if (ci.NumberFormat.NumberDecimalDigits > 0) 
			{
				retVal.Append('.');
				retVal.Append(new String('#', ci.NumberFormat.NumberDecimalDigits));
			}

			return retVal.ToString();

		}

		// Moved function from Editor instance to the MaskEditor instance.

		internal char GetCultureChar(char c)
		{
			// Only the first character of each culture separator string is used, and any character
			// other than the four listed comes back unchanged.
			switch (c)
			{
				case '.':
					return this.CultureInfo.NumberFormat.NumberDecimalSeparator[0];
				case ',':
					return this.CultureInfo.NumberFormat.NumberGroupSeparator[0];
				case ':':
					return this.CultureInfo.DateTimeFormat.TimeSeparator[0];
				case '/':
					return this.CultureInfo.DateTimeFormat.DateSeparator[0];
			}
			return c;
		}
	}
}
