#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

#endregion // Using directives

namespace Infragistics.WebUI.UltraWebGrid
{
    /// <summary>
    /// Used to enumerate the different box locations for an AddNewBox
    /// </summary>
	public enum BoxLocation
	{
		/// <summary>
		/// Specifies the top of the rows
		/// </summary>
		Top													= 2,
		/// <summary>
		/// Specifies the bottom of the rows
		/// </summary>
		Bottom												= 3,
		/// <summary>
		/// Specifies the left side of the rows
		/// </summary>
		Left												= 4,
		/// <summary>
		/// Specifies the right side of the rows
		/// </summary>
		Right												= 5,
	}

	/// <summary>
	/// Summary description for SpecialBoxBase.
	/// </summary>
	public class SpecialBoxBase : WebComponentBase
	{
		/// <summary>
		/// Both styles start null; style is created on first access and styleMerged is computed
		/// once and cached.
		/// </summary>
		private GridItemStyle style = null;
		private GridItemStyle styleMerged = null;

		/// <summary>
		/// The parent layout with which this class is properly associated.
		/// </summary>
		internal UltraGridLayout lo = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="SpecialBoxBase"/> class.
		/// </summary>
		public SpecialBoxBase()
		{
		}

		#region Public properties
		/// <summary>
		/// Gets or sets the border style of the AddNewBox.
		/// </summary>
		[NotifyParentProperty(true),
		Editor("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
		[LocalizedDescription("LD_SpecialBoxBase_P_Style")]	// - UltraWebGrid.UltraGridLayout_Style.htm
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle Style
		{
			get 
			{
				// The new style follows this object's tracking state, so changes made after
				// tracking began are saved.
				if ( style == null )
					style = new GridItemStyle( this.IsTrackingViewState );

				return this.style; 
			}
			set
			{
				style = value;
			}
		}

		/// <summary>
		/// Gets the merged style for the element.
		/// </summary>
		/// <value>The styleMerged.</value>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal GridItemStyle StyleMerged
		{
			get 
			{
				// The merged style is built once and cached; later changes to Style or to the
				// layout are not reflected until the cache is assigned null.
				if ( this.styleMerged== null )
				{
					this.styleMerged= new GridItemStyle();
				
					if ( this.HasStyle )
						this.styleMerged.CopyFrom( this.Style );

					// lo must be set before the first read when the cache is empty, or this line
					// throws; only the listed inherited attributes come from the layout frame
					// style.
					if ( lo.MergeStyles )
						this.styleMerged.MergeWith( lo.FrameStyle, "background;font;color;cursor;text-align;vertical-align;white-space;text-overflow" );

				}

				return this.styleMerged; 
			}
			set
			{
				styleMerged = value;
			}
		}

		#region ButtonConnectorColor

		/// <summary>
		/// Gets or sets the border color of the buttion connector line.
		/// </summary>
		/// <remarks>
		/// <p class="body">Set this property to Color.Empty to inherit the property value from the next outer container. The default value is Color.Empty. Valid values include named colors that are recognized by the HTML4 specification.</p>
		/// <p class="body">For more information, see Infragistics Developer Tip, "Best Practices for Properties that Return Complex Types", and Knowledge Base Article 258, "Properties That Return Complex Types Aren't Always Set As Expected".</p>
		/// <p class="code">JavaScript: object.ButtonConnectorColor = { named color | Color.Empty }</p>
		/// <p class="code">VBScript: object.ButtonConnectorColor = ( { named color | Color.Empty } )</p>
		/// </remarks>
		[LocalizedDescription("LD_SpecialBoxBase_P_ButtonConnectorColor")]	// - UltraWebGrid.UltraGridLayout_ButtonConnectorColor.htm
		[DefaultValue(typeof(Color),"")]
		[NotifyParentProperty(true)]
		public Color ButtonConnectorColor
		{
			get
			{
				object b = this.ViewState["ButtonConnectorColor"];
				// Color.Empty means inherit from the outer container, as the remarks state.
				return ( b == null ) ? Color.Empty : (Color) b;
			}
			set
			{
                this.ViewState["ButtonConnectorColor"] = value;
			}
		}

		#endregion //ButtonConnectorColor

		#region ButtonConnectorStyle

		/// <summary>
		///  Gets or sets the border style of the button connector line.
		/// </summary>
		/// <remarks>
		/// <p class="body">Set this property to BorderStyle.NotSet to inherit the property value from the next outer container. The default value is BorderStyle.NotSet.</p>
		/// <p class="body">For more information, see Infragistics Developer Tip, "Best Practices for Properties that Return Complex Types", and Knowledge Base Article 258, "Properties That Return Complex Types Aren't Always Set As Expected".</p>
		/// <p class="code">JavaScript: object.ButtonConnectorStyle = { number | string containing number | BorderStyle.None | BorderStyle.Dotted | BorderStyle.Dashed | BorderStyle.Solid | BorderStyle.Double | BorderStyle.Groove | BorderStyle.Ridge | BorderStyle.Inset | BorderStyle.Outset }</p>
		/// <p class="code">VBScript: object.ButtonConnectorStyle = <em>type or range specified by language</em> ( { number | string containing number | BorderStyle.None | BorderStyle.Dotted | BorderStyle.Dashed | BorderStyle.Solid | BorderStyle.Double | BorderStyle.Groove | BorderStyle.Ridge | BorderStyle.Inset | BorderStyle.Outset } ) </p>
		/// </remarks>
		[LocalizedDescription("LD_SpecialBoxBase_P_ButtonConnectorStyle")]	// - UltraWebGrid.UltraGridLayout_ButtonConnectorStyle.htm
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		public BorderStyle ButtonConnectorStyle
		{
			get
			{	
				object b = this.ViewState["ButtonConnectorStyle"];
				return ( b == null ) ? BorderStyle.NotSet : (BorderStyle) b;
			}
			set
			{
                this.ViewState["ButtonConnectorStyle"] = value;
			}
		}

		#endregion //ButtonConnectorStyle
		#endregion //Public properties

		#region Public Methods

		/// <summary>
		/// Returns a value indicating whether Style is set.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasStyle
		{
			get { return this.style != null; }
		}

		/// <summary>
		/// Resets AddNewBox properties to their default values.
		/// </summary>
		public override void Reset()
		{
			//reset style in the next lines to null
			this.style = null;

			// Style is dropped before the base reset so HasStyle turns false and the style's state
			// is no longer saved.
			base.Reset();
		}

		/// <summary>
		/// Copies the properties of the passed in <see cref="SpecialBoxBase"/> object.
		/// </summary>
		/// <param name="passin">The style used as the source</param>
		/// <returns>This instance of the style for chaining</returns>
		public virtual SpecialBoxBase CopyFrom( SpecialBoxBase passin )
		{
			// Copying onto itself returns early, which also avoids resetting the shared style
			// before reading it.
			if ( passin == this ) return this;

			// Special case the Style property because it's uninitialized by default while the Add box designer
			//  needs to be able to initialized it.
			if ( this.HasStyle )
				this.Style.Reset();

			// Reading this.Style here creates it if needed, so a target with no style gets one
			// when the source has one.
			if ( passin.HasStyle )
				this.Style.CopyFrom( passin.Style );

			this.ButtonConnectorColor	= passin.ButtonConnectorColor;
			this.ButtonConnectorStyle	= passin.ButtonConnectorStyle;

			return this;
		}

		#endregion

		#region ControlBase Members

		/// <summary>
		/// Loads state from a previously saved state
		/// </summary>
		/// <param name="savedState">The saved state</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void LoadViewState(object savedState)
		{
			object[] ar = null;

			// Null saved state leaves everything as it is, unlike ActivationObject, which still
			// passes null to the base.
			if ( savedState == null ) return;

			ar = (object[])savedState;
			
			if ( ar.Length != 2 )
				throw new ArgumentException( "Invalid ViewState" );

			// Call the base component's LoadState()
			//
			if ( ar[0] != null )
				base.LoadViewState(ar[0]);

			// Reading Style creates it if it is missing, so a saved style state always has
			// somewhere to load into.
			if ( ar[1] != null )
				((IStateManager)this.Style ).LoadViewState(ar[1]);
		}
		
		/// <summary>
		/// Save the state of the control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object SaveViewState()
		{
			object baseState	= null;
			object styleState	= null;

			// Call the base component's SaveViewState()
			//
			baseState	= base.SaveViewState();
            
			// The private field is read directly so saving never creates a style.
			if( this.HasStyle )
				styleState	= ((IStateManager)this.style).SaveViewState();

			if ( baseState != null || styleState != null )
			{
				return new object[]
					{
						baseState,
						styleState
					}; 
			}

			return null;
		}

		#endregion
	}
}
