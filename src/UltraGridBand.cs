using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// A band of the grid: its columns and the settings of its rows. Bands come from page markup
	/// on every request and are not saved in view state.
	/// </summary>
	[ParseChildren(true)]
	public class UltraGridBand
	{
		#region Private Vars

		internal UltraWebGrid grid = null;
		private ColumnsCollection columns;
		private string dataKeyField = null;
		private string nullText = "";
		private SelectType selectTypeCell = SelectType.Default;
		private GridItemStyle rowStyle = null;
		private GridItemStyle rowAlternateStyle = null;
		private GridItemStyle rowStyleMerged = null;
		private GridItemStyle rowAlternateStyleMerged = null;

		#endregion Private Vars

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraGridBand"/> class.
		/// </summary>
		public UltraGridBand()
		{
			this.columns = new ColumnsCollection( this );
		}

		#region Public Properties

		/// <summary>
		/// Gets the columns of the band.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnsCollection Columns
		{
			get { return this.columns; }
		}

		/// <summary>
		/// Gets or sets the column, or ','-separated columns, whose values form a row's DataKey.
		/// </summary>
		[DefaultValue(null)]
		public string DataKeyField
		{
			get { return this.dataKeyField; }
			set { this.dataKeyField = value; }
		}

		/// <summary>
		/// Gets the layout of the grid that owns the band.
		/// </summary>
		[Browsable(false)]
		public UltraGridLayout Layout
		{
			get { return ( this.grid == null ) ? null : this.grid.DisplayLayout; }
		}

		/// <summary>
		/// Gets or sets the text shown for a null value.
		/// </summary>
		[DefaultValue("")]
		public string NullText
		{
			get { return this.nullText; }
			set { this.nullText = value; }
		}

		/// <summary>
		/// Gets the text shown for a null value, never null.
		/// </summary>
		internal string NullTextResolved
		{
			get { return ( this.nullText == null ) ? "" : this.nullText; }
		}

		/// <summary>
		/// Gets or sets how the band's cells are selected.
		/// </summary>
		[DefaultValue(SelectType.Default)]
		public SelectType SelectTypeCell
		{
			get { return this.selectTypeCell; }
			set { this.selectTypeCell = value; }
		}

		/// <summary>
		/// Gets the style of the band's rows.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle RowStyle
		{
			get
			{
				if ( this.rowStyle == null )
					this.rowStyle = new GridItemStyle();
				return this.rowStyle;
			}
		}

		/// <summary>
		/// Gets the style of the band's odd rows.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle RowAlternateStyle
		{
			get
			{
				if ( this.rowAlternateStyle == null )
					this.rowAlternateStyle = new GridItemStyle();
				return this.rowAlternateStyle;
			}
		}

		/// <summary>
		/// Gets the row style merged, when MergeStyles, with the layout's frame style.
		/// </summary>
		internal GridItemStyle RowStyleMerged
		{
			get
			{
				if ( this.rowStyleMerged == null )
				{
					this.rowStyleMerged = new GridItemStyle();
					if ( this.rowStyle != null )
						this.rowStyleMerged.CopyFrom( this.rowStyle );
					if ( this.Layout.MergeStyles )
						this.rowStyleMerged.MergeWith( this.Layout.FrameStyle, "background;font;color;cursor;text-align;vertical-align;white-space;text-overflow" );
				}
				return this.rowStyleMerged;
			}
		}

		/// <summary>
		/// Gets the alternate row style merged with the merged row style.
		/// </summary>
		internal GridItemStyle RowAlternateStyleMerged
		{
			get
			{
				if ( this.rowAlternateStyleMerged == null )
				{
					this.rowAlternateStyleMerged = new GridItemStyle();
					if ( this.rowAlternateStyle != null )
						this.rowAlternateStyleMerged.CopyFrom( this.rowAlternateStyle );
					this.rowAlternateStyleMerged.MergeWith( this.RowStyleMerged );
				}
				return this.rowAlternateStyleMerged;
			}
		}

		#endregion Public Properties

		/// <summary>
		/// Returns the caption of a group-by row from the string table.
		/// </summary>
		public string GroupByFormat( string caption, string valueText, int count, RowsCollection rows )
		{
			return String.Format( SR.GetString( "GroupByRowFormat" ), caption, valueText, count );
		}
	}

	/// <summary>
	/// The bands of a grid; adding a band tells it its grid.
	/// </summary>
	public class BandsCollection : CollectionBase
	{
		private UltraWebGrid grid;

		internal BandsCollection( UltraWebGrid grid )
		{
			this.grid = grid;
		}

		/// <summary>
		/// Gets the band at the index.
		/// </summary>
		public UltraGridBand this[int index]
		{
			get { return (UltraGridBand)this.List[index]; }
		}

		/// <summary>
		/// Adds a band and returns its index.
		/// </summary>
		public int Add( UltraGridBand band )
		{
			return this.List.Add( band );
		}

		/// <summary>
		/// Tells an added band its grid.
		/// </summary>
		protected override void OnInsertComplete( int index, object value )
		{
			((UltraGridBand)value).grid = this.grid;
		}
	}
}
