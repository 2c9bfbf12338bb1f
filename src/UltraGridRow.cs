using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// A row of the grid: its cells, its child rows and its settings, all kept in view state.
	/// </summary>
	public class UltraGridRow : IStateManager
	{
		#region Private Vars

		private bool isTrackingViewState;
		private StateBag viewState;
		private GridItemStyle style = null;
		private CellsCollection cells = new CellsCollection();
		private RowsCollection rows;
		internal RowsCollection parentCollection = null;

		#endregion Private Vars

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraGridRow"/> class.
		/// </summary>
		public UltraGridRow()
		{
			this.cells.Row = this;
			this.rows = new RowsCollection( null, this );
		}

		/// <summary>
		/// Initializes a new row that tracks view state when <paramref name="bTrack"/> is true.
		/// </summary>
		public UltraGridRow( bool bTrack ) : this()
		{
			if ( bTrack )
				this.TrackViewState();
		}

		#region Public Properties

		/// <summary>
		/// Gets the cells of the row.
		/// </summary>
		[Browsable(false)]
		public CellsCollection Cells
		{
			get { return this.cells; }
		}

		/// <summary>
		/// Gets the child rows, which belong to the same band.
		/// </summary>
		[Browsable(false)]
		public RowsCollection Rows
		{
			get { return this.rows; }
		}

		/// <summary>
		/// Gets the band of the row's collection.
		/// </summary>
		[Browsable(false)]
		public UltraGridBand Band
		{
			get { return ( this.parentCollection == null ) ? null : this.parentCollection.Band; }
		}

		/// <summary>
		/// Gets the collection that holds the row.
		/// </summary>
		[Browsable(false)]
		public RowsCollection ParentCollection
		{
			get { return this.parentCollection; }
		}

		/// <summary>
		/// Gets the row whose child the row is, or null.
		/// </summary>
		[Browsable(false)]
		public UltraGridRow ParentRow
		{
			get { return ( this.parentCollection == null ) ? null : this.parentCollection.ParentRow; }
		}

		/// <summary>
		/// Gets the position of the row in its collection.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get { return ( this.parentCollection == null ) ? -1 : this.parentCollection.IndexOf( this ); }
		}

		/// <summary>
		/// Gets the position of the row in its collection.
		/// </summary>
		internal int CollectionIndex
		{
			get { return this.Index; }
		}

		/// <summary>
		/// Gets or sets the data key of the row.
		/// </summary>
		[Browsable(false)]
		public object DataKey
		{
			get { return this.ViewState["DataKey"]; }
			set { this.ViewState["DataKey"] = value; }
		}

		/// <summary>
		/// Gets the style of the row.
		/// </summary>
		public GridItemStyle Style
		{
			get
			{
				if ( this.style == null )
					this.style = new GridItemStyle( this.isTrackingViewState );
				return this.style;
			}
		}

		/// <summary>
		/// Gets whether Style is set.
		/// </summary>
		[Browsable(false)]
		public bool HasStyle
		{
			get { return this.style != null; }
		}

		/// <summary>
		/// Gets whether the row is an odd row.
		/// </summary>
		public bool IsAlternate()
		{
			return this.Index % 2 == 1;
		}

		#endregion Public Properties

		#region State Mgmt

		/// <summary>
		/// Gets the values of the row.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					this.viewState = new StateBag( false );
					if ( this.isTrackingViewState )
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		/// <summary>
		/// Gets whether changes to the row are tracked.
		/// </summary>
		public bool IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		/// <summary>
		/// Marks the row's values, style, cells and child rows dirty, so all of it is saved.
		/// </summary>
		internal void SetDirty()
		{
			if ( this.viewState != null )
				this.viewState.SetDirty( true );
			if ( this.style != null )
			{
				GridItemStyle values = new GridItemStyle();
				values.CopyFrom( this.style );
				this.style.Reset();
				this.style.CopyFrom( values );
			}
			this.cells.changes.Clear();
			for ( int i = 0; i < this.cells.Count; i++ )
			{
				this.cells.changes.Add( UltraWebGrid.CreateCollectionChangeTriplet( (ushort)CollectionChangeType.Add, (uint)i, 0 ) );
				this.cells[i].SetDirty();
			}
			foreach ( UltraGridRow row in this.rows )
				row.SetDirty();
		}

		/// <summary>
		/// Tracks the row's values, style, cells and child rows.
		/// </summary>
		protected virtual void TrackViewState()
		{
			this.isTrackingViewState = true;
			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
			if ( this.style != null )
				((IStateManager)this.style).TrackViewState();
			((IStateManager)this.cells).TrackViewState();
			((IStateManager)this.rows).TrackViewState();
		}

		/// <summary>
		/// Saves the row's values, style, cells and child rows; null when nothing changed.
		/// </summary>
		protected virtual object SaveViewState()
		{
			object[] state = new object[]
				{
					( this.viewState == null ) ? null : ((IStateManager)this.viewState).SaveViewState(),
					( this.style == null ) ? null : ((IStateManager)this.style).SaveViewState(),
					((IStateManager)this.cells).SaveViewState(),
					((IStateManager)this.rows).SaveViewState()
				};
			foreach ( object part in state )
			{
				if ( part != null )
					return state;
			}
			return null;
		}

		/// <summary>
		/// Loads the row's values, style, cells and child rows.
		/// </summary>
		protected virtual void LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;
			object[] state = (object[])savedState;
			if ( state[0] != null )
				((IStateManager)this.ViewState).LoadViewState( state[0] );
			if ( state[1] != null )
				((IStateManager)this.Style).LoadViewState( state[1] );
			((IStateManager)this.cells).LoadViewState( state[2] );
			((IStateManager)this.rows).LoadViewState( state[3] );
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.LoadViewState( object savedState )
		{
			this.LoadViewState( savedState );
		}

		#endregion State Mgmt
	}

	/// <summary>
	/// A list of rows: the grid's rows or the child rows of a row.
	/// </summary>
	public class RowsCollection : IStateManager, IEnumerable
	{
		private ArrayList list = new ArrayList();
		private bool isTrackingViewState;
		private bool rowsAdded = false;
		private UltraWebGrid grid;
		private UltraGridRow parentRow;

		internal RowsCollection( UltraWebGrid grid, UltraGridRow parentRow )
		{
			this.grid = grid;
			this.parentRow = parentRow;
		}

		/// <summary>
		/// Gets the row at the index.
		/// </summary>
		public UltraGridRow this[int index]
		{
			get { return (UltraGridRow)this.list[index]; }
		}

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>
		/// Gets the band of the rows: the parent row's band, or the grid's first band.
		/// </summary>
		public UltraGridBand Band
		{
			get
			{
				if ( this.parentRow != null )
					return this.parentRow.Band;
				if ( this.grid != null && this.grid.Bands.Count > 0 )
					return this.grid.Bands[0];
				return null;
			}
		}

		/// <summary>
		/// Gets the row whose children these are, or null.
		/// </summary>
		public UltraGridRow ParentRow
		{
			get { return this.parentRow; }
		}

		/// <summary>
		/// Adds a row; when tracking, the row tracks and is saved whole.
		/// </summary>
		public int Add( UltraGridRow row )
		{
			row.parentCollection = this;
			int index = this.list.Add( row );
			if ( this.isTrackingViewState )
			{
				this.rowsAdded = true;
				((IStateManager)row).TrackViewState();
				row.SetDirty();
			}
			return index;
		}

		/// <summary>
		/// Returns the position of the row, or -1.
		/// </summary>
		public int IndexOf( UltraGridRow row )
		{
			return this.list.IndexOf( row );
		}

		/// <summary>
		/// Returns an enumerator over the rows.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		#region State Mgmt

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.isTrackingViewState = true;
			foreach ( UltraGridRow row in this.list )
				((IStateManager)row).TrackViewState();
		}

		/// <summary>
		/// Lists each row's state with whether it is a GroupByRow; null when no row was added
		/// while tracking and none changed.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			ArrayList states = new ArrayList( this.list.Count );
			bool changed = this.rowsAdded;
			foreach ( UltraGridRow row in this.list )
			{
				object state = ((IStateManager)row).SaveViewState();
				changed |= state != null;
				states.Add( new Pair( row is GroupByRow, state ) );
			}
			return changed ? states : null;
		}

		/// <summary>
		/// Creates the missing rows of the right class, adds them, then loads each row.
		/// </summary>
		void IStateManager.LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;
			ArrayList states = (ArrayList)savedState;
			for ( int i = this.list.Count; i < states.Count; i++ )
			{
				bool groupBy = (bool)((Pair)states[i]).First;
				this.Add( groupBy ? new GroupByRow( this.isTrackingViewState ) : new UltraGridRow( this.isTrackingViewState ) );
			}
			for ( int i = 0; i < states.Count; i++ )
				((IStateManager)this[i]).LoadViewState( ((Pair)states[i]).Second );
		}

		#endregion State Mgmt
	}
}
