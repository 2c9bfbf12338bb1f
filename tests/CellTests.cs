/*
 * Unit tests, run with xUnit, for grid cells, the cell collection and group-by rows. Each test
 * builds a grid through the Grids helper, changes cells, rows and band or layout settings, and
 * asserts what the cells report back. Several tests copy a grid's rows into a fresh grid through
 * Grids.RoundTrip and check what survives the row view state. RowsCollection saves that state as
 * one pair per row: a GroupByRow flag and the row's own state. The template test renders a whole
 * page through GridPage, so it also runs the grid's prerender step that builds template items.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

/// <summary>A template that shows the cell's text in brackets.</summary>
public class BracketTemplate : ITemplate
{
	/// <summary>
	/// The DataBinding handler reads the cell's text only when the item is bound, so the literal
	/// shows the value current at that DataBind call. The cast assumes the container is a CellItem,
	/// as the grid's prerender step creates.
	/// </summary>
	public void InstantiateIn( Control container )
	{
		Literal literal = new Literal();
		literal.DataBinding += ( s, e ) => literal.Text = "[" + ((CellItem)container).Cell.Text + "]";
		container.Controls.Add( literal );
	}
}

public class CellTests
{
	[Fact]
	public void ValueTextFormatAndDataKey()
	{
		// From the asserts, row 1 carries DataKey 1, Name "n1" and Price 1.5, whose text is "1.5"
		// and whose formatted text is "1.50".
		UltraWebGrid grid = Grids.Tracked( 2 );
		UltraGridRow row = grid.Rows[1];
		UltraGridCell price = row.Cells.FromKey( "Price" );
		Assert.Equal( "1.5", price.Text );
		Assert.Equal( ( 1.5 ).ToString( "0.00" ), price.GetText() );
		Assert.Equal( 1, row.DataKey );
		row.Cells[0].Value = 42;
		Assert.Equal( 42, row.DataKey );
		price.Value = null;
		Assert.Null( price.Text );
		Assert.Equal( "", price.GetText() );
		Assert.Equal( "Cell", price.ToString() );

		// A key of several fields fills one slot a field.
		grid.Rows.Band.DataKeyField = "ID,Name";
		row.Cells.FromKey( "Name" ).Value = "z";
		Assert.Equal( new object[] { null, "z" }, (object[])row.DataKey );

		// Without a column, dates read in en-US.
		UltraGridCell loose = new UltraGridCell( new DateTime( 2024, 3, 1 ) );
		// A cell made without a column still has Text, the date in en-US form, while GetText gives
		// an empty string.
		Assert.Equal( "3/1/2024 12:00:00 AM", loose.Text );
		Assert.Equal( "", loose.GetText() );
	}

	[Fact]
	public void ValueRebindsTheTemplate()
	{
		GridPage page = new GridPage();
		page.Declare = g =>
		{
			TemplatedColumn column = new TemplatedColumn();
			column.Key = "T";
			column.CellTemplate = new BracketTemplate();
			g.Bands[0].Columns.Add( column );
		};
		page.RowsToFill = 2;
		page.Configure = g => g.Rows[1].Cells.FromKey( "T" ).Value = "b";
		// Prerender makes one CellItem a row for each column with a CellTemplate and binds it, so
		// row 1's value "b" renders as "[b]".
		string html = page.Run( "" );
		Assert.Contains( "<td>[b]</td>", html );

		TemplatedColumn templated = (TemplatedColumn)page.Grid.Bands[0].Columns.FromKey( "T" );
		Assert.Equal( 2, templated.CellItems.Count );
		// Setting Value after rendering must rebind the existing item, which the literal text of
		// item 1 shows.
		page.Grid.Rows[1].Cells.FromKey( "T" ).Value = "c";
		Assert.Equal( "[c]", ((Literal)((CellItem)templated.CellItems[1]).Controls[0]).Text );
	}

	[Fact]
	public void ActivateAndSelectPerSelectType()
	{
		UltraWebGrid grid = Grids.Tracked( 2 );
		UltraGridCell a = grid.Rows[0].Cells[0], b = grid.Rows[1].Cells[1];
		a.Activate();
		Assert.Same( a, grid.DisplayLayout.ActiveCell );
		Assert.True( a.Activated );
		a.Activated = false;
		Assert.Null( grid.DisplayLayout.ActiveCell );
		// Activate on a cell outside any grid throws, so callers need a cell that sits in a row of
		// a grid.
		Assert.Throws<NullReferenceException>( () => new UltraGridCell().Activate() );

		// Single: selecting a cell leaves only that cell selected.
		grid.Rows.Band.SelectTypeCell = SelectType.Single;
		a.Selected = true;
		b.Selected = true;
		Assert.False( a.Selected );
		Assert.True( b.Selected );
		Assert.Single( grid.DisplayLayout.SelectedCells );

		// Extended, here from the layout's default: cells add up.
		grid.Rows.Band.SelectTypeCell = SelectType.Default;
		// With the band at Default, the layout's SelectTypeCellDefault decides the mode, here
		// Extended.
		grid.DisplayLayout.SelectTypeCellDefault = SelectType.Extended;
		a.Selected = true;
		Assert.True( a.Selected && b.Selected );
		b.Selected = false;
		Assert.Equal( new[] { a }, grid.DisplayLayout.SelectedCells );
		a.Selected = true;
		a.Selected = false;
		Assert.False( a.Selected );

		// None: a cell set selected does not stay selected.
		grid.Rows.Band.SelectTypeCell = SelectType.None;
		b.Selected = true;
		Assert.False( b.Selected );
	}

	[Fact]
	public void SpansMustFitTheGrid()
	{
		UltraWebGrid grid = Grids.Tracked( 3 );
		UltraGridCell cell = grid.Rows[1].Cells[1];
		// For the cell at index 1 in both directions, a span of 3 is refused and a span of 2
		// accepted, so a span must end inside the grid. A span of 0 is also refused and keeps the
		// last valid span.
		cell.ColSpan = 3;
		Assert.Equal( 1, cell.ColSpan );
		cell.ColSpan = 2;
		Assert.Equal( 2, cell.ColSpan );
		cell.RowSpan = 3;
		Assert.Equal( 1, cell.RowSpan );
		cell.RowSpan = 2;
		Assert.Equal( 2, cell.RowSpan );
		cell.ColSpan = 0;
		Assert.Equal( 2, cell.ColSpan );

		// A column with MergeCells set refuses a column span on its cells.
		grid.Rows.Band.Columns[0].MergeCells = true;
		grid.Rows[0].Cells[0].ColSpan = 2;
		Assert.Equal( 1, grid.Rows[0].Cells[0].ColSpan );
	}

	[Fact]
	public void EditabilityFollowsCellColumnAndLayout()
	{
		UltraWebGrid grid = Grids.Tracked( 1 );
		UltraGridCell cell = grid.Rows[0].Cells[0];
		Assert.False( cell.IsEditable() );
		grid.Rows.Band.Columns[0].AllowEditing = AllowEditing.Yes;
		Assert.True( cell.IsEditable() );
		cell.AllowEditing = AllowEditing.No;
		Assert.False( cell.IsEditable() );

		// A read-only layout refuses Yes on the cell and turns the column off.
		cell.AllowEditing = AllowEditing.NotSet;
		grid.DisplayLayout.ReadOnly = ReadOnlyModes.ReadOnly;
		// Under a read-only layout, Yes is dropped and the value stays NotSet.
		cell.AllowEditing = AllowEditing.Yes;
		Assert.Equal( AllowEditing.NotSet, cell.AllowEditing );
		Assert.False( cell.IsEditable() );
		Assert.Throws<NullReferenceException>( () => new UltraGridCell().IsEditable() );
	}

	[Fact]
	public void KeyCopyAndReset()
	{
		UltraWebGrid grid = Grids.Tracked( 1 );
		UltraGridCell cell = grid.Rows[0].Cells[1];
		// The key defaults to the column's key, and a set key overrides it. Reset brings back the
		// column's key while clearing Value and Style.
		Assert.Equal( "Name", cell.Key );
		Assert.Null( new UltraGridCell().Key );
		cell.Key = "Other";
		Assert.Equal( "Other", cell.Key );
		cell.Title = "tip";
		cell.Style.BackColor = Color.Red;

		UltraGridCell copy = new UltraGridCell().CopyFrom( cell );
		Assert.Equal( "Other", copy.Key );
		Assert.Equal( "n0", copy.Value );
		Assert.Equal( "tip", copy.Title );
		Assert.Equal( Color.Red, copy.Style.BackColor );

		cell.Reset();
		Assert.Null( cell.Value );
		Assert.Equal( "Name", cell.Key );
		Assert.False( cell.HasStyle );
	}

	[Fact]
	public void MergedStyleTakesCellThenColumnThenRowThenBand()
	{
		UltraWebGrid grid = Grids.Tracked( 2 );
		UltraGridBand band = grid.Rows.Band;
		grid.DisplayLayout.FrameStyle.Font.Italic = true;
		band.RowStyle.BackColor = Color.White;
		band.RowAlternateStyle.BackColor = Color.Gray;
		band.RowStyle.ForeColor = Color.Black;
		band.Columns[1].CellStyle.ForeColor = Color.Blue;
		grid.Rows[1].Style.Font.Bold = true;
		grid.Rows[1].Cells[2].Style.ForeColor = Color.Red;

		// Row 0 is not alternate (0 % 2 == 0) and shows the row style's white. Row 1 is alternate
		// (1 % 2 == 1), and its asserted BackColor is the alternate gray.
		Assert.Equal( Color.White, grid.Rows[0].Cells[0].StyleMerged.BackColor );
		Assert.Equal( Color.Black, grid.Rows[0].Cells[0].StyleMerged.ForeColor );
		Assert.True( grid.Rows[0].Cells[0].StyleMerged.Font.Italic );
		GridItemStyle alternate = grid.Rows[1].Cells[1].StyleMerged;
		Assert.Equal( Color.Gray, alternate.BackColor );
		Assert.Equal( Color.Blue, alternate.ForeColor );
		Assert.True( alternate.Font.Bold );
		Assert.Equal( Color.Red, grid.Rows[1].Cells[2].StyleMerged.ForeColor );
	}

	[Fact]
	public void ViewStateKeepsCellValuesStylesAndRows()
	{
		UltraWebGrid grid = Grids.Tracked( 2 );
		UltraGridRow unsaved = new UltraGridRow();
		unsaved.Style.BackColor = Color.Pink;
		unsaved.Cells.Add( new UltraGridCell( "early" ) );
		// The row is added while grid.Rows tracks, so Add makes it track and calls SetDirty. Its
		// pink style and "early" cell, set before tracking, are then saved in full.
		grid.Rows.Add( unsaved );
		grid.Rows[0].Cells[1].Style.ForeColor = Color.Red;
		grid.Rows[0].Cells[1].Title = "t";
		grid.Rows[1].Rows.Add( new UltraGridRow() );
		grid.Rows[1].Rows[0].Cells[0].Value = 7;

		UltraWebGrid other = Grids.Create();
		Grids.Track( other.Rows );
		// The rows of other track before loading, so the three loaded rows pass through Add while
		// tracking and are marked dirty.
		Grids.RoundTrip( grid.Rows, other.Rows );
		Assert.Equal( 3, other.Rows.Count );
		Assert.Equal( "n1", other.Rows[1].Cells[1].Value );
		Assert.Equal( 1, other.Rows[1].DataKey );
		Assert.Equal( Color.Red, other.Rows[0].Cells[1].Style.ForeColor );
		Assert.Equal( "t", other.Rows[0].Cells[1].Title );
		Assert.Equal( 7, other.Rows[1].Rows[0].Cells[0].Value );
		Assert.Equal( "early", other.Rows[2].Cells[0].Value );
		Assert.Equal( Color.Pink, other.Rows[2].Style.BackColor );

		// What was loaded is saved again on the next round trip.
		UltraWebGrid third = Grids.Create();
		// Because of that, the rows of other save everything again, and the untracked third grid
		// gets row 1's "n1".
		Grids.RoundTrip( other.Rows, third.Rows );
		Assert.Equal( "n1", third.Rows[1].Cells[1].Value );
		// A state array of the wrong length is refused with ArgumentException.
		Assert.Throws<ArgumentException>( () => ((IStateManager)grid.Rows[0].Cells[0]).LoadViewState( new object[1] ) );
	}
}

public class CellsCollectionTests
{
	private static object[] Values( CellsCollection cells )
	{
		object[] values = new object[cells.Count];
		for ( int i = 0; i < cells.Count; i++ )
			values[i] = cells[i].Value;
		return values;
	}

	[Fact]
	public void IndexerAndFromKeyCreateCellsUpToTheColumns()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		UltraGridRow row = new UltraGridRow();
		grid.Rows.Add( row );
		// Reading past the band's columns or below zero gives null and creates nothing. A read at
		// index 1 creates cells 0 and 1, so the count jumps from 0 to 2.
		Assert.Null( row.Cells[3] );
		Assert.Null( row.Cells[-1] );
		Assert.Equal( 0, row.Cells.Count );
		Assert.NotNull( row.Cells[1] );
		Assert.Equal( 2, row.Cells.Count );
		Assert.Same( row.Cells[2], row.Cells.FromKey( "Price" ) );
		Assert.Null( row.Cells.FromKey( "Missing" ) );
		// Adding a cell the collection already holds returns -1.
		Assert.Equal( -1, row.Cells.Add( row.Cells[0] ) );
	}

	[Fact]
	public void ChangesReplayOnLoad()
	{
		UltraWebGrid grid = Grids.Tracked( 1 );
		CellsCollection cells = grid.Rows[0].Cells;
		// Starting from three cells c0, c1 and c2, the edits give [first, c0, c1, c2], then
		// [first, c0, set, c2], then [first, c0, set], then [first, c0, set, last], and after c0
		// is removed, [first, set, last].
		cells.Insert( 0, new UltraGridCell( "first" ) );
		cells.SetAt( 2, new UltraGridCell( "set" ) );
		cells.RemoveAt( 3 );
		cells.Add( new UltraGridCell( "last" ) );
		cells[1].Activate();
		cells.Remove( cells[1] );
		// Removing the active cell clears the layout's ActiveCell.
		Assert.Null( grid.DisplayLayout.ActiveCell );
		Assert.Equal( new object[] { "first", "set", "last" }, Values( cells ) );
		// A cell past the band's columns has no column: its removal is logged by position.
		cells.Add( new UltraGridCell( "extra1" ) );
		cells.Add( new UltraGridCell( "extra2" ) );
		cells.Remove( cells[3] );
		Assert.Equal( new object[] { "first", "set", "last", "extra2" }, Values( cells ) );

		UltraWebGrid other = Grids.Create();
		Grids.Track( other.Rows );
		Grids.RoundTrip( grid.Rows, other.Rows );
		// The logged inserts, sets and removals replay on load, so the tracked copy ends with the
		// same values.
		Assert.Equal( Values( cells ), Values( other.Rows[0].Cells ) );

		cells.Clear();
		Assert.Equal( 0, cells.Count );
		UltraWebGrid cleared = Grids.Create();
		Grids.RoundTrip( grid.Rows, cleared.Rows );
		// After Clear the row is still saved, with no cells.
		Assert.Equal( 0, cleared.Rows[0].Cells.Count );
	}
}

public class GroupByRowTests
{
	[Fact]
	public void CaptionAndViewState()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		UltraGridBand band = grid.Rows.Band;
		GroupByRow group = new GroupByRow();
		grid.Rows.Add( group );
		group.Column = band.Columns.FromKey( "Name" );
		group.Value = "n1";
		group.Rows.Add( new UltraGridRow() );
		group.Rows.Add( new UltraGridRow() );
		// The caption joins the column key, the value and the count of child rows.
		Assert.Equal( "Name : n1 (2 items)", group.Text );

		group.Value = null;
		band.NullText = "(none)";
		// A null value shows the band's NullText, and a group row with no column has empty text.
		Assert.Equal( "Name : (none) (2 items)", group.Text );
		Assert.Equal( "", new GroupByRow().Text );

		UltraWebGrid other = Grids.Create();
		other.Rows.Band.NullText = "(none)";
		Grids.RoundTrip( grid.Rows, other.Rows );
		// The saved GroupByRow flag makes the load create a GroupByRow. Its column resolves to the
		// new band's Name column, and the NullText there gives the same caption.
		GroupByRow loaded = Assert.IsType<GroupByRow>( other.Rows[0] );
		Assert.Same( other.Rows.Band.Columns.FromKey( "Name" ), loaded.Column );
		Assert.Equal( "Name : (none) (2 items)", loaded.Text );

		// Setting Text replaces the built caption.
		group.Text = "fixed";
		Assert.Equal( "fixed", group.Text );
	}
}
