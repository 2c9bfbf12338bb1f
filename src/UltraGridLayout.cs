using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// The display layout of the grid: the objects and settings that shape how it looks and behaves.
	/// </summary>
	public class UltraGridLayout : WebComponentBase
	{
		#region Private Vars

		private UltraWebGrid grid;
		private Pager pager = new Pager();
		private AddNewBox addNewBox = new AddNewBox();
		private ClientSideEvents clientSideEvents = new ClientSideEvents();
		private ImageUrls images = new ImageUrls();
		private ActivationObject activationObject = new ActivationObject();
		private GridItemStyle frameStyle = new GridItemStyle();
		private GridItemStyle headerStyle = new GridItemStyle();
		private GridItemStyle headerStyleMerged = null;
		private UltraGridCell activeCell = null;
		private List<UltraGridCell> selectedCells = new List<UltraGridCell>();

		#endregion Private Vars

		/// <summary>
		/// Initializes the layout of <paramref name="grid"/> and tells its objects their owner.
		/// </summary>
		internal UltraGridLayout( UltraWebGrid grid )
		{
			this.grid = grid;
			this.pager.lo = this;
			this.addNewBox.lo = this;
			this.images.grid = grid;
		}

		#region Public Properties

		/// <summary>
		/// Gets the grid that owns the layout.
		/// </summary>
		[Browsable(false)]
		public UltraWebGrid Grid
		{
			get { return this.grid; }
		}

		/// <summary>
		/// Gets the pager.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Pager Pager
		{
			get { return this.pager; }
		}

		/// <summary>
		/// Gets the add-new box.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AddNewBox AddNewBox
		{
			get { return this.addNewBox; }
		}

		/// <summary>
		/// Gets the names of the client-side event handlers.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ClientSideEvents ClientSideEvents
		{
			get { return this.clientSideEvents; }
		}

		/// <summary>
		/// Gets the image URLs.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImageUrls Images
		{
			get { return this.images; }
		}

		/// <summary>
		/// Gets the look of the active cell.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ActivationObject ActivationObject
		{
			get { return this.activationObject; }
		}

		/// <summary>
		/// Gets the style of the grid's frame.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridItemStyle FrameStyle
		{
			get { return this.frameStyle; }
		}

		/// <summary>
		/// Gets the style of the column headers.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridItemStyle HeaderStyle
		{
			get { return this.headerStyle; }
		}

		/// <summary>
		/// Gets the header style merged, when MergeStyles, with the frame style.
		/// </summary>
		internal GridItemStyle HeaderStyleMerged
		{
			get
			{
				if ( this.headerStyleMerged == null )
				{
					this.headerStyleMerged = new GridItemStyle();
					this.headerStyleMerged.CopyFrom( this.HeaderStyle );
					if ( this.MergeStyles )
						this.headerStyleMerged.MergeWith( this.FrameStyle, "background;font;color" );
				}
				return this.headerStyleMerged;
			}
		}

		/// <summary>
		/// Gets or sets whether styles take their unset values from the outer styles.
		/// </summary>
		[DefaultValue(true), NotifyParentProperty(true)]
		public bool MergeStyles
		{
			get
			{
				object b = this.ViewState["MergeStyles"];
				return ( b == null ) ? true : (bool) b;
			}
			set
			{
				this.ViewState["MergeStyles"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the read-only mode of the grid.
		/// </summary>
		[DefaultValue(ReadOnlyModes.NotSet), NotifyParentProperty(true)]
		public ReadOnlyModes ReadOnly
		{
			get
			{
				object b = this.ViewState["ReadOnly"];
				return ( b == null ) ? ReadOnlyModes.NotSet : (ReadOnlyModes) b;
			}
			set
			{
				this.ViewState["ReadOnly"] = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the HTML follows the Section 508 accessibility rules.
		/// </summary>
		[DefaultValue(false), NotifyParentProperty(true)]
		public bool Section508Compliant
		{
			get
			{
				object b = this.ViewState["Section508Compliant"];
				return ( b == null ) ? false : (bool) b;
			}
			set
			{
				this.ViewState["Section508Compliant"] = value;
			}
		}

		/// <summary>
		/// Gets or sets how cells are selected where the band does not say.
		/// </summary>
		[DefaultValue(SelectType.Default), NotifyParentProperty(true)]
		public SelectType SelectTypeCellDefault
		{
			get
			{
				object b = this.ViewState["SelectTypeCellDefault"];
				return ( b == null ) ? SelectType.Default : (SelectType) b;
			}
			set
			{
				this.ViewState["SelectTypeCellDefault"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the active cell.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraGridCell ActiveCell
		{
			get { return this.activeCell; }
			set { this.activeCell = value; }
		}

		/// <summary>
		/// Gets the selected cells.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<UltraGridCell> SelectedCells
		{
			get { return this.selectedCells; }
		}

		#endregion Public Properties

		#region View state

		private IStateManager[] StateParts()
		{
			return new IStateManager[] { this.pager, this.addNewBox, this.clientSideEvents, this.images,
				this.activationObject, this.frameStyle, this.headerStyle };
		}

		/// <summary>
		/// Tracks the layout's values and those of each object it holds.
		/// </summary>
		public override void TrackViewState()
		{
			base.TrackViewState();
			foreach ( IStateManager part in this.StateParts() )
				part.TrackViewState();
		}

		/// <summary>
		/// Saves the layout's values and those of each object it holds; null when nothing changed.
		/// </summary>
		public override object SaveViewState()
		{
			IStateManager[] parts = this.StateParts();
			object[] states = new object[parts.Length + 1];
			bool changed = false;
			states[0] = base.SaveViewState();
			for ( int i = 0; i < parts.Length; i++ )
				states[i + 1] = parts[i].SaveViewState();
			foreach ( object state in states )
				changed |= state != null;
			return changed ? states : null;
		}

		/// <summary>
		/// Loads the layout's values and those of each object it holds.
		/// </summary>
		public override void LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;
			object[] states = (object[])savedState;
			IStateManager[] parts = this.StateParts();
			base.LoadViewState( states[0] );
			for ( int i = 0; i < parts.Length; i++ )
			{
				if ( states[i + 1] != null )
					parts[i].LoadViewState( states[i + 1] );
			}
		}

		#endregion View state
	}
}
