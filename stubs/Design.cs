// Stand-ins for the design-time types of the outside design library
// that src/ names: two attributes that keep their value and a file path editor named only in typeof.
using System;
using System.Drawing.Design;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Tells the designer whether editing the property switches to design view.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SwitchToDesignViewAttribute : Attribute
	{
		private bool switchToDesignView;

		/// <summary>
		/// Initializes a new instance of the <see cref="SwitchToDesignViewAttribute"/> class.
		/// </summary>
		public SwitchToDesignViewAttribute( bool switchToDesignView )
		{
			this.switchToDesignView = switchToDesignView;
		}

		/// <summary>
		/// Gets whether the designer switches to design view.
		/// </summary>
		public bool SwitchToDesignView
		{
			get { return this.switchToDesignView; }
		}
	}

	/// <summary>
	/// Names the arguments that a client-side event handler receives.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private string arguments;

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientSideEventArgumentsAttribute"/> class.
		/// </summary>
		public ClientSideEventArgumentsAttribute( string arguments )
		{
			this.arguments = arguments;
		}

		/// <summary>
		/// Gets the argument list.
		/// </summary>
		public string Arguments
		{
			get { return this.arguments; }
		}
	}

	/// <summary>
	/// Editor for file path properties; the grid only names it.
	/// </summary>
	public class FilePathUIEditor : UITypeEditor
	{
	}
}
