/*
 * Holds constant assembly and resource names for use in attributes elsewhere; AddNewBox and
 * SpecialBoxBase append Design to a type name in their Editor attributes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Assembly reference container.
	/// </summary>
	internal class AssemblyRef
	{
		public const string Designer			
			= "Infragistics.WebUI.UltraWebGrid.v3.1.Design, Version=3.1.20042.26, " +
			"Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		/// <summary>
		/// The Editor attributes write the type name, a comma and a space before this string, which
		/// together form the assembly-qualified name of the style editor.
		/// </summary>
		public const string Design			
			= "Infragistics.WebUI.Design.v1.1, Version=1.1.20042.26, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		public const string BaseResourceName			
			= "Infragistics.WebUI.UltraWebGrid.Strings";
	}
}
