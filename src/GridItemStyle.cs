using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// The style of a grid element, with merging and designer transaction support.
	/// </summary>
	public class GridItemStyle : Style
	{
		private GridItemStyle backup = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="GridItemStyle"/> class.
		/// </summary>
		public GridItemStyle()
		{
		}

		/// <summary>
		/// Initializes a new instance that starts tracking view state when <paramref name="track"/> is true.
		/// </summary>
		public GridItemStyle( bool track )
		{
			if ( track )
				this.TrackViewState();
		}

		/// <summary>
		/// Returns whether no value of the style is set.
		/// </summary>
		public new bool IsEmpty()
		{
			return base.IsEmpty;
		}

		/// <summary>
		/// Returns whether no font value is set.
		/// </summary>
		public bool IsFontEmpty()
		{
			FontInfo font = this.Font;
			return font.Names.Length == 0 && font.Size.IsEmpty && !font.Bold && !font.Italic
				&& !font.Underline && !font.Overline && !font.Strikeout;
		}

		/// <summary>
		/// Fills the values this style leaves unset from <paramref name="style"/>, for the
		/// ';'-separated CSS names listed: background, color and font.
		/// </summary>
		public void MergeWith( GridItemStyle style, string attributes )
		{
			foreach ( string name in attributes.Split( ';' ) )
			{
				switch ( name.Trim() )
				{
					case "background":
						if ( this.BackColor.IsEmpty && !style.BackColor.IsEmpty )
							this.BackColor = style.BackColor;
						break;
					case "color":
						if ( this.ForeColor.IsEmpty && !style.ForeColor.IsEmpty )
							this.ForeColor = style.ForeColor;
						break;
					case "font":
						this.Font.MergeWith( style.Font );
						break;
				}
			}
		}

		#region Transaction support

		/// <summary>
		/// Returns true when the style differs from its backup (or from an empty style).
		/// </summary>
		public bool HasChanges
		{
			get { return Describe( this ) != Describe( this.backup ); }
		}

		/// <summary>
		/// Snapshots the style.
		/// </summary>
		public void CreateBackup()
		{
			this.backup = new GridItemStyle();
			this.backup.CopyFrom( this );
		}

		/// <summary>
		/// Makes the current values the new snapshot.
		/// </summary>
		public void Commit()
		{
			this.CreateBackup();
		}

		/// <summary>
		/// Puts the snapshot back.
		/// </summary>
		public void Rollback()
		{
			this.Reset();
			if ( this.backup != null )
				this.CopyFrom( this.backup );
		}

		private static string Describe( GridItemStyle style )
		{
			if ( style == null )
				return "";
			StringBuilder text = new StringBuilder( style.CssClass );
			CssStyleCollection css = style.GetStyleAttributes( null );
			foreach ( string key in css.Keys )
				text.Append( ';' ).Append( key ).Append( ':' ).Append( css[key] );
			return text.ToString();
		}

		#endregion Transaction support
	}
}
