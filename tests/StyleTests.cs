/*
 * Uses xUnit facts to check two behaviours of the grid style. The first is merging values from
 * another style, selected by a semicolon-separated list of keys. The second is a backup, rollback
 * and commit cycle with change tracking.
 */
using System.Drawing;
using System.Web.UI;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

public class GridItemStyleTests
{
	[Fact]
	public void MergeWithFillsOnlyUnsetListedValues()
	{
		GridItemStyle source = new GridItemStyle();
		source.BackColor = Color.Red;
		source.ForeColor = Color.Blue;
		source.Font.Bold = true;
		source.Width = 10;

		GridItemStyle style = new GridItemStyle();
		style.ForeColor = Color.Green;
		// ForeColor is already set here, so only BackColor is taken from the source. Width and
		// Font are not listed, so they stay empty.
		style.MergeWith( source, "background;color;cursor" );
		Assert.Equal( Color.Red, style.BackColor );
		Assert.Equal( Color.Green, style.ForeColor );
		Assert.True( style.IsFontEmpty() );
		Assert.True( style.Width.IsEmpty );

		style.MergeWith( source, "font" );
		Assert.True( style.Font.Bold );
		Assert.False( style.IsFontEmpty() );
		Assert.True( new GridItemStyle().IsEmpty() );
		Assert.False( style.IsEmpty() );
	}

	[Fact]
	public void BackupRollbackCommitAndTracking()
	{
		GridItemStyle style = new GridItemStyle( true );
		Assert.True( ((IStateManager)style).IsTrackingViewState );
		Assert.False( style.HasChanges );
		style.BackColor = Color.Red;
		Assert.True( style.HasChanges );

		// Taking the backup clears HasChanges, and the later Rollback returns the values captured
		// at this point.
		style.CreateBackup();
		Assert.False( style.HasChanges );
		style.BackColor = Color.Blue;
		style.CssClass = "x";
		Assert.True( style.HasChanges );
		style.Rollback();
		Assert.Equal( Color.Red, style.BackColor );
		Assert.Equal( "", style.CssClass );

		style.Font.Italic = true;
		// Committing keeps the italic font, so the following Rollback leaves it in place.
		style.Commit();
		style.Rollback();
		Assert.True( style.Font.Italic );
		Assert.False( style.HasChanges );
	}
}
