using System;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Writes the grid's HTML: the writer helpers that the pager uses and the parts that both
	/// renderers share (the add-new box, the header and the rows of the current page).
	/// </summary>
	internal abstract class GridRendererBase
	{
		/// <summary>
		/// A double quote, for attribute values.
		/// </summary>
		public const string QUOTE = "\"";

		protected UltraWebGrid grid;
		protected UltraGridLayout lo;
		private HtmlTextWriter writer;
		private int indent = 0;

		protected GridRendererBase( UltraWebGrid grid, HtmlTextWriter writer )
		{
			this.grid = grid;
			this.lo = grid.DisplayLayout;
			this.writer = writer;
		}

		/// <summary>
		/// Writes the grid.
		/// </summary>
		public abstract void Render();

		#region Writers

		/// <summary>
		/// Appends the strings to the builder and returns its text.
		/// </summary>
		public static string concat( StringBuilder sb, params string[] strings )
		{
			foreach ( string s in strings )
				sb.Append( s );
			return sb.ToString();
		}

		/// <summary>
		/// Writes the text.
		/// </summary>
		internal void w( string s )
		{
			this.writer.Write( s );
		}

		/// <summary>
		/// Writes the text and ends the line.
		/// </summary>
		internal void wl( string s )
		{
			this.writer.WriteLine( s );
		}

		/// <summary>
		/// Writes the text after the current indent.
		/// </summary>
		internal void iw( string s )
		{
			this.writer.Write( new string( '\t', this.indent ) );
			this.writer.Write( s );
		}

		/// <summary>
		/// Indents one step more, then writes the text after the indent.
		/// </summary>
		internal void siw( string s )
		{
			this.indent++;
			this.iw( s );
		}

		/// <summary>
		/// Indents one step less, then writes the text and ends the line.
		/// </summary>
		internal void swl( string s )
		{
			this.indent = Math.Max( 0, this.indent - 1 );
			this.wl( s );
		}

		/// <summary>
		/// Returns the style's CSS for the listed ';'-separated names, or all of it when the list is empty.
		/// </summary>
		internal string writeStyles( Style style, string attributes )
		{
			StringBuilder css = new StringBuilder();
			string names = ";" + attributes + ";";
			CssStyleCollection values = style.GetStyleAttributes( null );
			foreach ( string key in values.Keys )
			{
				if ( attributes.Length == 0 || names.IndexOf( ";" + key + ";" ) >= 0 )
					concat( css, key, ":", values[key], ";" );
			}
			return css.ToString();
		}

		/// <summary>
		/// Writes the style's CSS for the listed names.
		/// </summary>
		internal void writeStyle( Style style, string attributes )
		{
			this.w( this.writeStyles( style, attributes ) );
		}

		/// <summary>
		/// Returns the font's CSS for the listed names.
		/// </summary>
		internal string WriteFont( FontInfo font, string attributes )
		{
			Style style = new Style();
			style.Font.CopyFrom( font );
			return this.writeStyles( style, attributes );
		}

		/// <summary>
		/// Returns the HTML form of the colour.
		/// </summary>
		internal string writeColor( Color color )
		{
			return ColorTranslator.ToHtml( color );
		}

		/// <summary>
		/// Returns the RGB part of the colour as six hex digits.
		/// </summary>
		internal string tohex( int argb )
		{
			return ( argb & 0xFFFFFF ).ToString( "X6" );
		}

		#endregion Writers

		#region Body

		/// <summary>
		/// Writes the add-new box and the data table: the header and the rows of the current page.
		/// </summary>
		protected void RenderBody( string tableAttributes )
		{
			bool showBox = !this.lo.AddNewBox.Hidden;
			if ( showBox && this.lo.AddNewBox.Location == BoxLocation.Top )
				this.RenderAddNewBox();

			UltraGridBand band = this.grid.Rows.Band;
			int columnCount = ( band == null ) ? 0 : band.Columns.Count;
			this.iw( "<table cellspacing='0' cellpadding='0' border='0'" + tableAttributes + ">" );
			this.wl( "" );
			if ( columnCount > 0 )
			{
				this.siw( "<tr>" );
				string headerStyle = this.writeStyles( this.lo.HeaderStyleMerged, "" );
				foreach ( UltraGridColumn column in band.Columns )
					this.w( "<th style=\"" + headerStyle + "\">" + HttpUtility.HtmlEncode( column.HeaderText ) + "</th>" );
				this.swl( "</tr>" );
			}
			this.RenderRows( this.grid.Rows, columnCount );
			this.iw( "</table>" );
			this.wl( "" );

			if ( showBox && this.lo.AddNewBox.Location != BoxLocation.Top )
				this.RenderAddNewBox();
		}

		private void RenderAddNewBox()
		{
			AddNewBox box = this.lo.AddNewBox;
			this.iw( "<table cellspacing='0' cellpadding='0' border='0'" + ( box.View == AddNewBoxView.Full ? " width='100%'" : "" )
				+ " style=\"" + this.writeStyles( box.StyleMerged, "" ) + "\"><tr><td>" );
			this.w( "<input type='button' value=\"" + HttpUtility.HtmlAttributeEncode( box.Prompt ) + "\" style=\""
				+ this.writeStyles( box.ButtonStyleMerged, "" ) + "\" onclick=\""
				+ this.grid.Page.ClientScript.GetPostBackEventReference( this.grid, "AddNew" ) + "\" />" );
			this.wl( "</td></tr></table>" );
		}

		/// <summary>
		/// Writes the rows of the current page, each followed by its child rows.
		/// </summary>
		private void RenderRows( RowsCollection rows, int columnCount )
		{
			Pager pager = this.lo.Pager;
			int[] spanLeft = new int[columnCount];
			foreach ( UltraGridRow row in rows )
			{
				if ( pager.AllowPaging && pager.PageOfRow( row, true ) != pager.CurrentPageIndex )
					continue;
				this.RenderRow( row, spanLeft );
				this.RenderRows( row.Rows, columnCount );
			}
		}

		/// <summary>
		/// Writes a row: a group-by row as one cell, other rows a cell each, skipping the cells
		/// that spans cover. spanLeft counts, per column, the rows a row span still covers.
		/// </summary>
		private void RenderRow( UltraGridRow row, int[] spanLeft )
		{
			GroupByRow groupByRow = row as GroupByRow;
			if ( groupByRow != null )
			{
				this.siw( "<tr><td colspan='" + Math.Max( 1, spanLeft.Length ) + "'>" + HttpUtility.HtmlEncode( groupByRow.Text ) );
				this.swl( "</td></tr>" );
				return;
			}

			this.siw( "<tr>" );
			int count = Math.Max( row.Cells.Count, spanLeft.Length );
			int skip = 0;
			for ( int i = 0; i < count; i++ )
			{
				if ( skip > 0 )
				{
					skip--;
					continue;
				}
				if ( i < spanLeft.Length && spanLeft[i] > 0 )
				{
					spanLeft[i]--;
					continue;
				}
				UltraGridCell cell = row.Cells[i];
				this.RenderCell( cell );
				skip = cell.ColSpan - 1;
				for ( int j = i; j < i + cell.ColSpan && j < spanLeft.Length; j++ )
					spanLeft[j] = cell.RowSpan - 1;
			}
			this.swl( "</tr>" );
		}

		private void RenderCell( UltraGridCell cell )
		{
			string css = this.writeStyles( cell.StyleMerged, "" );
			ActivationObject activation = this.lo.ActivationObject;
			if ( cell == this.lo.ActiveCell && activation.AllowActivation )
				css += "border-width:" + activation.BorderWidth.ToString() + ";border-style:" + activation.BorderStyle.ToString().ToLower()
					+ ";border-color:" + this.writeColor( activation.BorderColor ) + ";";

			this.w( "<td" );
			if ( css.Length > 0 )
				this.w( " style=\"" + css + "\"" );
			if ( cell.ColSpan > 1 )
				this.w( " colspan='" + cell.ColSpan + "'" );
			if ( cell.RowSpan > 1 )
				this.w( " rowspan='" + cell.RowSpan + "'" );
			if ( cell.Title != null )
				this.w( " title=\"" + HttpUtility.HtmlAttributeEncode( cell.Title ) + "\"" );
			this.w( ">" );

			TemplatedColumn column = cell.Column as TemplatedColumn;
			int index = cell.Row.CollectionIndex;
			if ( column != null && index < column.CellItems.Count && ((CellItem)column.CellItems[index]).Cell == cell )
				((CellItem)column.CellItems[index]).RenderControl( this.writer );
			else
				this.w( HttpUtility.HtmlEncode( cell.GetText() ) );
			this.w( "</td>" );
		}

		#endregion Body
	}

	/// <summary>
	/// Writes the grid for up-level browsers: a frame table holding the pagers and the body.
	/// </summary>
	internal class RenderDHTMLGrid : GridRendererBase
	{
		internal RenderDHTMLGrid( UltraWebGrid grid, HtmlTextWriter writer ) : base( grid, writer )
		{
		}

		/// <summary>
		/// Writes the frame table with the top pager, the body and the bottom pager.
		/// </summary>
		public override void Render()
		{
			Pager pager = this.lo.Pager;
			this.iw( "<table id=\"" + this.grid.ClientID + "\" cellspacing='0' cellpadding='0' border='0' style=\""
				+ this.writeStyles( this.lo.FrameStyle, "" ) + "\">" );
			if ( pager.AllowPaging && pager.PagerAppearance != PagerAppearance.Bottom )
			{
				pager.RenderPager( this, this.lo, true );
				this.swl( "</td></tr>" );
			}
			this.wl( "" );
			this.siw( "<tr><td>" );
			this.wl( "" );
			this.RenderBody( "" );
			this.swl( "</td></tr>" );
			if ( pager.AllowPaging && pager.PagerAppearance != PagerAppearance.Top )
			{
				pager.RenderPager( this, this.lo, false );
				this.swl( "</td></tr>" );
			}
			this.iw( "</table>" );
			this.wl( "" );
		}
	}

	/// <summary>
	/// Writes the grid for down-level browsers: the body between the pager tables.
	/// </summary>
	internal class RenderDnLvlHTML : GridRendererBase
	{
		internal RenderDnLvlHTML( UltraWebGrid grid, HtmlTextWriter writer ) : base( grid, writer )
		{
		}

		/// <summary>
		/// Writes the top pager table, the body and the bottom pager table.
		/// </summary>
		public override void Render()
		{
			Pager pager = this.lo.Pager;
			if ( pager.AllowPaging && pager.PagerAppearance != PagerAppearance.Bottom )
				pager.RenderPagerDnLvl( this, this.lo );
			this.RenderBody( " id=\"" + this.grid.ClientID + "\" style=\"" + this.writeStyles( this.lo.FrameStyle, "" ) + "\"" );
			if ( pager.AllowPaging && pager.PagerAppearance != PagerAppearance.Top )
				pager.RenderPagerDnLvl( this, this.lo );
		}
	}
}
