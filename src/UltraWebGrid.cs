using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// The grid server control: bands and columns from markup, rows kept in view state, paging and
	/// add-new through postbacks.
	/// </summary>
	[ParseChildren(true)]
	public class UltraWebGrid : WebControl, IPostBackEventHandler
	{
		#region Private Vars

		private UltraGridLayout displayLayout;
		private BandsCollection bands;
		private RowsCollection rows;

		/// <summary>
		/// The designer of the grid; set only by a design-time designer.
		/// </summary>
		internal ControlDesigner gridDesigner = null;

		#endregion Private Vars

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraWebGrid"/> class.
		/// </summary>
		public UltraWebGrid()
		{
			this.displayLayout = new UltraGridLayout( this );
			this.bands = new BandsCollection( this );
			this.rows = new RowsCollection( this, null );
		}

		#region Public Properties

		/// <summary>
		/// Gets the display layout.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraGridLayout DisplayLayout
		{
			get { return this.displayLayout; }
		}

		/// <summary>
		/// Gets the bands.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BandsCollection Bands
		{
			get { return this.bands; }
		}

		/// <summary>
		/// Gets the rows of the first band.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RowsCollection Rows
		{
			get { return this.rows; }
		}

		/// <summary>
		/// Raised when a postback moves to another page.
		/// </summary>
		public event EventHandler PageIndexChanged;

		#endregion Public Properties

		#region Collection change triplets

		/// <summary>
		/// Packs a collection change: its type, the index and an extra value.
		/// </summary>
		public static ulong CreateCollectionChangeTriplet( ushort type, uint index, ushort extra )
		{
			return ( (ulong)type << 48 ) | ( (ulong)extra << 32 ) | index;
		}

		/// <summary>
		/// Returns the type of a packed collection change.
		/// </summary>
		public static ushort GetOperationTypeFromCollectionChangeTriplet( ulong triplet )
		{
			return (ushort)( triplet >> 48 );
		}

		/// <summary>
		/// Returns the index of a packed collection change.
		/// </summary>
		public static uint GetIndexFromCollectionChangeTriplet( ulong triplet )
		{
			return (uint)( triplet & 0xFFFFFFFF );
		}

		#endregion Collection change triplets

		#region Postback

		/// <summary>
		/// Handles "Page:N", which moves to page N, and "AddNew", which appends a row.
		/// </summary>
		public void RaisePostBackEvent( string eventArgument )
		{
			if ( eventArgument == "AddNew" )
			{
				this.Rows.Add( new UltraGridRow() );
			}
			else if ( eventArgument != null && eventArgument.StartsWith( "Page:" ) )
			{
				this.DisplayLayout.Pager.CurrentPageIndex = Int32.Parse( eventArgument.Substring( 5 ) );
				if ( this.PageIndexChanged != null )
					this.PageIndexChanged( this, EventArgs.Empty );
			}
		}

		#endregion Postback

		#region Rendering

		/// <summary>
		/// Counts the pages and builds the template cells before rendering.
		/// </summary>
		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			Pager pager = this.DisplayLayout.Pager;
			if ( pager.AllowPaging && !pager.AllowCustomPaging )
				pager.PageCount = Math.Max( 1, ( this.Rows.Count + pager.PageSize - 1 ) / pager.PageSize );

			this.Controls.Clear();
			UltraGridBand band = this.Rows.Band;
			if ( band == null )
				return;
			foreach ( UltraGridColumn column in band.Columns )
			{
				TemplatedColumn templated = column as TemplatedColumn;
				if ( templated == null || templated.CellTemplate == null )
					continue;
				templated.CellItems.Clear();
				foreach ( UltraGridRow row in this.Rows )
				{
					CellItem item = new CellItem( row.Cells[templated.Index] );
					templated.CellTemplate.InstantiateIn( item );
					templated.CellItems.Add( item );
					this.Controls.Add( item );
					item.DataBind();
				}
			}
		}

		/// <summary>
		/// Renders down-level HTML to an Html32TextWriter, else the DHTML grid.
		/// </summary>
		protected override void Render( HtmlTextWriter writer )
		{
			if ( writer is Html32TextWriter )
				new RenderDnLvlHTML( this, writer ).Render();
			else
				new RenderDHTMLGrid( this, writer ).Render();
		}

		#endregion Rendering

		#region View state

		/// <summary>
		/// Tracks the control, its layout and its rows.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.DisplayLayout).TrackViewState();
			((IStateManager)this.Rows).TrackViewState();
		}

		/// <summary>
		/// Saves the control, its layout and its rows.
		/// </summary>
		protected override object SaveViewState()
		{
			Triplet state = new Triplet( base.SaveViewState(),
				((IStateManager)this.DisplayLayout).SaveViewState(),
				((IStateManager)this.Rows).SaveViewState() );
			if ( state.First == null && state.Second == null && state.Third == null )
				return null;
			return state;
		}

		/// <summary>
		/// Loads the control, its layout and its rows.
		/// </summary>
		protected override void LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;
			Triplet state = (Triplet)savedState;
			base.LoadViewState( state.First );
			((IStateManager)this.DisplayLayout).LoadViewState( state.Second );
			((IStateManager)this.Rows).LoadViewState( state.Third );
		}

		#endregion View state
	}
}
