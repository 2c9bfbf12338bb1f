using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Reads the grid's localized strings from the embedded string table.
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager resources = new ResourceManager( AssemblyRef.BaseResourceName, typeof(SR).Assembly );

		private SR()
		{
		}

		/// <summary>
		/// Returns the text of the named string, or null when the table has no such name.
		/// </summary>
		public static string GetString( string name )
		{
			return resources.GetString( name, CultureInfo.CurrentUICulture );
		}
	}

	/// <summary>
	/// A property description read from the string table.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Initializes a new instance with the name of the description in the string table.
		/// </summary>
		public LocalizedDescriptionAttribute( string name ) : base( name )
		{
		}

		/// <summary>
		/// Gets the text of the description.
		/// </summary>
		public override string Description
		{
			get { return SR.GetString( this.DescriptionValue ); }
		}
	}

	/// <summary>
	/// A property category read from the string table.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Initializes a new instance with the name of the category in the string table.
		/// </summary>
		public LocalizedCategoryAttribute( string name ) : base( name )
		{
		}

		/// <summary>
		/// Returns the text of the category.
		/// </summary>
		protected override string GetLocalizedString( string value )
		{
			return SR.GetString( value );
		}
	}
}
