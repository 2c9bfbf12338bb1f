/*
 * Covers the Pager settings object: its defaults, clone, copying of non-default values, reset,
 * view state including custom labels, backup with rollback and commit, and PageOfRow, which maps a
 * row to its 1-based page number.
 */
using System.Collections;
using System.Drawing;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

public class PagerTests
{
	[Fact]
	public void SettingsCopyCloneAndReset()
	{
		Pager pager = Grids.Create().DisplayLayout.Pager;
		Assert.Equal( 8, pager.PageSize );
		Assert.Equal( "Next", pager.NextText );
		Assert.Equal( "Prev", pager.PrevText );
		Assert.Equal( PagerAlignment.Right, pager.Alignment );

		pager.AllowPaging = true;
		pager.PageSize = 3;
		pager.StyleMode = PagerStyleMode.QuickPages;
		pager.QuickPages = 0;   // ignored: not above 0
		pager.Pattern = "[currentpageindex]/[pagecount]";
		pager.Style.BackColor = Color.Red;
		pager.CustomLabels = new[] { "a", "b" };

		// The clone shares the same CustomLabels instance. QuickPages reads 2 because the 0 above
		// was ignored.
		Pager clone = pager.Clone();
		Assert.True( clone.AllowPaging );
		Assert.Equal( 3, clone.PageSize );
		Assert.Equal( 2, clone.QuickPages );
		Assert.Equal( PagerStyleMode.QuickPages, clone.StyleMode );
		Assert.Equal( Color.Red, clone.Style.BackColor );
		Assert.Same( pager.CustomLabels, clone.CustomLabels );

		// CopyFromSerializable copies only what differs from the defaults.
		Pager target = new Pager();
		target.PageSize = 20;
		target.Alignment = PagerAlignment.Left;
		// PageSize 3 differs from the default 8 and is copied. The source's Alignment is the
		// default Right, so the target keeps Left, and the labels are not copied.
		target.CopyFromSerializable( pager );
		Assert.Equal( 3, target.PageSize );
		Assert.Equal( PagerAlignment.Left, target.Alignment );
		Assert.Null( target.CustomLabels );

		pager.Reset();
		Assert.False( pager.AllowPaging );
		Assert.Equal( 8, pager.PageSize );
		Assert.False( pager.HasStyle );
		Assert.Null( pager.CustomLabels );
	}

	[Fact]
	public void ViewStateKeepsValuesStyleAndStringLabels()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		Pager pager = grid.DisplayLayout.Pager;
		pager.CurrentPageIndex = 3;
		pager.Style.ForeColor = Color.Blue;
		pager.CustomLabels = new ArrayList { "one", "two" };

		UltraWebGrid other = Grids.Create();
		Grids.RoundTrip( grid.DisplayLayout, other.DisplayLayout );
		Pager loaded = other.DisplayLayout.Pager;
		Assert.Equal( 3, loaded.CurrentPageIndex );
		Assert.Equal( Color.Blue, loaded.Style.ForeColor );
		Assert.Equal( new ArrayList { "one", "two" }, (ArrayList)loaded.CustomLabels );

		// Labels that are not all strings are not saved.
		pager.CustomLabels = new ArrayList { "one", 2 };
		object[] state = (object[])pager.SaveViewState();
		// Slot 2 holds the labels; it is null because one label is not a string.
		Assert.Null( state[2] );
		// A two-element array is rejected, so loaded state must have the shape this object writes.
		Assert.Throws<System.ArgumentException>( () => pager.LoadViewState( new object[2] ) );
	}

	[Fact]
	public void BackupRollbackAndCommit()
	{
		Pager pager = Grids.Create().DisplayLayout.Pager;
		pager.PageSize = 4;
		pager.Style.Width = 100;
		// The backup records page size 4 and width 100.
		pager.CreateBackup();
		Assert.False( pager.HasChanges );

		pager.PageSize = 6;
		pager.Style.Width = 200;
		Assert.True( pager.HasChanges );
		pager.Rollback();
		Assert.Equal( 4, pager.PageSize );
		Assert.Equal( 100, pager.Style.Width.Value );

		pager.PageSize = 7;
		// Commit makes the current values the new backup, so the rollback after it keeps 7.
		pager.Commit();
		pager.Rollback();
		Assert.Equal( 7, pager.PageSize );
	}

	[Fact]
	public void PageOfRowUsesTheTopLevelRow()
	{
		UltraWebGrid grid = Grids.Tracked( 7 );
		Pager pager = grid.DisplayLayout.Pager;
		pager.PageSize = 3;
		UltraGridRow child = new UltraGridRow();
		grid.Rows[4].Rows.Add( child );

		// With page size 3, rows 0–2 are page 1, rows 3–5 page 2 and row 6 page 3. The child of
		// row 4 takes its parent's page, 2.
		Assert.Equal( 1, pager.PageOfRow( grid.Rows[2], true ) );
		Assert.Equal( 2, pager.PageOfRow( grid.Rows[3], true ) );
		Assert.Equal( 3, pager.PageOfRow( grid.Rows[6], true ) );
		Assert.Equal( 2, pager.PageOfRow( child, true ) );

		// With custom paging the rows are the current page's: they count from it.
		pager.AllowCustomPaging = true;
		pager.CurrentPageIndex = 5;
		// Worked example: index 2 divided by 3 is 0, plus CurrentPageIndex 5 gives 5; index 3
		// gives 1 + 5 = 6.
		Assert.Equal( 5, pager.PageOfRow( grid.Rows[2], true ) );
		Assert.Equal( 6, pager.PageOfRow( grid.Rows[3], true ) );
	}
}
