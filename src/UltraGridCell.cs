using System;
using System.Web.UI;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Represents a cell in the UltraWebGrid.
	/// </summary>
	public class UltraGridCell : KeyedObjectBase, IStateManager
	{
		private bool _isTrackingViewState;
		private StateBag _viewState;
		private GridItemStyle style = null;
		private GridItemStyle styleMerged = null;

		/// <summary>
		/// The constructor for UltraGridCell.
		/// </summary>
		public UltraGridCell()
		{
		}

		/// <summary>
		/// The additional constructor for the ultragridcell that takes whether Tracking is on or off.
		/// </summary>
		/// <param name="bTrackViewState">A boolean specifying whether tracking is to be enabled or disabled.</param>
		public UltraGridCell( bool bTrackViewState )
		{
			if (bTrackViewState)
			{
				this.TrackViewState();
			}
		}

		/// <summary>
		/// The constructor for the UltraGridCell that takes an object as the value of the cell.
		/// </summary>
		/// <param name="val">The value of the cell object as an object</param>
		public UltraGridCell( object val)
		{
			this.Value = val;
		}
		#region  Public Properties
		/// <summary>
		/// Gets or sets a value indicating if this cell is active.
		/// </summary>
		[
		NotifyParentProperty( true ),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(false)
		]
		public bool Activated {
			get { return this.Column != null && this.Column.Band.Layout.ActiveCell == this;}
			set {
				if ( value )
					this.Activate();
				else {
					if (this.Activated && this.Column != null)
						this.Column.Band.Layout.ActiveCell = null;
				}
			}
		}

		/// <summary>
		/// The ultragridband that this cell is contained within.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public UltraGridBand Band
		{
			get{ 
				if (this.Row == null)
					return null;
				return this.Row.Band;
			}
		}

		/// <summary>
		/// Gets the column that this cell is associated with.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public UltraGridColumn	Column
		{
			get{ 
				// The column is found by this cell's position in its collection, so cell i always
				// maps to Columns[i]. Inserting or removing cells shifts which column every later
				// cell reports.
				if ( (this.PrimaryCollection == null) || (((CellsCollection)this.PrimaryCollection).Row == null) || (((CellsCollection)this.PrimaryCollection).Row.Band == null) )
					return null;
				else
					return ((CellsCollection)this.PrimaryCollection).Row.Band.Columns[this.PrimaryCollection.IndexOf(this)];
			}
		}

		/// <summary>
		/// A flag indicating that this cell's value has been changed by the client.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool DataChanged {
			get { 
				object obj = ViewState["DataChanged"];
				return (obj != null && (bool)obj == true );
			}
			set {
				ViewState["DataChanged"] = value;
			}
		}

		/// <summary>
		/// Returns or sets the current value of the tag property.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)		
		]
		public object Tag 
		{
			get {return this.ViewState["Tag"];}
			set {this.ViewState["Tag"] = value;}
		}

		/// <summary>
		/// Gets or sets the text of this cell represented as a string.
		/// </summary>
		[
		LocalizedCategory("LC_Data"), 
		DefaultValue( null ),
		LocalizedDescription("LD_UltraGridCell_P_Text"),
		NotifyParentProperty( true )
		]
		public string	Text 
		{
			get
			{ 
				if ( Column != null )
					return Column.GetText(this.Value);
				else
				{
					if (this.Value != null)
					{	
						// Dates are formatted with a fixed en-US culture when there is no column,
						// so the text does not vary with the server culture.
						if (this.Value is System.DateTime)
							return ((System.DateTime)this.Value).ToString(CultureInfo.CreateSpecificCulture("en-US"));
						else
							return this.Value.ToString();
					}
				}
				return null;
			}
			set
			{ this.Value = value; }
		}


		/// <summary>
		/// Gets or sets the value of this cell
		/// </summary>
		[
		LocalizedDescription("LD_UltraGridCell_P_Value"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public object Value
		{ 
			get	
			{	
				return this.ViewState["Value"]; 
			}
			set	
			{ 
				this.ViewState["Value"] = value;
				if (this.Row != null && this.Column != null)
				{
					if (this.Column is TemplatedColumn)
					{
						TemplatedColumn col = (TemplatedColumn)this.Column;
						int index = this.Row.CollectionIndex;
						if (index >= 0 && col.CellTemplate != null && col.CellItems != null && index < col.CellItems.Count && col.CellItems[index] != null)
							((CellItem)col.CellItems[index]).DataBind();
					}
					// Keeps the row's DataKey in sync. A single key field stores the value
					// directly. A comma list such as "A,B" stores an object array with one slot
					// per key. Setting column B's cell fills slot 1 and creates the array if
					// DataKey was null or not an array.
					if (Band != null && Band.DataKeyField != null && Band.DataKeyField.Length > 0)
					{
						string[] keys = this.Band.DataKeyField.Split(',');
						// The comparison is against the whole DataKeyField string, so a single-key
						// match uses the raw setting.
						if (keys.Length == 1 && this.Column.BaseColumnName == this.Band.DataKeyField) 
						{
							this.Row.DataKey = value;
						}
						else
						{
							int i;
							for (i = 0; i < keys.Length; i++)
							{
								if (keys[i] == this.Column.BaseColumnName)
								{
									break;
								}
							}
							if (i < keys.Length)
							{
								// A DataKey that is not an object array is replaced, which
								// discards any scalar key already stored.
								if (this.Row.DataKey == null || !(this.Row.DataKey is object[]))
									this.Row.DataKey = new object[keys.Length];
								((object[])this.Row.DataKey)[i] = value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the row to which this cell belongs.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public UltraGridRow		Row
		{
			get{ return PrimaryCollection != null ? ((CellsCollection)this.PrimaryCollection).Row : null;}
		}

		
		/// <summary>
		/// Gets or sets the style of this cell.
		/// </summary>
		[
		LocalizedDescription("LD_UltraGridCell_P_Style"),
		LocalizedCategory("LC_Appearance"),
		Editor("Infragistics.WebUI.Design.StyleEditor, Infragistics.WebUI.Design.v1.1, Version=1.1.20042.26, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		PersistenceModeAttribute(PersistenceMode.InnerProperty)
		]
		public GridItemStyle Style
		{
			get{ 
				if (this.style == null)
				{
					this.style = new GridItemStyle(this.IsTrackingViewState);
				}
				return style;
			}
			set{ style = value;}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal GridItemStyle StyleMerged
		{
			get
			{
				// The merged style is computed once and cached. Later changes to the cell, column
				// or row style are not reflected until StyleMerged is set to null.
				if (this.styleMerged == null)
				{
					this.styleMerged = new GridItemStyle();
					// The base style comes from the first one present, checked in order: cell,
					// column cell style, row.
					if (this.HasStyle)
					{
						styleMerged.CopyFrom(this.Style);
					}
					else if (this.Column != null && this.Column.HasCellStyle)
					{
						styleMerged.CopyFrom(this.Column.CellStyle);
					}
					else if (this.Row != null && this.Row.HasStyle)
					{
						styleMerged.CopyFrom(this.Row.Style);
					}

					// When MergeStyles is on, the column, row and band row or alternate style are
					// merged in after the base in that order. MergeWith is assumed to fill only
					// unset values, so earlier sources take precedence.
					if (this.Band != null && this.Band.Layout.MergeStyles)
					{
						if (this.Column != null && this.Column.HasCellStyle)
						{
							styleMerged.MergeWith(this.Column.CellStyle);
						}
						if (this.Row != null && this.Row.HasStyle)
						{
							styleMerged.MergeWith(this.Row.Style);
						}
						if (this.Row != null)
						{
							if (this.Row.IsAlternate())
							{
								styleMerged.MergeWith(this.Band.RowAlternateStyleMerged);
							}
							else
							{
								styleMerged.MergeWith(this.Band.RowStyleMerged);
							}
						}
					}
				}
				return this.styleMerged;
			}
			set{ 			
				this.styleMerged = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether this cell is select,
		/// </summary>
		[
		Browsable(false),
		NotifyParentProperty( true ),
		DefaultValue( false ),
		LocalizedDescription("LD_UltraGridCell_P_Selected")
		]
		public bool Selected {
		
			get {
				
				return ( ( this.Band != null ) && ( this.Band.Layout != null ) && this.Band.Layout.SelectedCells.Contains(this) );
			}
			set{ 
				if ( this.Band != null && this.Band.Layout != null ) {
					if ( value ) {
						// The cell is added, once, before the select type is checked. For Single the
						// other cells are then cleared and this one stays selected; None takes it out again.
						if ( !this.Band.Layout.SelectedCells.Contains(this) )
							this.Band.Layout.SelectedCells.Add(this);

						SelectType st = this.Band.SelectTypeCell;
						if ( st == SelectType.Default )
							st = this.Band.Layout.SelectTypeCellDefault;
						if ( st == SelectType.None )
							this.Band.Layout.SelectedCells.Remove(this);
						if ( st == SelectType.Default || st == SelectType.None )
							return;
						else if ( st == SelectType.Single ) {
							this.Band.Layout.SelectedCells.Clear();
							this.Band.Layout.SelectedCells.Add(this);
							return;
						}
					}
					else
						this.Band.Layout.SelectedCells.Remove(this);
				}
			}
		}
		/// <summary>
		/// A boolearn accesor to determine whether this cell has a style or not.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool		HasStyle {
			get {return this.style != null;}
		}

		/// <summary>
		/// Gets or Sets the number of Columns this cell spans.
		/// </summary>
		[
		NotifyParentProperty( true ),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(1),
		LocalizedDescription("LD_UltraGridCell_P_ColSpan")
		]
		public int ColSpan
		{
			get
			{ 
				object obj = this.ViewState["ColSpan"];
				if (obj != null)
					return (int)obj;
				else
					return 1;
			}
			set	{
					if (value > 0)
					{
						if (this.Column != null)
						{
							// A column span is accepted only if it fits in the columns from this
							// one to the end. For example, with 5 columns at index 3, the span can
							// be at most 2. Values that do not fit, or a column with MergeCells,
							// are ignored without error. Zero and negative values are always
							// ignored.
							if (!(this.Column.MergeCells) && value <= this.Column.Band.Columns.Count - this.Column.Index)
								this.ViewState["ColSpan"] = value;
						}
						else
							this.ViewState["ColSpan"] = value;
					}
				}
		}

		/// <summary>
		/// Gets or Sets the number of rows this cell spans.
		/// </summary>
		[
		LocalizedDescription("LD_UltraGridCell_P_RowSpan"),
		LocalizedCategory("LC_Behavior"),
		DefaultValue(1),
		NotifyParentProperty( true )
		]
		public int RowSpan
		{
			get
			{ 
				object obj = this.ViewState["RowSpan"];
				if (obj != null)
					return (int)obj;
				else
					return 1;
			}
			set	{
					if (value > 0)
					{
						if (this.Row != null && this.Column != null)
						{
							// The row span is limited to the rows from this row to the end of its
							// parent collection, in the same way as ColSpan.
							if (!(this.Column.MergeCells) && value <= this.Row.ParentCollection.Count - this.Row.Index)
								this.ViewState["RowSpan"] = value;
						}
						else
							this.ViewState["RowSpan"] = value;
					}
				}
		}

		/// <summary>
		/// Determines whether this cell is editable.
		/// </summary>
		[
		NotifyParentProperty( true ),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraGridCell_P_AllowEditing"),
		DefaultValue( AllowEditing.NotSet )
		]
		public AllowEditing		AllowEditing
		{
			get
			{ 
				object obj = this.ViewState["AllowEditing"];
				if (obj != null)
					return (AllowEditing)obj;
				else
					return AllowEditing.NotSet;
			}
			set	{

					if (Column != null && Column.Band != null && Column.Band.Layout != null)
					{
						// While the layout has any ReadOnly mode set, AllowEditing.Yes is silently
						// dropped; other values are still stored.
						if (Column.Band.Layout.ReadOnly == ReadOnlyModes.NotSet || value != AllowEditing.Yes) 
							this.ViewState["AllowEditing"] = value;
					}
					else
						this.ViewState["AllowEditing"] = value;
				}
		}

		internal int CellItemIndex
		{
			get
			{ 
				object obj = this.ViewState["CellItemIndex"];
				if (obj != null)
					return (int)obj;
				else
					return -1;
			}
			set	{this.ViewState["CellItemIndex"] = value;}
		}

		/// <summary>
		/// Gets or Sets the Title for this cell
		/// </summary>
		[
		DefaultValue( null ),
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_UltraGridCell_P_Title"),
		NotifyParentProperty( true )
		]
		public string Title
		{
			get
			{ 
				object obj = this.ViewState["Title"];
				if (obj != null)
					return (string)obj;
				else
					return null;
			}
			set	{this.ViewState["Title"] = value;}
		}

		/// <summary>
		/// Gets or Sets the Key for this cell.
		/// </summary>
		[
		NotifyParentProperty( true ),
		LocalizedCategory("LC_Data"),
		DefaultValue( null )
		]
		public override string Key {
			get {
				object obj = this.ViewState["Key"];
				if (obj == null)
				{
					// With no Key of its own, the cell falls back to its column's key, or null
					// when it has no column.
					if (this.Column == null)
						return null;
					return this.Column.Key;
				}
				return (string)obj;
			}
			set { this.ViewState["Key"] = value;}
		}
		#endregion  Public Properties

		#region Methods
		public override string ToString()
		{
			// "CellText" is treated like empty text and shown as "Cell".
			if (this.Text == null || this.Text.Length == 0 || this.Text == "CellText")
				return "Cell";
			return this.Text;
		}

		/// <summary>
		/// Makes this cell active and selects it
		/// </summary>	
		public void	Activate()
		{
			// This throws when the cell has no column, unlike the Activated getter, which guards
			// against that.
			this.Column.Band.Layout.ActiveCell = this;
		}

		/// <summary>
		/// Returns the formatted text of the cell based on the settings of the column and of rhe cell.
		/// </summary>
		/// <returns>The formatted Text of the cell.</returns>
		public string GetText()
		{
			if (this.Column == null)
				return "";
			return this.Column.GetFormattedText(this.Value);
		}

		public UltraGridCell CopyFrom(UltraGridCell cell)
		{
			if ( cell == this )
				return this;

			// Key is copied here, so the conditional copy below repeats the same assignment.
			this.AllowEditing = cell.AllowEditing;
			this.DataChanged = cell.DataChanged;
			this.Key = cell.Key;
			this.Tag = cell.Tag;
			this.Value = cell.Value;
			this.ColSpan = cell.ColSpan;
			this.RowSpan = cell.RowSpan;
			this.Title = cell.Title;

			if ( cell.Column != null && cell.Key != cell.Column.Key )
				this.Key = cell.Key;

			// The existing style is reset before copying, so a target with a style but a source
			// without ends up with a default style rather than keeping its own.
			if (this.HasStyle)
				this.Style.Reset();

			if ( cell.HasStyle )
				this.Style.CopyFrom(cell.Style);

			return this;
		}

        /// <summary>
        /// Resets this cell. Clears all viewstate and the cells styles, etc.
        /// </summary>
        public void Reset()
        {
            // Dropping the bag also drops tracking on the bag. A new bag is created later and
            // tracks again only if _isTrackingViewState is still set.
            this._viewState = null;
            this.style = null;
        }

        /// <summary>
        /// A method to determine if the specified cell is editable using the AllowEditing setting for the cell or the allowediting of the column this cell is associated with.
        /// Also it will check to see if the layout is in readonly mode
        /// </summary>
        /// <returns>A boolean indicating whether or not the cell is editable.</returns>
        public bool IsEditable()
        {
            if (this.AllowEditing != AllowEditing.NotSet)
                return this.AllowEditing == AllowEditing.Yes;
            // This throws when AllowEditing is NotSet and the cell has no column.
            return this.Column.IsEditable();
        }
		#endregion Methods

		#region State Mgmt

		#region Serialization and Deserialization support

		/// <summary>
		/// A sepcial type StateBag that contains the modified view state values of the cell.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		protected StateBag ViewState
		{
			get 
			{
				if (this._viewState == null)
				{
					// The bag is created lazily and starts tracking only if tracking was already
					// requested, so values set earlier are not marked dirty.
					this._viewState = new StateBag(false);
					if (this._isTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}

		/// <summary>
		/// Internal.
		/// </summary>
		internal void SetDirty() {
			// Marks every stored key dirty, so a cell added to a tracked collection saves its full
			// state rather than only later changes.
			if (_viewState != null)
				foreach (string key in _viewState.Keys)
					_viewState.SetItemDirty(key, true);
		}

		protected bool IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
			set
			{
				this._isTrackingViewState = value;
			}
		}
		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}


		protected virtual void LoadViewState(object savedState)
		{
			if (savedState == null)
			{
				return;
			}
			object[] state = (object[])savedState;
			// The state must be the two-element array produced by SaveViewState: [0] the bag, [1]
			// the style.
			if (state.Length != 2)
			{
				throw new ArgumentException("Invalid ViewState");
			}
			if (state[0] != null)
			{
				((IStateManager)this.ViewState).LoadViewState(state[0]);
			}
			// Reading Style creates the style when it is missing, so a saved style always has
			// somewhere to load into.
			if (state[1] != null)
			{
				((IStateManager)this.Style).LoadViewState(state[1]);
			}
		}
		void IStateManager.LoadViewState(object savedState)
		{
			this.LoadViewState(savedState);
		}
		
		protected virtual object SaveViewState() {
			object viewStateObj = null;
			object styleObj = null;
			if (this._viewState != null)
			{
				viewStateObj = ((IStateManager)this._viewState).SaveViewState();
			}
			// The style is saved only if it already exists, so reading Style alone does not add an
			// empty entry.
			if (HasStyle)
			{
				styleObj = ((IStateManager)this.Style).SaveViewState();
			}

			if (viewStateObj != null || styleObj != null)
			{
				object[] state = new object[2];
				state[0] = viewStateObj;
				state[1] = styleObj;
				return state;
			}

			return null;
		}
		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		protected virtual void TrackViewState()
		{
			this._isTrackingViewState = true;
			if (this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
			if (HasStyle)
			{
				((IStateManager)this.Style).TrackViewState();
			}
		}
		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}
		#endregion Serialization and Deserialization support
		#endregion
	}
	
	/// <summary>
	/// Represents an Ordered list of unique cell objects sorted by Index.
	/// </summary>

	[
	PersistenceModeAttribute(PersistenceMode.InnerProperty),
	]
	public class CellsCollection : KeyedObjectCollectionBase, IStateManager, System.Collections.IEnumerable
	{
		private UltraGridRow row;

		public CellsCollection()
		{
		}

		/// <summary>
        /// CellsCollection constructor
		/// </summary>
		/// <param name="bTrack">A boolean value indicating viewstate tracking.</param>
		public CellsCollection( bool bTrack )
		{
			if (bTrack)
				((IStateManager)this).TrackViewState();
		}

		#region Enumerator wrapper
		/// <summary>
		/// Returns an enumerator to iterate through the collection.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new CellEnumerator(this);
		}
		#endregion Enumerator wrapper

		#region Enumerator Class

		private class CellEnumerator: System.Collections.IEnumerator
		{
			public CellEnumerator(CellsCollection theCells)
			{
				this.theCells = theCells;
				this.location = -1;
			}

			public bool MoveNext()
			{
				this.location++;
				if (this.location >= this.theCells.Count)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Get the current enumerated object
			/// </summary>
			public object Current
			{
				get
				{
					if (this.location >= this.theCells.Count)
					{
						return null;
					}
					return this.theCells[location];
				}
			}

			/// <summary>
			/// Reset the enumerated object    
			/// </summary>
			public void Reset()
			{
				this.location = -1;
			}
		
			private CellsCollection theCells;
			private int location;
		}
		#endregion Enumerator Class

		/// <summary>
		/// Returns false.
		/// </summary>
		public override bool IsReadOnly 
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the cell at the specified zero-based index.
		/// </summary>
		public UltraGridCell this[int index]
		{
			get
			{
				// Indices at or past Count but below the band's column count create blank cells on
				// demand up to that index. Negative or out-of-range indices return null. This
				// needs Row and its Band to be set.
				if (index >= this.Count || index < 0)
				{
					if (index < 0)
						return null;
					
					// Check against the existing columns...

					int colCount = this.Row.Band.Columns.Count;
					if ( index > colCount - 1 )
						return null;

					for (int i = this.Count; i <= index; i++)
						this.Add();
				}
				return (UltraGridCell)this.List[index];
			}
		}

		/// <summary>
		/// Gets the cell with the specified key.
		/// </summary>
		public UltraGridCell FromKey(string key)
		{
			int i = 0;

			for (i = 0; i < this.Count; i++)
				if (this[i].Key == key)
					break;
			if (i < this.Count)
				return this[i];

			// Not found so automatically create... 
			UltraGridColumn	col = this.Row.Band.Columns.FromKey(key);
			if (col == null)
				return null;
			i = col.Index;
			if (i < 0)
				return null;
			// A cell is auto-created only when its column index is at or beyond Count. If the
			// column's slot already exists under a different key, null is returned.
			if (i >= this.Count)
			{
				for (int z = this.Count; z <= i; z++)
					this.Add();
				return this[i];
			}
			else
				return null;
		}

		/// <summary>
		/// Adds the specified cell to the collection.
		/// </summary>
		public int Add(UltraGridCell cell)
		{
			// Cells already in the collection are rejected, and Add returns -1.
			if (index(cell) == -1)
			{
				if ( (this.Row != null && this.Row.IsTrackingViewState) || this.IsTrackingViewState )
				{
					((IStateManager)cell).TrackViewState();
				}
				if (this.IsTrackingViewState)
				{
					// The change records the position the cell will take, which is the current
					// Count.
					this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Add, (uint)this.Count, 0));
					cell.SetDirty();
				}
				return this.InternalAdd(cell);
			}
			return -1;
		}
		/// <summary>
		/// Creates and adds a new cell to the collection.
		/// </summary>
		public int Add()
		{
			UltraGridCell cell = new UltraGridCell();
			return this.Add(cell);
		}

		/// <summary>
		/// Inserts a cell at the specified index in the collection.
		/// </summary>
		public void Insert(int index, UltraGridCell cell)
		{
			if (this.index(cell) == -1)
			{
				if ( (this.Row != null && this.Row.IsTrackingViewState) || this.IsTrackingViewState )
				{
					((IStateManager)cell).TrackViewState();
				}
				if (this.IsTrackingViewState)
				{
					this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Add, (uint)index, 0));
					cell.SetDirty();
				}
				this.InternalInsert(index, cell);
			}
		}

		/// <summary>
		/// Sets a cell at the specified index replacing an existing cell if present.  This cell must not contain the specified cell currently.
		/// </summary>
		public void SetAt(int index, UltraGridCell cell)
		{
			if (this.index(cell) == -1)
			{
				if (index >= 0 && index < this.Count)
				{
					// The new cell takes the old cell's owning collection before the swap, so its
					// Column and Row resolve while selection and active state are restored.
					cell.PrimaryCollection = this[index].PrimaryCollection;
					bool wasSelected = this[index].Selected;
					bool wasActive = this[index].Activated;
					
					if ( wasSelected )
						this[index].Selected = false;
					if ( wasActive )
						this[index].Activated = false;

					if (this.IsTrackingViewState)
					{
						// A replacement is recorded as a Remove followed by an Add at the same
						// index.
						this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Remove, (uint)index, 0));
					}
					this.InternalRemove(this[index]);
					if (this.IsTrackingViewState)
					{
						if (!((IStateManager)cell).IsTrackingViewState)
							((IStateManager)cell).TrackViewState();					
						this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Add, (uint)index, 0));
						cell.SetDirty();
					}
					this.InternalInsert(index, cell);

					cell.Selected = wasSelected;
					cell.Activated = wasActive;
				}
			}
		}

		/// <summary>
		/// Removes the specified Cell from the collection.
		/// </summary>
		public void Remove(UltraGridCell cell)
		{
			if ( cell.Selected )
				cell.Selected = false;
			if ( cell.Activated )
				cell.Activated = false;

			if (this.IsTrackingViewState)
			{
				// The replay is by position, so the cell's list position is recorded, as RemoveAt does.
				this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Remove, (uint)this.index(cell), 0));
			}

			this.InternalRemove(cell);
		}

		/// <summary>
		/// Removes the cell at the specified index from the collection.
		/// </summary>
		public void RemoveAt(int index)
		{
			if (index >= this.List.Count || index < 0)
				return;
			if ( this[index].Selected )
				this[index].Selected = false;
			if ( this[index].Activated )
				this[index].Activated = false;

			if (this.IsTrackingViewState)
			{
				this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Remove, (uint)index, 0));
			}

			this.InternalRemoveAt(index);
		}

		/// <summary>
		/// Clears all the cells from the collection.
		/// </summary>
		public void Clear()
		{
			foreach (UltraGridCell cell in this)
			{
				if ( cell.Selected )
					cell.Selected = false;
				if ( cell.Activated )
					cell.Activated = false;

				if (this.IsTrackingViewState)
				{
					// Every recorded removal is at index 0. Replaying them in order empties the
					// list from the front.
					this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Remove, 0, 0));
				}
			}
			this.InternalClear();
		}

		/// <summary>
		/// Returns the index of the specified cell.
		/// </summary>
		internal int index(UltraGridCell cell)
		{
			return this.List.IndexOf(cell);
		}
		/// <summary>
		/// The row that this collection belongs to.
		/// </summary>
		public UltraGridRow Row
		{
			get{ return this.row;}
			set{ this.row = value;}
		}

		#region State Mgmt
		#region Serialization and Deserialization support
		private bool _isTrackingViewState;

		internal ArrayList changes = new ArrayList();

		protected bool IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
			set
			{
				this._isTrackingViewState = value;
			}
		}
		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}
		
		void IStateManager.LoadViewState(object savedState) 
		{
			if(savedState == null)
			{
				return;
			}
			object[] state = (object[])savedState;
			if (state.Length != 2)
				return;

			if (state[0] != null)
			{
				ArrayList oplist = (ArrayList) state[0];
				for (int i = 0; i < oplist.Count; i++)
				{
					ushort op = UltraWebGrid.GetOperationTypeFromCollectionChangeTriplet((ulong)oplist[i]);
					// Each change is one packed ulong triplet; only the operation type and index
					// are read back, so the third field is ignored during replay.
					int idx = (int)UltraWebGrid.GetIndexFromCollectionChangeTriplet((ulong)oplist[i]);
					// A Swap entry is followed by two more entries: the first gives the index to
					// take the cell from, the second the index to reinsert it at. Swap entries
					// must always be written as groups of three or the replay reads past the list.
					if (op == (ushort)CollectionChangeType.Swap)
					{
						if (this.IsTrackingViewState)
							this.changes.Add(UltraWebGrid.CreateCollectionChangeTriplet((ushort)CollectionChangeType.Swap, 0, 0));
						i++;
						idx = (int)UltraWebGrid.GetIndexFromCollectionChangeTriplet((ulong)oplist[i]);
						UltraGridCell tempcell = this[idx];
						this.RemoveAt(idx);
						i++;
						idx = (int)UltraWebGrid.GetIndexFromCollectionChangeTriplet((ulong)oplist[i]);
						this.Insert(idx, tempcell);
					}
					else if (op == (ushort)CollectionChangeType.Add)
					{
						// An Add at the current end appends, any other index inserts. Replayed
						// cells are blank; their values arrive afterwards from state[1].
						if (idx == this.Count)
							this.Add(new UltraGridCell(this.IsTrackingViewState));
						else
							this.Insert(idx, new UltraGridCell(this.IsTrackingViewState));
					}
					else if (op == (ushort)CollectionChangeType.Remove)
					{
						this.RemoveAt(idx);
					}
				}
			}

			// Per-cell states are applied by position after the structural replay, so slot i must
			// refer to the same cell it did when saved. The indexer may create missing cells up to
			// the column count.
			if (state[1] != null)
			{
				ArrayList states = (ArrayList)state[1];
				for (int i = 0; i < states.Count; i++)
				{
					if (states[i] != null)
					{
						UltraGridCell cell = this[i];
						((IStateManager)cell).LoadViewState(states[i]);
					}
				}
			}
		}

		void IStateManager.TrackViewState() 
		{
			// Changes are cleared only on the first call, so calling TrackViewState again keeps
			// the changes already recorded.
			if (!_isTrackingViewState)
			{
				changes.Clear();
			}
			this._isTrackingViewState = true;

			foreach (UltraGridCell cell in this.InnerList)
			{
				((IStateManager)cell).TrackViewState();
			}
		}

		object IStateManager.SaveViewState() 
		{
			object[] state = new object[2];		

			// The changes list itself, not a copy, is placed in the saved state.
			if (this.changes.Count > 0)
				state[0] = this.changes;
						
            bool dirty = false;

			ArrayList list = new ArrayList(this.Count);
			for (int i = 0; i < this.Count; i++)
			{
				UltraGridCell cell = (UltraGridCell)this.List[i];
				object cellState = ((IStateManager)cell).SaveViewState();
				// One entry per cell, null included, so positions line up with cell indices on
				// load. The list is dropped when every entry is null.
				if (cellState != null) dirty = true;
				list.Add(cellState);
			}
            if (list.Count > 0)
            {
                if (dirty) 
                    state[1] = list;
            }

			// Returns null when nothing changed, so no empty array is persisted.
			if (state[0] != null || state[1] != null)
				return state;

			return null;
		}
		#endregion Serialization and Deserialization support
		#endregion
    }

}
