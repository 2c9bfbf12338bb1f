using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// A column of a band. Columns come from page markup on every request and are not saved in
	/// view state.
	/// </summary>
	[ParseChildren(true)]
	public class UltraGridColumn
	{
		#region Private Vars

		internal UltraGridBand band = null;
		private string key = null;
		private string headerText = null;
		private string baseColumnName = null;
		private bool mergeCells = false;
		private AllowEditing allowEditing = AllowEditing.NotSet;
		private string format = null;
		private GridItemStyle cellStyle = null;

		#endregion Private Vars

		#region Public Properties

		/// <summary>
		/// Gets or sets the key of the column.
		/// </summary>
		[DefaultValue(null)]
		public string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		/// <summary>
		/// Gets or sets the text of the column header.
		/// </summary>
		[DefaultValue(null)]
		public string HeaderText
		{
			get { return this.headerText; }
			set { this.headerText = value; }
		}

		/// <summary>
		/// Gets or sets the name of the data field the column shows.
		/// </summary>
		[DefaultValue(null)]
		public string BaseColumnName
		{
			get { return this.baseColumnName; }
			set { this.baseColumnName = value; }
		}

		/// <summary>
		/// Gets or sets whether equal neighbouring cells are merged, which rules out spans.
		/// </summary>
		[DefaultValue(false)]
		public bool MergeCells
		{
			get { return this.mergeCells; }
			set { this.mergeCells = value; }
		}

		/// <summary>
		/// Gets or sets whether the column's cells may be edited.
		/// </summary>
		[DefaultValue(AllowEditing.NotSet)]
		public AllowEditing AllowEditing
		{
			get { return this.allowEditing; }
			set { this.allowEditing = value; }
		}

		/// <summary>
		/// Gets or sets the format string of the column's values.
		/// </summary>
		[DefaultValue(null)]
		[Editor(typeof(MaskEditor), typeof(UITypeEditor))]
		public string Format
		{
			get { return this.format; }
			set { this.format = value; }
		}

		/// <summary>
		/// Gets the style of the column's cells.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle CellStyle
		{
			get
			{
				if ( this.cellStyle == null )
					this.cellStyle = new GridItemStyle();
				return this.cellStyle;
			}
		}

		/// <summary>
		/// Gets whether CellStyle is set.
		/// </summary>
		[Browsable(false)]
		public bool HasCellStyle
		{
			get { return this.cellStyle != null; }
		}

		/// <summary>
		/// Gets the band of the column.
		/// </summary>
		[Browsable(false)]
		public UltraGridBand Band
		{
			get { return this.band; }
		}

		/// <summary>
		/// Gets the position of the column in its band.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get { return ( this.band == null ) ? -1 : this.band.Columns.IndexOf( this ); }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Returns the text of a value: null stays null.
		/// </summary>
		public string GetText( object value )
		{
			return ( value == null ) ? null : value.ToString();
		}

		/// <summary>
		/// Returns the value formatted with Format: "" for null.
		/// </summary>
		public string GetFormattedText( object value )
		{
			if ( value == null )
				return "";
			if ( this.format != null && this.format.Length > 0 && value is IFormattable )
				return ((IFormattable)value).ToString( this.format, null );
			return value.ToString();
		}

		/// <summary>
		/// Returns whether the column's cells may be edited: AllowEditing is Yes and the layout is
		/// not read-only.
		/// </summary>
		public bool IsEditable()
		{
			UltraGridLayout layout = ( this.band == null ) ? null : this.band.Layout;
			return this.allowEditing == AllowEditing.Yes && ( layout == null || layout.ReadOnly == ReadOnlyModes.NotSet );
		}

		#endregion Public Methods
	}

	/// <summary>
	/// The columns of a band; adding a column tells it its band.
	/// </summary>
	public class ColumnsCollection : CollectionBase
	{
		private UltraGridBand band;

		internal ColumnsCollection( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>
		/// Gets the column at the index, or null outside the range.
		/// </summary>
		public UltraGridColumn this[int index]
		{
			get { return ( index < 0 || index >= this.Count ) ? null : (UltraGridColumn)this.List[index]; }
		}

		/// <summary>
		/// Adds a column and returns its index.
		/// </summary>
		public int Add( UltraGridColumn column )
		{
			return this.List.Add( column );
		}

		/// <summary>
		/// Returns the position of the column, or -1.
		/// </summary>
		public int IndexOf( UltraGridColumn column )
		{
			return this.List.IndexOf( column );
		}

		/// <summary>
		/// Returns the column with the key, or null.
		/// </summary>
		public UltraGridColumn FromKey( string key )
		{
			foreach ( UltraGridColumn column in this.List )
			{
				if ( column.Key == key )
					return column;
			}
			return null;
		}

		/// <summary>
		/// Tells an added column its band.
		/// </summary>
		protected override void OnInsertComplete( int index, object value )
		{
			((UltraGridColumn)value).band = this.band;
		}
	}

	/// <summary>
	/// A column whose cells are rendered through a template.
	/// </summary>
	public class TemplatedColumn : UltraGridColumn
	{
		private ITemplate cellTemplate = null;
		private ArrayList cellItems = new ArrayList();

		/// <summary>
		/// Gets or sets the template of the column's cells.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(CellItem))]
		[Browsable(false)]
		public ITemplate CellTemplate
		{
			get { return this.cellTemplate; }
			set { this.cellTemplate = value; }
		}

		/// <summary>
		/// Gets the template instances, one per row, indexed by the row's position.
		/// </summary>
		[Browsable(false)]
		public ArrayList CellItems
		{
			get { return this.cellItems; }
		}
	}

	/// <summary>
	/// The container of a templated cell: a template binds to Container.Cell.
	/// </summary>
	public class CellItem : Control, INamingContainer
	{
		private UltraGridCell cell;

		/// <summary>
		/// Initializes the container of <paramref name="cell"/>.
		/// </summary>
		public CellItem( UltraGridCell cell )
		{
			this.cell = cell;
		}

		/// <summary>
		/// Gets the cell the template shows.
		/// </summary>
		public UltraGridCell Cell
		{
			get { return this.cell; }
		}
	}
}
