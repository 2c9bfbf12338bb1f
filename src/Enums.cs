using System;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// How the pager shows its page links.
	/// </summary>
	public enum PagerStyleMode
	{
		/// <summary>A link for each page number.</summary>
		Numeric,
		/// <summary>A link for each custom label.</summary>
		CustomLabels,
		/// <summary>Previous and next links.</summary>
		PrevNext,
		/// <summary>Links to the pages near the current one.</summary>
		QuickPages,
		/// <summary>A drop-down list of pages.</summary>
		ComboBox,
	}

	/// <summary>
	/// Where the pager is shown.
	/// </summary>
	public enum PagerAppearance
	{
		/// <summary>Above the rows.</summary>
		Top,
		/// <summary>Below the rows.</summary>
		Bottom,
		/// <summary>Above and below the rows.</summary>
		Both,
	}

	/// <summary>
	/// The horizontal alignment of the pager.
	/// </summary>
	public enum PagerAlignment
	{
		/// <summary>Left aligned.</summary>
		Left,
		/// <summary>Centered.</summary>
		Center,
		/// <summary>Right aligned.</summary>
		Right,
	}

	/// <summary>
	/// How the add-new box is displayed.
	/// </summary>
	public enum AddNewBoxView
	{
		/// <summary>The box spans the grid.</summary>
		Full,
		/// <summary>The box is only as wide as its button.</summary>
		Compact,
	}

	/// <summary>
	/// Whether cells may be edited.
	/// </summary>
	public enum AllowEditing
	{
		/// <summary>Inherited from the next outer object.</summary>
		NotSet,
		/// <summary>Editing is allowed.</summary>
		Yes,
		/// <summary>Editing is not allowed.</summary>
		No,
	}

	/// <summary>
	/// The read-only mode of the grid.
	/// </summary>
	public enum ReadOnlyModes
	{
		/// <summary>The grid is not read-only.</summary>
		NotSet = 0,
		/// <summary>The grid is read-only.</summary>
		ReadOnly,
	}

	/// <summary>
	/// How items may be selected.
	/// </summary>
	public enum SelectType
	{
		/// <summary>Inherited from the next outer object.</summary>
		Default,
		/// <summary>No selection.</summary>
		None,
		/// <summary>One item at a time.</summary>
		Single,
		/// <summary>Several items.</summary>
		Extended,
	}

	/// <summary>
	/// The kind of change recorded by a collection for view state.
	/// </summary>
	public enum CollectionChangeType
	{
		/// <summary>An item was added.</summary>
		Add,
		/// <summary>An item was removed.</summary>
		Remove,
		/// <summary>An item was moved.</summary>
		Swap,
	}
}
