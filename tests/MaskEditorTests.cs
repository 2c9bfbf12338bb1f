/*
 * Checks the mask editor, which builds input masks from a culture's number and date formats and
 * sets a column's Format from a designer drop-down. PickingEditorService plays the designer: it is
 * the service provider, the descriptor context whose Instance is the edited object, and the editor
 * service that selects a list item when the drop-down opens and counts closes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.UltraWebGrid;
using Xunit;

/// <summary>The designer's side of the drop-down: the user picks the item at PickIndex.</summary>
public class PickingEditorService : IWindowsFormsEditorService, IServiceProvider, ITypeDescriptorContext
{
	/// <summary>
	/// The list index selected when the drop-down opens.
	/// </summary>
	public int PickIndex;
	public object Column;
	public int Closed;

	/// <summary>
	/// Selects an item the way a user would, assuming the editor shows a ListBox.
	/// </summary>
	public void DropDownControl( Control control )
	{
		((ListBox)control).SelectedIndex = this.PickIndex;
	}

	public void CloseDropDown()
	{
		this.Closed++;
	}

	public DialogResult ShowDialog( Form dialog )
	{
		return DialogResult.None;
	}

	public object GetService( Type serviceType )
	{
		// Returns itself only when asked for the editor service, and null for anything else.
		return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
	}

	public IContainer Container { get { return null; } }
	/// <summary>
	/// This is the object being edited; the editor checks whether it is a column.
	/// </summary>
	public object Instance { get { return this.Column; } }
	public PropertyDescriptor PropertyDescriptor { get { return null; } }
	public bool OnComponentChanging() { return true; }
	public void OnComponentChanged() { }
}

public class MaskEditorTests
{
	[Fact]
	public void MasksFollowTheCulture()
	{
		MaskEditor editor = new MaskEditor();
		editor.CultureInfo = new CultureInfo( "en-US" );
		// Masks are fetched by index; index 9 gives an empty string.
		Assert.Equal( "$ ###,###,##0.00", editor.GetInputMask( 0 ) );
		Assert.Equal( "MM/dd/yyyy", editor.GetInputMask( 1 ) );
		Assert.Equal( "MM/dd/yyyy hh:mm tt", editor.GetInputMask( 2 ) );
		Assert.Equal( "#########", editor.GetInputMask( 3 ) );
		Assert.Equal( "###,###,###.##", editor.GetInputMask( 4 ) );
		Assert.Equal( "", editor.GetInputMask( 9 ) );

		editor.CultureInfo = new CultureInfo( "de-DE" );
		Assert.Equal( "dd.MM.yyyy", editor.GetInputMask( 1 ) );
		Assert.Equal( "hh:mm", editor.GetInputMask( 5 ) );

		CultureInfo custom = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		// Worked example: "yy/d/M" becomes "yy/dd/MM", with single-letter parts widened to two.
		// Group sizes 3 then 2 give "##,##,##,##0", zero decimals drop the ".00", and the symbol
		// is "R".
		custom.DateTimeFormat.ShortDatePattern = "yy/d/M";
		custom.NumberFormat.CurrencyGroupSizes = new[] { 3, 2 };
		custom.NumberFormat.CurrencySymbol = "R";
		custom.NumberFormat.CurrencyDecimalDigits = 0;
		editor.CultureInfo = custom;
		Assert.Equal( "yy/dd/MM", editor.GetInputMask( 1 ) );
		Assert.Equal( "R ##,##,##,##0", editor.GetInputMask( 0 ) );
	}

	[Fact]
	public void PickingAMaskSetsTheColumnFormat()
	{
		UltraGridColumn column = Grids.Create().Bands[0].Columns.FromKey( "Price" );
		PropertyDescriptor format = TypeDescriptor.GetProperties( column )["Format"];
		MaskEditor editor = (MaskEditor)format.GetEditor( typeof(System.Drawing.Design.UITypeEditor) );
		editor.CultureInfo = new CultureInfo( "en-US" );
		PickingEditorService designer = new PickingEditorService();
		designer.Column = column;
		designer.PickIndex = 3;

		Assert.Equal( System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle( designer ) );
		// EditValue returns the value passed in unchanged, sets column.Format to mask 3, and
		// closes the drop-down once.
		Assert.Equal( "0.00", editor.EditValue( designer, designer, "0.00" ) );
		Assert.Equal( "#########", column.Format );
		Assert.Equal( 1, designer.Closed );

		// Not a column: nothing is shown or set.
		designer.Column = new object();
		// When the context object is not a column, nothing is closed, so the count stays 1.
		editor.EditValue( designer, designer, "x" );
		Assert.Equal( 1, designer.Closed );
	}
}
