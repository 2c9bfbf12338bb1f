/*
 * Exercises four sub-objects of the grid layout: the add-new box, the activation border settings,
 * the client-side event handler names and the image URLs. Each is taken through its defaults, a
 * copy or clone, a view-state round trip and a reset. Round-trip tests start from
 * Grids.Tracked(0), so edits made after tracking begins are what SaveViewState records, and a
 * fresh Grids.Create() grid receives that state. Reset comes after the round trip, so it cannot
 * affect what was saved.
 */
using System.Drawing;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

public class AddNewBoxTests
{
	[Fact]
	public void SettingsCopyResetAndViewState()
	{
		// Tracking starts before any edit below, so every change is recorded for the later round
		// trip; the grid has zero rows because only the layout matters here.
		UltraWebGrid grid = Grids.Tracked( 0 );
		AddNewBox box = grid.DisplayLayout.AddNewBox;
		Assert.Equal( "Add...", box.Prompt );
		Assert.Equal( BoxLocation.Bottom, box.Location );
		Assert.Equal( AddNewBoxView.Full, box.View );
		Assert.True( box.Hidden );

		box.Hidden = false;
		box.Prompt = "New row";
		box.Location = BoxLocation.Top;
		box.View = AddNewBoxView.Compact;
		box.ButtonStyle.BackColor = Color.Green;
		box.Style.ForeColor = Color.Red;

		// CopyFrom returns a broader type than AddNewBox, hence the cast. The copy takes the
		// hidden flag, prompt, view and both nested styles.
		AddNewBox copy = (AddNewBox)new AddNewBox().CopyFrom( box );
		Assert.False( copy.Hidden );
		Assert.Equal( "New row", copy.Prompt );
		Assert.Equal( AddNewBoxView.Compact, copy.View );
		Assert.Equal( Color.Green, copy.ButtonStyle.BackColor );
		Assert.Equal( Color.Red, copy.Style.ForeColor );
		// When CopyFrom is given a plain SpecialBoxBase rather than an AddNewBox, it returns null,
		// so a caller has to check the result.
		Assert.Null( copy.CopyFrom( new SpecialBoxBase() ) );

		UltraWebGrid other = Grids.Create();
		// The layout state is serialised through ObjectStateFormatter before it is loaded, so only
		// values that survive serialisation pass the asserts below.
		Grids.RoundTrip( grid.DisplayLayout, other.DisplayLayout );
		AddNewBox loaded = other.DisplayLayout.AddNewBox;
		Assert.False( loaded.Hidden );
		Assert.Equal( BoxLocation.Top, loaded.Location );
		Assert.Equal( Color.Green, loaded.ButtonStyle.BackColor );
		Assert.Equal( Color.Red, loaded.Style.ForeColor );

		// Reset hides the box again and drops both style objects, which HasStyle and
		// HasButtonStyle report as false.
		box.Reset();
		Assert.True( box.Hidden );
		Assert.False( box.HasStyle );
		Assert.False( box.HasButtonStyle );
	}

	[Fact]
	public void ReadOnlyLayoutKeepsTheBoxHidden()
	{
		UltraWebGrid grid = Grids.Create();
		// A read-only layout overrides the setter: Hidden reads true right after being set to
		// false.
		grid.DisplayLayout.ReadOnly = ReadOnlyModes.ReadOnly;
		AddNewBox box = grid.DisplayLayout.AddNewBox;
		box.Hidden = false;
		Assert.True( box.Hidden );

		// A box without a layout may be shown.
		AddNewBox loose = new AddNewBox();
		loose.Hidden = false;
		Assert.False( loose.Hidden );
	}

	[Fact]
	public void MergedStylesFillFromTheLayout()
	{
		UltraWebGrid grid = Grids.Create();
		UltraGridLayout layout = grid.DisplayLayout;
		// Frame values fill whatever the box's own style leaves unset, and the header style feeds
		// the button.
		layout.FrameStyle.BackColor = Color.Silver;
		layout.FrameStyle.ForeColor = Color.Navy;
		layout.FrameStyle.Font.Bold = true;
		layout.HeaderStyle.ForeColor = Color.White;
		AddNewBox box = layout.AddNewBox;
		box.Style.BackColor = Color.Yellow;

		// Worked example: BackColor is Yellow because the box's own value beats the frame's
		// Silver, while ForeColor Navy and bold come from the frame.
		GridItemStyle merged = box.StyleMerged;
		Assert.Equal( Color.Yellow, merged.BackColor );
		Assert.Equal( Color.Navy, merged.ForeColor );
		Assert.True( merged.Font.Bold );
		// The button's ForeColor White comes from the header style, and its BackColor Silver comes
		// from the frame, since neither the header nor the button sets one.
		Assert.Equal( Color.White, box.ButtonStyleMerged.ForeColor );
		Assert.Equal( Color.Silver, box.ButtonStyleMerged.BackColor );

		// Without MergeStyles only the box's own values count.
		box.StyleMerged = null;
		box.ButtonStyleMerged = null;
		layout.MergeStyles = false;
		// With merging off, the unset ForeColor stays Color.Empty instead of taking Navy or White.
		Assert.Equal( Color.Empty, box.StyleMerged.ForeColor );
		Assert.Equal( Color.Empty, box.ButtonStyleMerged.ForeColor );
	}

	[Fact]
	public void BackupCoversTheButtonStyle()
	{
		AddNewBox box = Grids.Create().DisplayLayout.AddNewBox;
		box.ButtonStyle.Width = 50;
		box.Prompt = "Add";
		// The backup records width 50 and prompt "Add"; HasChanges compares the current values
		// against it.
		box.CreateBackup();
		Assert.False( box.HasChanges );
		// Changing only the nested button style counts as a change, so the backup includes that
		// style.
		box.ButtonStyle.Width = 80;
		Assert.True( box.HasChanges );
		box.Prompt = "Plus";
		// Rollback restores both the button width and the prompt, after which the state matches
		// the backup again.
		box.Rollback();
		Assert.Equal( 50, box.ButtonStyle.Width.Value );
		Assert.Equal( "Add", box.Prompt );
		Assert.False( box.HasChanges );
	}
}

public class ActivationObjectTests
{
	[Fact]
	public void ResetCopyCloneAndViewState()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		ActivationObject activation = grid.DisplayLayout.ActivationObject;
		Assert.Equal( BorderStyle.Solid, activation.BorderStyle );
		activation.AllowActivation = false;
		activation.BorderStyle = BorderStyle.Dashed;
		activation.BorderColor = Color.Red;
		activation.BorderWidth = Unit.Pixel( 3 );
		// Reading BorderDetails yields an object here.
		Assert.NotNull( activation.BorderDetails );

		// The clone copies the activation flag, border style and width, but not the details
		// object, as HasBorderDetails shows.
		ActivationObject clone = activation.Clone();
		Assert.False( clone.AllowActivation );
		Assert.Equal( BorderStyle.Dashed, clone.BorderStyle );
		Assert.Equal( Unit.Pixel( 3 ), clone.BorderWidth );
		Assert.False( clone.HasBorderDetails );

		UltraWebGrid other = Grids.Create();
		Grids.RoundTrip( grid.DisplayLayout, other.DisplayLayout );
		ActivationObject loaded = other.DisplayLayout.ActivationObject;
		Assert.False( loaded.AllowActivation );
		Assert.Equal( Color.Red, loaded.BorderColor );
		Assert.Equal( Unit.Pixel( 3 ), loaded.BorderWidth );

		// Reset restores the defaults, the border style included.
		activation.Reset();
		Assert.True( activation.AllowActivation );
		Assert.Equal( BorderStyle.Solid, activation.BorderStyle );
		Assert.Equal( Color.Black, activation.BorderColor );
		Assert.Equal( Unit.Pixel( 1 ), activation.BorderWidth );
		// A three-element array is rejected with ArgumentException, so loaded state must have the
		// shape this object writes.
		Assert.Throws<System.ArgumentException>( () => activation.LoadViewState( new object[3] ) );
	}
}

public class ClientSideEventsTests
{
	[Fact]
	public void NamesAreCopiedAndSaved()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		ClientSideEvents events = grid.DisplayLayout.ClientSideEvents;
		Assert.Null( events.CellClickHandler );
		events.CellClickHandler = "onCellClick";
		events.AfterSortColumnHandler = "onSorted";
		events.ValueListSelChangeHandler = "onList";

		// Here CopyFrom returns ClientSideEvents directly. A handler that was never set, such as
		// KeyDownHandler, stays null in the copy.
		ClientSideEvents copy = new ClientSideEvents().CopyFrom( events );
		Assert.Equal( "onCellClick", copy.CellClickHandler );
		Assert.Equal( "onSorted", copy.AfterSortColumnHandler );
		Assert.Null( copy.KeyDownHandler );

		UltraWebGrid other = Grids.Create();
		Grids.RoundTrip( grid.DisplayLayout, other.DisplayLayout );
		Assert.Equal( "onCellClick", other.DisplayLayout.ClientSideEvents.CellClickHandler );
		// ValueListSelChangeHandler also comes through, so handler names beyond the first are
		// carried in the saved state.
		Assert.Equal( "onList", other.DisplayLayout.ClientSideEvents.ValueListSelChangeHandler );
	}
}

public class ImageUrlsTests
{
	[Fact]
	public void PathsAreNormalisedAndResolved()
	{
		ImageUrls images = Grids.Create().DisplayLayout.Images;
		// The resolved path is the default directory joined with the default expand image.
		Assert.Equal( "/ig_common/WebGrid3/ig_tblPlus.gif", images.ExpandImageResolved );

		// Backslashes become forward slashes and a trailing slash is added.
		images.ImageDirectory = "img\\grid";
		Assert.Equal( "img/grid/", images.ImageDirectory );
		// A null directory is ignored and the previous one stays.
		images.ImageDirectory = null;
		Assert.Equal( "img/grid/", images.ImageDirectory );
		// Worked example: a relative file name is normalised the same way and appended, giving
		// "img/grid/" + "sub/minus.gif".
		images.CollapseImage = "sub\\minus.gif";
		Assert.Equal( "img/grid/sub/minus.gif", images.CollapseImageResolved );
		// Paths starting with "/" or "../", and full URLs, resolve unchanged, without the
		// directory.
		images.SortAscending = "/abs/up.gif";
		Assert.Equal( "/abs/up.gif", images.SortAscendingResolved );
		images.SortDescending = "../down.gif";
		Assert.Equal( "../down.gif", images.SortDescendingResolved );
		images.ExpandImage = "https://cdn.example.com/plus.gif";
		Assert.Equal( "https://cdn.example.com/plus.gif", images.ExpandImageResolved );

		// Unlike null, an empty directory is accepted, and a relative path then resolves on its
		// own.
		images.ImageDirectory = "";
		Assert.Equal( "sub/minus.gif", images.CollapseImageResolved );
	}

	[Fact]
	public void CopyCloneResetAndViewState()
	{
		UltraWebGrid grid = Grids.Tracked( 0 );
		ImageUrls images = grid.DisplayLayout.Images;
		images.ImageDirectory = "/images";
		images.CurrentRowImage = "row.gif";
		images.CurrentEditRowImage = "edit.gif";
		images.GridCornerImage = "corner.gif";

		ImageUrls clone = images.Clone();
		// The clone holds the normalised "/images/", with the trailing slash added to "/images".
		Assert.Equal( "/images/", clone.ImageDirectory );
		Assert.Equal( "row.gif", clone.CurrentRowImage );
		Assert.Equal( "edit.gif", clone.CurrentEditRowImage );
		Assert.Equal( "/images/corner.gif", clone.GridCornerImageResolved );

		UltraWebGrid other = Grids.Create();
		Grids.RoundTrip( grid.DisplayLayout, other.DisplayLayout );
		Assert.Equal( "/images/edit.gif", other.DisplayLayout.Images.CurrentEditRowImageResolved );

		// Reset restores both the default directory and the default current-edit-row image.
		images.Reset();
		Assert.Equal( "/ig_common/WebGrid3/", images.ImageDirectory );
		Assert.Equal( "ig_tblTriEdit.gif", images.CurrentEditRowImage );
	}
}
