/*
 * Renders the grid inside GridPage through full ASP.NET requests and checks the HTML it writes.
 * The checks cover paging links in each pager mode, where the pager and add-new box are placed,
 * up-level versus down-level output, cell spans and encoding, active-cell borders and group rows.
 * Render makes one non-postback request over five rows with IDs 0 to 4.
 * PagePostsBackAndKeepsItsState instead chains pages, passing each page's SavedState into the next
 * Run with event target "G" and an argument such as "Page:2" or "AddNew". Postback pages skip Fill
 * and Configure, so everything they show comes from the saved state.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

public class GridControlTests
{
	private static int Count( string html, string text )
	{
		// The text is escaped, so it is matched literally, for example to count whether a pager
		// appears once or twice.
		return Regex.Matches( html, Regex.Escape( text ) ).Count;
	}

	/// <summary>Renders a page of 5 rows (ID 0 to 4) after <paramref name="configure"/>.</summary>
	private static string Render( Action<UltraWebGrid> configure, bool downLevel = false )
	{
		GridPage page = new GridPage();
		page.DownLevel = downLevel;
		page.Configure = configure;
		// An empty query is not a postback, so GridPage fills the rows and runs configure.
		return page.Run( "" );
	}

	private static void Paging( UltraWebGrid grid, PagerStyleMode mode )
	{
		grid.DisplayLayout.Pager.AllowPaging = true;
		// With page size 2 and five rows there are three pages: rows 0–1, rows 2–3 and row 4.
		grid.DisplayLayout.Pager.PageSize = 2;
		grid.DisplayLayout.Pager.StyleMode = mode;
	}

	[Fact]
	public void PagePostsBackAndKeepsItsState()
	{
		GridPage first = new GridPage();
		first.Configure = g =>
		{
			Paging( g, PagerStyleMode.Numeric );
			g.DisplayLayout.AddNewBox.Hidden = false;
			GroupByRow group = new GroupByRow();
			// The group row is added after the five data rows, so it sits at index 5.
			g.Rows.Add( group );
			group.Column = g.Bands[0].Columns.FromKey( "Name" );
			group.Value = "n";
			// This cell style is checked again two postbacks later, to show per-cell style
			// survives in state.
			g.Rows[1].Cells[1].Style.BackColor = Color.Red;
		};
		string html = first.Run( "" );
		Assert.Contains( "<th style=\"\">Id</th><th style=\"\">Name</th><th style=\"\">Price</th>", html );
		Assert.Contains( "<td>0</td><td>n0</td>", html );
		Assert.DoesNotContain( "<td>2</td>", html );
		// In numeric mode the current page is plain text and the other pages are postback links
		// with 1-based numbers.
		Assert.Contains( "1 <a href=\"javascript:__doPostBack('G','Page:2')\">2</a> <a href=\"javascript:__doPostBack('G','Page:3')\">3</a>", html );
		Assert.Contains( "value=\"Add...\"", html );
		Assert.Contains( "__doPostBack('G','AddNew')", html );

		GridPage second = new GridPage();
		int changed = 0;
		second.Declare = g => g.PageIndexChanged += ( s, e ) => changed++;
		// "%3a" is an encoded colon, so the argument is "Page:2". The handler goes in Declare
		// because Init runs on every request, while Configure does not run on a postback.
		html = second.Run( "__EVENTTARGET=G&__EVENTARGUMENT=Page%3a2", first.SavedState );
		Assert.Equal( 1, changed );
		Assert.Contains( "<td>2</td><td>n2</td>", html );
		Assert.DoesNotContain( "<td>0</td>", html );

		GridPage third = new GridPage();
		// Adding a row makes 7 rows (five data rows, the group row and the new row), so the page
		// count is 7/2 rounded up, 4. The current page stays 2, and the new row at index 6 has no
		// cells.
		html = third.Run( "__EVENTTARGET=G&__EVENTARGUMENT=AddNew", second.SavedState );
		UltraWebGrid grid = third.Grid;
		Assert.Equal( 7, grid.Rows.Count );
		Assert.Equal( 2, grid.DisplayLayout.Pager.CurrentPageIndex );
		Assert.Equal( 4, grid.DisplayLayout.Pager.PageCount );
		Assert.False( grid.DisplayLayout.AddNewBox.Hidden );
		// No Fill ran on this page, so the value and DataKey of row 3 can only come from the saved
		// state.
		Assert.Equal( "n3", grid.Rows[3].Cells[1].Value );
		Assert.Equal( 3, grid.Rows[3].DataKey );
		Assert.Equal( Color.Red, grid.Rows[1].Cells[1].Style.BackColor );
		GroupByRow loaded = Assert.IsType<GroupByRow>( grid.Rows[5] );
		Assert.Equal( "Name : n (0 items)", loaded.Text );
		Assert.Equal( 0, grid.Rows[6].Cells.Count );

		// The added row is kept on the next postback too.
		GridPage fourth = new GridPage();
		// Page 4 holds only the seventh row, the added row, which renders as three empty cells.
		html = fourth.Run( "__EVENTTARGET=G&__EVENTARGUMENT=Page%3a4", third.SavedState );
		Assert.Equal( 7, fourth.Grid.Rows.Count );
		Assert.Contains( "<tr><td></td><td></td><td></td></tr>", html );
	}

	[Fact]
	public void PagerModes()
	{
		// Custom labels replace the page numbers; with three pages and two labels, only A and B
		// are checked.
		string custom = Render( g => { Paging( g, PagerStyleMode.CustomLabels ); g.DisplayLayout.Pager.CustomLabels = new[] { "A", "B" }; } );
		Assert.Contains( "A <a href=\"javascript:__doPostBack('G','Page:2')\">B</a> ", custom );

		string prevNext = Render( g => { Paging( g, PagerStyleMode.PrevNext ); g.DisplayLayout.Pager.NextText = "More"; } );
		// On the first page Prev is plain text because there is no earlier page, and NextText
		// replaces the link text.
		Assert.Contains( "1 of 3 &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; Prev <a href=\"javascript:__doPostBack('G','Page:2')\">More</a>", prevNext );

		// With QuickPages at 1 there is one link past the current page, so page 3 is absent.
		// ChangeLinksColor writes the pager's red ForeColor onto the link as #FF0000.
		string quick = Render( g => { Paging( g, PagerStyleMode.QuickPages ); g.DisplayLayout.Pager.QuickPages = 1; g.DisplayLayout.Pager.ChangeLinksColor = true; g.DisplayLayout.Pager.Style.ForeColor = Color.Red; } );
		Assert.Contains( "1 <a href=\"javascript:__doPostBack('G','Page:2')\" style='color:#FF0000'>2</a> ", quick );
		Assert.DoesNotContain( "Page:3", quick );

		string combo = Render( g => Paging( g, PagerStyleMode.ComboBox ) );
		// Adding 1 to selectedIndex turns the zero-based option index into the 1-based page
		// number.
		Assert.Contains( "<select onchange=\"javascript:__doPostBack('G','Page:'+(this.selectedIndex+1).toString())\"><option selected>1<option>2<option>3</select>", combo );

		// The placeholders become 1, 3 and 2, and [default] becomes the numeric links themselves.
		string pattern = Render( g => { Paging( g, PagerStyleMode.Numeric ); g.DisplayLayout.Pager.Pattern = "Page [currentpageindex] of [pagecount], [pagesize] a page: [default]"; g.DisplayLayout.Pager.Alignment = PagerAlignment.Left; } );
		Assert.Contains( "<td align=Left style=\"border-top-width:0px;\">Page 1 of 3, 2 a page: 1 <a", pattern );
	}

	[Fact]
	public void PagerPlacementAndDownLevel()
	{
		// Both puts the pager above and below the grid, so "Page:2" appears twice; the top pager
		// zeroes its bottom border and comes before the headers.
		string both = Render( g => { Paging( g, PagerStyleMode.Numeric ); g.DisplayLayout.Pager.PagerAppearance = PagerAppearance.Both; } );
		Assert.Equal( 2, Count( both, "Page:2" ) );
		Assert.True( both.IndexOf( "border-bottom-width:0px" ) < both.IndexOf( "<th" ) );
		// With the default writer, the output starts with the grid table itself.
		Assert.StartsWith( "<table id=\"G\"", both );

		string top = Render( g => { Paging( g, PagerStyleMode.Numeric ); g.DisplayLayout.Pager.PagerAppearance = PagerAppearance.Top; } );
		Assert.Equal( 1, Count( top, "Page:2" ) );
		Assert.True( top.IndexOf( "Page:2" ) < top.IndexOf( "<th" ) );

		string downLevel = Render( g =>
		{
			Paging( g, PagerStyleMode.Numeric );
			g.DisplayLayout.Pager.PagerAppearance = PagerAppearance.Both;
			g.DisplayLayout.Pager.Style.Font.Bold = true;
			g.DisplayLayout.Section508Compliant = true;
		}, true );
		Assert.Equal( 2, Count( downLevel, "<table width='100%' border='0' cellpadding='0' cellspacing='0' summary=''><tr><td align=Right style=\"font-weight:bold;\"><font style='font-weight:bold;'>1 <a" ) );
		Assert.Contains( "<table cellspacing='0' cellpadding='0' border='0' id=\"G\"", downLevel );
		Assert.DoesNotContain( "<table id=\"G\"", downLevel );

		string noPaging = Render( g => { } );
		// Without paging, no page links are written and the last row, 4, is rendered.
		Assert.DoesNotContain( "Page:", noPaging );
		Assert.Contains( "<td>4</td>", noPaging );
	}

	[Fact]
	public void AddNewBoxPlacementAndLook()
	{
		// The box is hidden by default, so no AddNew postback is written.
		Assert.DoesNotContain( "AddNew", Render( g => { } ) );

		string top = Render( g =>
		{
			AddNewBox box = g.DisplayLayout.AddNewBox;
			box.Hidden = false;
			box.Location = BoxLocation.Top;
			box.View = AddNewBoxView.Compact;
			box.Prompt = "New \"row\"";
			box.ButtonStyle.BackColor = Color.Green;
		} );
		// Top placement puts the box before the headers, the compact view leaves out the full
		// width, and the quotes in the prompt are HTML-encoded.
		Assert.True( top.IndexOf( "AddNew" ) < top.IndexOf( "<th" ) );
		Assert.DoesNotContain( "width='100%'", top );
		Assert.Contains( "<input type='button' value=\"New &quot;row&quot;\" style=\"background-color:Green;\"", top );

		// The defaults, bottom and full view, put the box after the last row at width 100%.
		string bottom = Render( g => g.DisplayLayout.AddNewBox.Hidden = false, true );
		Assert.True( bottom.IndexOf( "AddNew" ) > bottom.IndexOf( "<td>4</td>" ) );
		Assert.Contains( "width='100%'", bottom );
	}

	[Fact]
	public void CellsSpansActiveBorderAndGroupRows()
	{
		string html = Render( g =>
		{
			g.Rows[0].Cells[0].ColSpan = 2;
			// The ID cell's colspan covers the Name column of row 0, and the price cell's rowspan
			// takes row 1's third column, so row 1 renders only two cells. Price 0.5 shows as
			// "0.50" through the "0.00" format.
			g.Rows[0].Cells[2].RowSpan = 2;
			g.Rows[0].Cells[2].Title = "a<b";
			// Cell values and titles are HTML-encoded: "<i>" becomes "&lt;i&gt;".
			g.Rows[1].Cells[1].Value = "<i>";
			g.Rows[2].Cells[1].Activate();
			g.DisplayLayout.ActivationObject.BorderStyle = System.Web.UI.WebControls.BorderStyle.Dashed;
			g.DisplayLayout.ActivationObject.BorderColor = Color.Red;
			g.Rows[3].Cells[0].Activate();
			// Only the final active cell, row 2 column 1, gets the dashed red border; the cell
			// activated on row 3 renders plain.
			g.DisplayLayout.ActiveCell = g.Rows[2].Cells[1];
			GroupByRow group = new GroupByRow();
			g.Rows.Add( group );
			group.Text = "Group";
			// A child row of row 4 renders after its parent's cells.
			g.Rows[4].Rows.Add( new UltraGridRow() );
			g.Rows[4].Rows[0].Cells[1].Value = "child";
		} );
		Assert.Contains( "<tr><td colspan='2'>0</td><td rowspan='2' title=\"a&lt;b\">0.50</td></tr>", html );
		Assert.Contains( "<tr><td>1</td><td>&lt;i&gt;</td></tr>", html );
		Assert.Contains( "<td style=\"border-width:1px;border-style:dashed;border-color:Red;\">n2</td>", html );
		Assert.Contains( "<tr><td>3</td>", html );
		Assert.True( html.IndexOf( "<td>child</td>" ) > html.IndexOf( "<td>n4</td>" ) );
		// The group row spans all three columns.
		Assert.Contains( "<tr><td colspan='3'>Group", html );

		// With AllowActivation off, no border style is written for the active cell.
		string inactive = Render( g => { g.Rows[0].Cells[0].Activate(); g.DisplayLayout.ActivationObject.AllowActivation = false; } );
		Assert.DoesNotContain( "border-style", inactive );
	}
}
