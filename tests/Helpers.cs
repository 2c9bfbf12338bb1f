using System;
using System.IO;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.UltraWebGrid;

/// <summary>Keeps the page state in memory, through the page's own state formatter.</summary>
public class MemoryPersister : PageStatePersister
{
	private readonly GridPage page;

	public MemoryPersister( GridPage page ) : base( page )
	{
		this.page = page;
	}

	public override void Save()
	{
		this.page.SavedState = this.StateFormatter.Serialize( new Pair( this.ViewState, this.ControlState ) );
	}

	public override void Load()
	{
		Pair state = (Pair)this.StateFormatter.Deserialize( this.page.SavedState );
		this.ViewState = state.First;
		this.ControlState = state.Second;
	}
}

/// <summary>A page that declares the grid in Init and fills rows when it is not a postback.</summary>
public class GridPage : Page
{
	public UltraWebGrid Grid;
	public string SavedState;
	public int RowsToFill = 5;
	public Action<UltraWebGrid> Configure = g => { };
	public Action<UltraWebGrid> Declare = g => { };
	public bool DownLevel;

	protected override PageStatePersister PageStatePersister
	{
		get { return new MemoryPersister( this ); }
	}

	protected override HtmlTextWriter CreateHtmlTextWriter( TextWriter writer )
	{
		return this.DownLevel ? new Html32TextWriter( writer ) : base.CreateHtmlTextWriter( writer );
	}

	protected override void OnInit( EventArgs e )
	{
		this.RegisterViewStateHandler();
		this.Grid = Grids.Create();
		this.Grid.ID = "G";
		this.Declare( this.Grid );
		this.Controls.Add( this.Grid );
		base.OnInit( e );
	}

	protected override void OnLoad( EventArgs e )
	{
		base.OnLoad( e );
		if ( !this.IsPostBack )
		{
			Grids.Fill( this.Grid, this.RowsToFill );
			this.Configure( this.Grid );
		}
	}

	/// <summary>Runs a request (a postback when query names an event) and returns the HTML.</summary>
	public string Run( string query, string previousState = null )
	{
		this.SavedState = previousState;
		StringWriter html = new StringWriter();
		this.ProcessRequest( new HttpContext( new HttpRequest( "grid.aspx", "http://localhost/grid.aspx", query ), new HttpResponse( html ) ) );
		return html.ToString();
	}
}

internal static class Grids
{
	/// <summary>A grid with one band keyed on ID and the columns ID, Name and Price ("0.00").</summary>
	public static UltraWebGrid Create()
	{
		UltraWebGrid grid = new UltraWebGrid();
		UltraGridBand band = new UltraGridBand();
		band.DataKeyField = "ID";
		grid.Bands.Add( band );
		band.Columns.Add( Column( "ID", "Id" ) );
		band.Columns.Add( Column( "Name", "Name" ) );
		UltraGridColumn price = Column( "Price", "Price" );
		price.Format = "0.00";
		band.Columns.Add( price );
		return grid;
	}

	public static UltraGridColumn Column( string key, string header )
	{
		UltraGridColumn column = new UltraGridColumn();
		column.Key = key;
		column.BaseColumnName = key;
		column.HeaderText = header;
		return column;
	}

	/// <summary>Adds rows ID=i, Name="n{i}", Price=i+0.5.</summary>
	public static void Fill( UltraWebGrid grid, int count )
	{
		for ( int i = 0; i < count; i++ )
		{
			UltraGridRow row = new UltraGridRow();
			grid.Rows.Add( row );
			row.Cells.FromKey( "ID" ).Value = i;
			row.Cells.FromKey( "Name" ).Value = "n" + i;
			row.Cells.FromKey( "Price" ).Value = i + 0.5;
		}
	}

	/// <summary>A filled grid whose layout and rows track view state, as on a page after Init.</summary>
	public static UltraWebGrid Tracked( int rows )
	{
		UltraWebGrid grid = Create();
		Track( grid.DisplayLayout );
		Track( grid.Rows );
		Fill( grid, rows );
		return grid;
	}

	public static void Track( object o )
	{
		((IStateManager)o).TrackViewState();
	}

	/// <summary>Saves the state of <paramref name="from"/> through ObjectStateFormatter and loads it into <paramref name="to"/>.</summary>
	public static void RoundTrip( object from, object to )
	{
		ObjectStateFormatter formatter = new ObjectStateFormatter();
		object state = ((IStateManager)from).SaveViewState();
		((IStateManager)to).LoadViewState( state == null ? null : formatter.Deserialize( formatter.Serialize( state ) ) );
	}
}
